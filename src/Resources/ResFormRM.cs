using MELDADEX.APP.Resources;

namespace MELDADEX.APP
{
    /// <summary>
    /// Texts of a form, looked up in AppResource under "{formKey}_{key}"
    /// </summary>
    public static class ResFormRM
    {
        public static string Text(string formKey, string key)
        {
            return ResTextRM.Text(string.Format("{0}_{1}", formKey, key));
        }
    }
}
