/*
 * Detail form for sub-actions that, after the base load, checks whether the owning action is
 * locked.
 */
using System;
using CYVETO.CYVETOFramework;
using System.Data;
using CYVETO.WinControls.Custom;
using CYVETO.EDS.Base.Interfaces;
using CYVETO.WinControls;

namespace CYVETO.EDS.Base
{
    public class frmIsprofinPodAkceUPBase : frmIsprofinUPBase
    {
        public frmIsprofinPodAkceUPBase(AgendaIsprofinBase Agenda)
            : base(Agenda)
        {
        }

        public frmIsprofinPodAkceUPBase()
            : base()
        { 
        }




        /// <summary>
        /// Locked means the string returned by the lock check is non-empty and does not start with
        /// "~~"; the string is appended to the heading either way. With no row and no action id,
        /// the fixed message counts as locked, so adding is blocked. ProjektZamcen then disables
        /// saving.
        /// </summary>
        public override void Nacti(DataRow dr)
        {
            ProjektZamcen = false;
            base.Nacti(dr);
            if (!ReadOnly)
            {
                String cislo;
                if (dr != null) cislo = cZamek.JeZamceno(dr["akce_ID"].ToString());
                else
                {
                    if (iAgenda.is_Akce_ID == "")
                    { // 9.6.2009 , kvuli zamceni - false pak i v soupisech
                      cislo = " V soupisech nelze přidávat";
                    }
                    else cislo = cZamek.JeZamceno(iAgenda.is_Akce_ID);
                }
                if( !cislo.StartsWith("~~")  && cislo.Length > 0)
                    {
                        ProjektZamcen = true;
                    }
                NadpisNadForm = NadpisNadForm + cislo;
                if (dr != null && iAgenda.is_Akce_ID == "")
                {
                    btnUloz.ItemUlozAPridej.Visible = false;
                    this.btnUloz.ItemUlozAPridej.Text = "Uložit";
                }
            }
        }
    }
}
