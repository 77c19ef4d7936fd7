/*
 * Holds a per-user setting for whether invalid nodes of the accounting-warehouse tree are listed
 * last. It is read lazily from the user config once and cached in static fields; the setter writes
 * changes back to the same key.
 */
using System;
using CYVETO.CYVETOFramework;
using TransparentProxy = CYVETO.CYVETOFramework.TransparentProxy;

namespace CYVETO.LanbeVan.UcetniSklad
{
    public class Miscellaneous
    {
        /// <summary>
        /// True until the first read, which loads the config value and then clears this flag.
        /// </summary>
        static bool pannaNeplatneNodyNakonec = true;
        static bool neplatneNodyNakonec = false;

        /// <summary>
        /// Zda budou neplatné položky na stromě Účetních skladů zobrazeny až na konci seznamu.
        /// </summary>
        public static bool NeplatneNodyNakonec
        {
            get
            {
                if (pannaNeplatneNodyNakonec)
                {
                    string subKey = @"UcetniSklady\";
                    // A missing key yields "False". A value Convert.ToBoolean cannot parse is
                    // caught and leaves the cached result false.
                    string hodnotaCfg = TransparentProxy.AvClientUserConfigSingl.GetProperty(subKey + "TreeViewSort_neplatneNakonec", "False");
                    neplatneNodyNakonec = false;
                    try
                    {
                        neplatneNodyNakonec = Convert.ToBoolean(hodnotaCfg);
                    }
                    catch
                    {
                        //chyba v převádění
                    }
                    pannaNeplatneNodyNakonec = false;
                }
                return neplatneNodyNakonec;
            }
            set
            {
                // The config is written only on an actual change; setting false before any read
                // writes nothing, and the next read then loads the stored value.
                if (neplatneNodyNakonec != value)
                {
                    neplatneNodyNakonec = value;
                    string subKey = @"UcetniSklady\";
                    TransparentProxy.AvClientUserConfigSingl.SetProperty(subKey + "TreeViewSort_neplatneNakonec", value.ToString());
                }
            }
        }
    }
}
