namespace MELDADEX.APP.ResMgr
{
    /// <summary>
    /// SpecificName is "(none)" only while no earlier culture resolved.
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
