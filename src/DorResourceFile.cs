/*
 * Groups one embedded resource's entries under its full name; FileName is the text after the last
 * dot, so X.Strings gives Strings.
 */
using System.Collections.Generic;
namespace MELDADEX.APP.ResMgr
{
    /// <summary>
    /// Divide the Dll file into Single Resource file
    /// </summary>
    [System.Serializable]
    public class DorResourceFile
    {
        private List<DorResourceEntry> _data;

        public DorResourceFile() { }

        public DorResourceFile(IEnumerable<DorResourceEntry> data)
        {
            // The entries are copied into a new list owned by this file.
            _data = new List<DorResourceEntry>(data);
        }

        public string FullFileName { get; set; }
        public string FileName { get { return FullFileName.Substring(FullFileName.LastIndexOf('.') + 1); } }

        public List<DorResourceEntry> Data { get { return _data; } }
    }
}
