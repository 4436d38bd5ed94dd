namespace MELDADEX.APP.ResMgr
{
    /// <summary>
    /// SpecificName is "(none)" when no specific culture could be created for it.
    /// </summary>
    public class CultureData
    {
        public string Name
        {
            get;
            set;
        }

        public string EnglishName
        {
            get;
            set;
        }

        public string SpecificName
        {
            get;
            set;
        }
    }
}
