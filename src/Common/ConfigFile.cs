using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace MELDADEX.APP.Common
{
    public static class ConfigFile
    {
        #region AddPermissions
        /// <summary>
        /// Grants everyone full control of the file. Where the platform has no file ACLs, the file
        /// is left as it is.
        /// </summary>
        public static void AddPermissions(string path)
        {
            try
            {
                FileSecurity fl = File.GetAccessControl(path);
                SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                fl.AddAccessRule(new FileSystemAccessRule(sid, FileSystemRights.FullControl, AccessControlType.Allow));
                File.SetAccessControl(path, fl);
            }
            catch { }
        }
        #endregion
    }
}
