/*
 * Declares embedded COM interop interfaces: a collection indexed by a VARIANT that can add new
 * items, and a login interface that creates sessions.
 */
namespace CDNBase
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ICollection
    /// </summary>
    [ComImport, Guid("EFE3B3FF-825C-468E-B2C2-81D174B25E3B"), TypeIdentifier]
    public interface ICollection : IEnumerable
    {
        /// <summary>
        /// DispId 0 marks this indexer as the COM default member; items come back as IDispatch, so
        /// callers get late-bound objects.
        /// </summary>
        object this[[In, MarshalAs(UnmanagedType.Struct)] object vIndex] { [DispId(0)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object AddNew([In, Optional, MarshalAs(UnmanagedType.Struct)] object vClone);
    }

    /// <summary>
    /// ILogin
    /// </summary>
    [ComImport, Guid("A92ABF41-5D5A-4A11-8B0B-8EFE5107B133"), TypeIdentifier]
    public interface ILogin : IBaseRoot
    {
        /// <summary>
        /// The session is returned as a COM interface pointer typed as AdoSession.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AdoSession CreateSession();
    }
}
