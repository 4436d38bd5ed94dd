namespace MELDADEX.APP.Resources
{
    /// <summary>
    /// Texts of the dialogs, looked up by key in AppResource
    /// </summary>
    public static class ResTextRM
    {
        public static string TextSelect { get { return Text("TXT_SELECT"); } }

        public static string TextLoad { get { return Text("TXT_LOAD"); } }

        public static string TextCancel { get { return Text("TXT_CANCEL"); } }

        public static string Text(string key)
        {
            return AppResource.ResourceManager.GetString(key, AppResource.Culture);
        }
    }
}
