/*
 * Supplies the organisational-structure level lookup with a fixed in-memory table instead of
 * loaded data. Each constructor first runs its base constructor. Then init switches the loading
 * mode to hand-supplied data, builds a five-column DataTable holding five levels, and hands it to
 * NactiRucneData.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EDS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikUrovenOrganizacniStrukturyWPF")]
    public class CiselnikUrovenOrganizacniStrukturyWPF : CiselnikUrovenOrganizacniStrukturyWPFGen
    {

        public CiselnikUrovenOrganizacniStrukturyWPF()
        {
            init();
        }

        public CiselnikUrovenOrganizacniStrukturyWPF(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
            init();
        }

        private void init()
        {
            this.ZpusobNacteni = ZpusobNacteniEnum.RucneData;

            // These column names match the key and popup columns that InitializeFromMDA lists in
            // the Gen class: id, nazev, poradi, uroven and zkratka.
            DataTable dt = new DataTable();
            dt.Columns.Add("id", typeof(Guid));
            dt.Columns.Add("nazev", typeof(string));
            dt.Columns.Add("poradi", typeof(string));
            dt.Columns.Add("uroven", typeof(string));
            dt.Columns.Add("zkratka", typeof(string));

            // Values go in column order: id, nazev, poradi (10 to 14), uroven, zkratka.
            dt.Rows.Add("EE02A2F5-0D4B-4F1E-A7B4-62E93F0674C7", "Schválená", "10", "Schvalena", "Schv");
            dt.Rows.Add("5CDD6021-9EE4-4C8D-B176-313DF474E584", "Pracovní", "11", "Pracovni", "Prac");
            dt.Rows.Add("765FEE5E-AE7B-475A-B116-36DFC5894F15", "Rezortní", "12", "Rezortni", "Rez");
            dt.Rows.Add("6FBFC475-2B7F-42DB-ABDC-0610E5DF9DFB", "Úřad", "13", "Urad", "Urd");
            dt.Rows.Add("8271A4AF-94F0-41ED-87EE-46E57E41559B", "Partál", "14", "Portal", "Por");

            this.NactiRucneData(dt);
        }
    }
}
