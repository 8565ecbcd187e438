namespace CDNHeal
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Kategoria interface.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("6F0B9EA5-C5F7-45DE-A13A-247563659DC9")]
    public interface IKategoria
    {
        /// <summary>
        /// Gets the ID.
        /// </summary>
        int ID { [DispId(10)] get; }

        /// <summary>
        /// Gets or sets the Kod.
        /// </summary>
        string Kod { [DispId(95)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr), In] [DispId(95)] set; }

        /// <summary>
        /// Gets or sets the Opis.
        /// </summary>
        string Opis { [DispId(115)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr), In] [DispId(115)] set; }

        /// <summary>
        /// Gets or sets the Typ.
        /// </summary>
        int Typ { [DispId(150)] get; [param: In] [DispId(150)] set; }
    }
}
