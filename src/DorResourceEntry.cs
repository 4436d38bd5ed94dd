using System;


namespace MELDADEX.APP.ResMgr
{
    /// <summary>
    /// Holds the detailed information about a single resource
    /// </summary>
    [Serializable]
    public class DorResourceEntry
    {
        private string _newValue;

        public DorResourceEntry() { }

        public string KeyName { get; set; }

        /// <summary>
        /// Original text. It differs from NewValues only when the entry has been edited.
        /// </summary>
        public string ValueData { get; set; }

        public string NewValues { get { return _newValue; } set { _newValue = value; } }
    }
}
