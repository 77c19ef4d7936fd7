/*
 * Turns the grid selection into a SQL condition that matches the column named by UID against keys
 * written to the session's temp table, or, when cesky is set, into a readable list of display
 * names. In SQL mode each call creates a cTempTabulka for the current session and writes the
 * selected keys tagged with znacka. It then writes, for each check-box column, the keys of the
 * rows where that column is ticked, tagged with the column's name. The returned subquery reads
 * dbo.cTemp for this session ID and, when znacka is set, only the rows carrying that tag.
 * VymazatTempTabulku works on the table from the most recent call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;
using C1.WPF.FlexGrid;

namespace CYVETO.XAMLControls.Custom
{
    [MDANameAttribute("CYVETOCustom:ObecnyMultiselectWhereTempTabulka")]
    public class CYVETOObecnyMultiselectWhereTempTabulka : CYVETOObecnyMultiselectWhere
    {
        /// <summary>
        /// Null until VratVyrazWhere runs with a selection; each such call replaces it.
        /// </summary>
        CYVETO.CYVETOFramework.cTempTabulka tempTabulka = null;
        public void VymazatTempTabulku()
        {
            // Without a temp table this throws only when Enviroment.JsemNaProseku() is true, and
            // otherwise does nothing.
            if (tempTabulka == null && Enviroment.JsemNaProseku())
            {
                throw new Exception("TempTabulka je null, nelze vymazat.");
            }
            if (tempTabulka != null)
            {
                //Default pracuje s id
                tempTabulka.NaplnTempTabulku(new String[] { "id" }, "", true);
            }
        }
        /// <summary>
        /// Tag for the main key set; it is also added to the WHERE filter with single quotes
        /// doubled. When it is null or empty, no tag condition is added.
        /// </summary>
        private string znacka = null;
        public string Znacka
        {
            get { return znacka; }
            set { znacka = value; }
        }

        public override string VratVyrazWhere(bool cesky)
        {
            String vyraz = null;
            DataTable selectedRows = roGrid.GetSelectedRows();
            string seloutput = "IDselected";
            if (selectedRows != null)
            {
                // The output column follows the type of the first selected row's key: Guid keys go
                // to IDselected, anything else to IDselectedString. The table must hold at least
                // one row at this point.
                bool indexJeGuid = selectedRows.Rows[0][mzdrojDat.KeyField] is Guid;
                if (!indexJeGuid)
                    seloutput = "IDselectedString";

                // Created even in cesky mode, where nothing is written to it.
                tempTabulka = new cTempTabulka(Session.Current.ID);

                List<String> hodnoty = new List<String>();
                Dictionary<String, List<String>> zaskrtavaciPolozky = new Dictionary<string, List<string>>();
                #region naplň temptabulku
                if (!cesky)
                {
                    bool _maNedefinovano = false;
                    foreach (DataRow dr in selectedRows.Rows)
                    {
                        // The Nedefinováno row has no key, so it is recognised by its display text
                        // and becomes a "UID is null" alternative instead of a key.
                        if (!String.IsNullOrEmpty(mzdrojDat.DisplayField) && dr[mzdrojDat.DisplayField].ToString() == _Nedefinovano)
                        {

                            _maNedefinovano = true;
                        }
                        else
                        {
                            hodnoty.Add(dr[mzdrojDat.KeyField].ToString());

                            if (checkBoxColumns.Count > 0)
                            {
                                foreach (String sloupec in checkBoxColumns.Keys)
                                {
                                    if ((bool)dr[sloupec])
                                    {
                                        if (!zaskrtavaciPolozky.ContainsKey(sloupec))
                                            zaskrtavaciPolozky.Add(sloupec, new List<string>());

                                        zaskrtavaciPolozky[sloupec].Add(dr[mzdrojDat.KeyField].ToString());
                                    }
                                }
                            }
                        }
                    }
                    String[] hodnotyPole = hodnoty.ToArray();
                    // The main set is written first, then one set per ticked check-box column; a
                    // row ticked in two columns appears in both of those sets.
                    tempTabulka.NaplnTempTabulku(hodnotyPole, seloutput, false, znacka);
                    foreach (String sloupec in zaskrtavaciPolozky.Keys)
                    {
                        List<String> hodnotyExtra = zaskrtavaciPolozky[sloupec];
                        hodnotyPole = hodnotyExtra.ToArray();
                        tempTabulka.NaplnTempTabulku(hodnotyPole, seloutput, false, sloupec);
                    }

                    String podminkaZnacka = "";
                    if(!String.IsNullOrEmpty(znacka))
                        podminkaZnacka = String.Format(" and znacka='{0}' ", znacka.Replace("'", "''"));

                    // For UID stav, Guid keys, no znacka and a selected Nedefinováno row, this
                    // gives (stav in (select distinct IDselected from dbo.cTemp (nolock) where
                    // SessionID='…' and IDselected is not null ) or stav is null ).
                    vyraz = "(" + UID + " in (select distinct " + seloutput + " from dbo.cTemp (nolock) where SessionID='" + Session.Current.ID.ToString() + "' and " + seloutput + " is not null " + podminkaZnacka + ") ";
                    if (_maNedefinovano)
                        vyraz += " or " + UID + " is null ";
                    vyraz += ")";
                }
                #endregion
                #region slovní vysledek
                else
                {
                    // Readable form: the display names are joined by commas, and the Nedefinováno
                    // row is shown without its leading space. The Replace drops the trailing
                    // comma, so the result looks like stav in (Nový,Nedefinováno).
                    string slovniVysledek = this.UID + " in (";
                    foreach (DataRow dr in selectedRows.Rows)
                    {
                        if (!String.IsNullOrEmpty(mzdrojDat.DisplayField) && dr[mzdrojDat.DisplayField].ToString() == _Nedefinovano)
                            slovniVysledek += "Nedefinováno,";
                        else
                            slovniVysledek = slovniVysledek + dr[mzdrojDat.DisplayField].ToString() + ",";
                    }
                    slovniVysledek += ")";
                    slovniVysledek = slovniVysledek.Replace(",)", ")");
                    vyraz = slovniVysledek;
                }
                #endregion

                if (vyraz == "()")
                    vyraz = "0 = 1";
            }
            return vyraz;
        }

        /// <summary>
        /// The clone is a fresh control over the same source. The selection, znacka and check-box
        /// columns registered on this instance are not carried over, and AddCheckBoxColumn on the
        /// clone comes too late because NactiSe has already run.
        /// </summary>
        public override Object Clone()
        {
            CYVETOObecnyMultiselectWhereTempTabulka cloned = new CYVETOObecnyMultiselectWhereTempTabulka();
            cloned.NactiSe(mzdrojDat);
            return cloned;
        }

    }
}
