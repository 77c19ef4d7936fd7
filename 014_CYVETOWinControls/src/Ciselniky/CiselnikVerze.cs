/*
 * CiselnikVerze is a lookup control for versions, showing project, description and state columns.
 * PouzeAktualni only stores a flag. VratRowFilter reads that flag each time it is called and adds
 * a condition that hides versions whose state text is "Vyřazená".
 */
using System;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Ciselniky
{
	[MDANameAttribute("CYVETOCiselniky:CiselnikVerze")]
    public class CiselnikVerze : AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik
    {
		private bool pouzeAktualni = false;
		
		public CiselnikVerze()
		{
            try
            {
				DisplayWidth = 170;
                
                KeyField = "id";
                DisplayField = "verze";
                DetailField = "popis";
                IDProCache = "cVisVerzeAgenda";
                AddPopupColumn("verze", "Verze", 50);
				AddPopupColumn("kodProjektu", "Projekt", 50);
                AddPopupColumn("popis", "Popis verze", 300);
				AddPopupColumn("stavVerzeLong", "Stav verze", 100);
				Init("cVisVerzeAgenda");
            }

            catch (System.Exception e)
            {
                // Errors are shown only outside the designer, and they are never rethrown.
                if (!this.DesignMode)
                    CYVETOAplication.MessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message, "Error", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Error);
            }
        }

		public bool PouzeAktualni {
			get { return pouzeAktualni; }
			// Setting the flag does not reload anything; it takes effect the next time
			// VratRowFilter is called.
			set { 
				pouzeAktualni = value; 
			}
		}

		public override string VratRowFilter() {
			string filtr = base.VratRowFilter();
			// An empty base filter becomes " 1=1 " so that the appended " and ..." clause is still
			// valid. For example, an empty base filter with the flag on gives " 1=1  and
			// stavVerzeLong <> 'Vyřazená'".
			if (string.IsNullOrEmpty(filtr))
				filtr += " 1=1 ";
			if (pouzeAktualni)
				filtr += string.Format(" and stavVerzeLong <> '{0}'", "Vyřazená");
			return filtr;
		}
	}
}
