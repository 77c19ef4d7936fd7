using System;
using CYVETO.CYVETOFramework;
using System.Data;
using CYVETO.WinControls.Custom;

namespace CYVETO.EDS.Base
{
    //pro (pod)akce u kterych v typu i vlastnosti existuj podtypy, ktere nemaji sve Navrhy, ale patri k 
    //k zaznamu nadtypu, takze se kontroluj z toho ze nadtypu
    public class frmIaprofinPodAkceNeNavrhUPBase : frmIsprofinUPBase
    {
        public frmIaprofinPodAkceNeNavrhUPBase(AgendaIsprofinBase Agenda)
            : base(Agenda)
        {
        }

        public frmIaprofinPodAkceNeNavrhUPBase()
            : base()
        {
        }

        /// <summary>
        /// Lock state here comes from cZamek.JeZamcenoNavrhem for the action of the row, or of the
        /// agenda when the record is new. The row must have an akce_ID column.
        /// </summary>
        public override void Nacti(DataRow dr)
        {
            ProjektZamcen = false;
            base.Nacti(dr);
            if (!ReadOnly)
            {
                String cislo;
                if (dr != null)
                    cislo = cZamek.JeZamcenoNavrhem(dr["akce_ID"].ToString());
                else
                {
                    if (iAgenda.is_Akce_ID == "")
                    { // 9.6.2009 , kvuli zamceni - false pak i v soupisech
                        cislo = " V soupisech nelze přidávat";
                    }
                    else
                        cislo = cZamek.JeZamcenoNavrhem(iAgenda.is_Akce_ID);
                }
                // A non-empty result that does not start with "~~" locks the form. The result is
                // appended to the title either way.
                if (!cislo.StartsWith("~~") && cislo.Length > 0)
                {
                    ProjektZamcen = true;
                }
                NadpisNadForm += cislo;
                // An existing record opened without an action in the agenda hides save-and-add.
                if (dr != null && iAgenda.is_Akce_ID == "")
                {
                    btnUloz.ItemUlozAPridej.Visible = false;
                    this.btnUloz.ItemUlozAPridej.Text = "Uložit";
                }
            }
        }
    }
}
