/*
 * Holds a constant number and a constant name string, nothing more.
 */
using System;

namespace MELDADEX.APP.ResMgr
{
    public static class GdaResMgr
    {
        public const Int32 Number = 15;

        public static string Name
        {
            get { return "MOD_RESMGR"; }
        }
    }
}
