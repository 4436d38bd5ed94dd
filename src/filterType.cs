namespace MELDADEX.APP.ResMgr
{
    /// <summary>
    /// Rows shown by the resource filter
    /// </summary>
    public enum filterType
    {
        All,
        Modified,
        UnModified
    }
}
