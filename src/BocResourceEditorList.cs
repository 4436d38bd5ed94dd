/*
 * Declares an empty class with only a parameterless constructor and no other members.
 */
namespace MELDADEX.APP.ResMgr
{
    public class BocResourceEditorList
    {
        public BocResourceEditorList()
        {
        }
    }
}
