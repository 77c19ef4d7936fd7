/*
 * Defines a version picker over cVisVerzeAgenda plus a range-filter wrapper around it. There are
 * two ways to hide discarded versions. PouzeAktualni adds a condition on stavVerzeLong to whatever
 * VratRowFilter returns. NezobrazovatVyrazeneVerze writes a RowFilter on stavVerze directly,
 * keeping the selected version visible.
 */
using System;
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Custom;
using CYVETO.SpolCiselniky.HT;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Filtr;


namespace CYVETO.SpolCiselniky.HT
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikVerze")]
    public class CiselnikVerze : CYVETOCiselnik
    {
        private bool pouzeAktualni = false;

        public CiselnikVerze()
        {
            try
            {
                DisplayWidth = 170;

                this.KeyField = "id";

                this.DisplayField = "verze";
                this.DetailField = "popis";

                this.IDProCache = "cVisVerze";

                AddPopupColumn("verze", "Verze", 50);
                AddPopupColumn("kodProjektu", "Projekt", 50);
                AddPopupColumn("popis", "Popis verze", 300);
                AddPopupColumn("stavVerzeLong", "Stav verze", 100);

                Init("cVisVerzeAgenda");
            }
            catch (Exception e2)
            {
                if (!base.DesignMode)
                    CYVETOAplication.MessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e2.Message,
                        "Error",
                        CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK,
                        CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Error);
            }
        }


        public bool PouzeAktualni
        {
            get { return pouzeAktualni; }
            set { pouzeAktualni = value; }
        }

        public override string VratRowFilter()
        {
            string rowFilter = base.VratRowFilter();

            // The 1=1 term is added only when the base filter is empty, so the "and" clause below
            // always has a left operand. Example: an empty base with PouzeAktualni true gives "
            // 1=1  and stavVerzeLong <> 'Vyřazená'".
            if (String.IsNullOrEmpty(rowFilter))
                rowFilter += " 1=1 ";

            if (pouzeAktualni)
                rowFilter += string.Format(" and stavVerzeLong <> '{0}'", "Vyřazená");

            return rowFilter;
        }

        /// <summary>
        /// Nastavi nezobrazovat verze, ktere jsou vyrazeny, ale v detailu budou normalne viditelne
        /// </summary>
        public void NezobrazovatVyrazeneVerze()
        {
            // nezobrazovat vyrazene verze
            if (CurrentDataView != null)
            {
                // Replaces the whole current RowFilter, including anything from VratRowFilter.
                // Example with Key k: "( stavVerze <> 'VY' OR ID = Convert('k', 'System.Guid')  )
                // ". With no key, only the state test remains.
                string filterString = "( stavVerze <> 'VY'";

                if (!String.IsNullOrEmpty(Key))
                {
                    filterString += string.Format(" OR ID = Convert('{0}', 'System.Guid') ", Key);
                }

                filterString += " ) ";

                CurrentDataView.RowFilter = filterString;
            }
        }

    }

    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikVerzeWhere")]
    public class CiselnikVerzeWhere : CYVETOCiselnikWhere
    {
        public CiselnikVerzeWhere()
            : base(new CiselnikVerze())
        {
        }

    }


}
