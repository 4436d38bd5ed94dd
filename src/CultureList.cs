/*
 * Builds a list of every culture the system reports, pairing each culture's name and English name
 * with the name of the specific culture created from it.
 */
using System.Collections.Generic;
using System.Globalization;

namespace MELDADEX.APP.ResMgr
{
    /// <summary>
    /// Retrieve the list of culture available in the System
    /// </summary>
    public static class CultureList
    {
        #region LoadCulture
        /// <summary>
        /// Retrieve all the culture available
        /// </summary>
        /// <returns></returns>
        public static List<CultureData> LoadCulture()
        {
            // Reassigned on every pass, either by a successful create or by the catch, so no value
            // carries over from the previous culture.
            string specificName = "(none)";
            List<CultureData> resourceCultures = new List<CultureData>();
            try
            {
                CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);


                // If CreateSpecificCulture throws, specificName is "(none)".
                foreach (CultureInfo culture in cultures)
                {
                    CultureData cultureData = new CultureData();
                    cultureData.EnglishName = culture.EnglishName;
                    cultureData.Name = culture.Name;
                    try
                    {
                        // A neutral culture such as fr gives a specific one such as fr-FR, and a
                        // specific culture gives its own name.
                        specificName = CultureInfo.CreateSpecificCulture(culture.Name).Name;
                    }
                    catch { specificName = "(none)"; }

                    cultureData.SpecificName = specificName;
                    resourceCultures.Add(cultureData);
                }
            }
            finally
            {
            }
            return resourceCultures;
        }
        #endregion
    }
}
