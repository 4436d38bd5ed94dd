/*
 * Holds one loaded resource assembly for editing: the culture, version and name read from it, the
 * culture to export to, the folder it came from, and its resource files with their entries. All
 * members are plain state with no logic of their own.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using System.Reflection;

namespace MELDADEX.APP.ResMgr
{
    /// <summary>
    /// Holds the information about a dll file which includes resource
    /// </summary>
    [System.Serializable]
    public class DorResourceEditor
    {
        private long _resourceFileId;
        public long RecId { get; set; }

        public DorResourceEditor() { }

        public DorResourceEditor(long resourceFileId)
        {
            this._resourceFileId = resourceFileId;
        }

        public long ResourceFileId { get { return _resourceFileId; } set { _resourceFileId = value; } }

        public int VersionId { get; set; }

        public string VersionNumber { get; set; }

        public string ResourceFileName { get; set; }

        public string CultureName { get; set; }

        public string TargetCulture { get; set; }

        public string AssemblyName { get; set; }

        public string AssemblyNamespace { get; set; }

        public string SourceFilePath { get; set; }

        public List<DorResourceFile> Resources { get; set; }

        public bool IsDirty { get; set; }

        /// <summary>
        /// Set while LoadResource fills the object and cleared once loading ends.
        /// </summary>
        internal bool SuppressChangeNotify { get; set; }

        internal bool SaveFilePerformed { get; set; }

    }
}
