using System;
using System.Linq;
using System.Text;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.XAMLControls.Custom
{
    [MDANameAttribute("CYVETOCustom:ObecnyMultiselectWhereString")]
    public class CYVETOObecnyMultiselectWhereString : CYVETOObecnyMultiselectWhere
    {
        /// <summary>
        /// Adds no "undefined" row. Requesting one only throws when Enviroment.JsemNaProseku() is
        /// true; otherwise it is silently ignored.
        /// </summary>
        protected override void doplnRadekNedefinovano(System.Data.DataView _dvZdroj)
        {
            if (NabizetNedefinovano && Enviroment.JsemNaProseku()) {
                throw new Exception("Nedefinováno není implementováno pro prvek ObecnyMultiselectWhereString.");
            }
        }

        /// <summary>
        /// Returns null when nothing is selected. Otherwise the SQL form builds one string with
        /// each key enclosed by "|" and tests it with LIKE for each column value. For example, keys
        /// 12 and 5 give '|12|5|'. Only whole keys match, so the value 1 does not match.
        /// </summary>
        public override string VratVyrazWhere(bool cesky)
        {
            String vyraz = null;
            DataTable selectedRows = roGrid.GetSelectedRows();
            if (selectedRows != null)
            {
                StringBuilder vysledek = new StringBuilder();
                string slovniVysledek = this.UID + " in (";
                foreach (DataRow dr in selectedRows.Rows)
                {
                    vysledek.Append("|" + dr[mzdrojDat.KeyField].ToString());
                    slovniVysledek = slovniVysledek + dr[mzdrojDat.DisplayField].ToString() + ",";
                }
                slovniVysledek += ")";
                // Removes the trailing comma: "X in (A,B,)" becomes "X in (A,B)".
                slovniVysledek = slovniVysledek.Replace(",)", ")");
                if (cesky)
                    vyraz = slovniVysledek;
                else
                    vyraz = " '" + vysledek.ToString().Replace("'", "''") + "|' like '%|'+cast(" + this.UID + " as varchar(36))+'|%'";
            }
            return vyraz;
        }

        /// <summary>
        /// The clone reloads from the same data source. Selection and checkbox columns are not
        /// copied.
        /// </summary>
        public override Object Clone()
        {
            CYVETOObecnyMultiselectWhereString cloned = new CYVETOObecnyMultiselectWhereString();
            cloned.NactiSe(mzdrojDat);
            return cloned;
        }
    }
}
