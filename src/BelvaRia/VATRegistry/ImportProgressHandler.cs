namespace BelvaRia.VATRegistry
{
    /// <summary>
    /// Represents the method that handles import progress events.
    /// </summary>
    public delegate void ImportProgressHandler(int progress);
}
