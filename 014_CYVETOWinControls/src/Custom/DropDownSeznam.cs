using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Vycet hodnot (kod - popis) jedne polozky objektu. Konstruktor (objekt, polozka) nacte hodnoty
    /// z ciselniku cNazevZkratky (dsp_cNazevZkratky_select, serazene podle poradi); stejny ciselnik
    /// pouziva na serveru dbo.fnc_nazevZkratky(objekt, polozka, kod). Potomci plni Items primo.
    /// </summary>
    public class DropDownSeznam
    {
        /// <summary>
        /// Datovy zdroj hodnot (dsp_cNazevZkratky_select).
        /// </summary>
        public const string SqlObjectName = "cNazevZkratky";

        public DropDownSeznam()
        {
            Items = new DDItem[0];
        }

        public DropDownSeznam(string objekt, string polozka)
        {
            CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETODataCommunication.CYVETODataProviderParameters("objekt", objekt);
            parms.Add("polozka", polozka);
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010(SqlObjectName, Session.Current.ID, null, null, parms);
            List<DDItem> items = new List<DDItem>();
            foreach (DataRow row in dt.Rows)
                items.Add(new DDItem(row["kod"].ToString(), row["nazev"].ToString()));
            Items = items.ToArray();
        }

        /// <summary>
        /// Hodnoty v poradi, v jakem se nabizeji.
        /// </summary>
        public DDItem[] Items { get; set; }

        /// <summary>
        /// Jedna hodnota vyctu: kod a jeho popis.
        /// </summary>
        public class DDItem
        {
            public DDItem(string kod, string popis)
            {
                Kod = kod;
                Popis = popis;
            }

            public string Kod { get; set; }

            public string Popis { get; set; }

            /// <summary>
            /// Text polozky obsahuje i kod (kod - popis).
            /// </summary>
            public bool ZobrazPopis { get; set; }

            public override string ToString()
            {
                return ZobrazPopis ? Kod + " - " + Popis : Popis;
            }
        }
    }
}
