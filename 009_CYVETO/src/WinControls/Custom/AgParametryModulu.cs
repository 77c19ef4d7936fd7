using System;

using System.Windows.Forms;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Interfaces;
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Agendy;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.WinControls.Filter;
using CYVETO.WinControls.Report;
using CYVETO.Sys;
using CYVETO.LanbeVan.ObchodniPripad;
using CYVETO.LanbeVan.GlobalniCiselniky;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Agenda parametru - na zaklade zadaneho typu se vytvori form v pc verzi aplikace, ktery se nacita jako pouze pro cteni a v menu je zpristupnen ke zmene v licenci "uprava parametru agendy" jako separatni polozka menu. V webove verzi se udela jen userControl pro prohlizeni v kterem se upravy resi pomoci odkazu na samostatny jednookenni form.
    /// </summary>
    public class AgParametryModulu : PraAgenda
    {
        /// <summary>
        /// Typ okna, ktere se podobne jako seznam vytvori hlavni agenda.
        /// </summary>
        Type typeOknoSParametryWin;
      
        // Aby se tady neriesilo menu (i s licencemi) kvuli sami sobe
        /// <summary>
        /// Nastavi menu agendy parametru a nadpis nad agendou.
        /// </summary>
        /// <param name="Agenda"></param>
        public AgParametryModulu(IDefiniceAgendy Agenda)
            : base(Agenda)
        {
            AvMenu = new MenuAgParametry(this);

            AvMenu.OnClick += 
                new CYVETOFramework.AvSeznamMenu.ClickDelegate(OnMenuAction);

            this.NadpisNadAgendou = Agenda.Label;
        }

        #region voleni spravneho typu okna s parametry
        /// <summary>
        /// form, ktery se plni z DataProSeznam - nemuze tedy byt referencni agendou, tedy ani v nove agende
        /// </summary>
        protected IDetailForm OknoSParametry
        {
            get
            {
                return (IDetailForm)Seznam;
            }
            set
            {
                Seznam = value;
                // Every form assigned here starts read-only; editing happens only in a separate
                // dialog opened from the OPRAV menu action.
                value.SetReadOnly(true);
            }
        }

        /// <summary>
        /// Vytvori z typu pro Win form s parametry, nacte ho a nastavi mu nadpis.
        /// </summary>
        protected virtual void  init()
        {
            // Only the desktop version builds a form; in the web version the view comes from the
            // web user control instead.
            if (!HlavniTrida.Instance.BezimSWebovymRozhranim)
            {
                if (TypeOknoSParametryWin != null)
                {
                    // vytvor form z typu pro Win a predej mu spravne prazdena data
                    OknoSParametry = getFormZTypu();
  
                    // Null arguments load the form's data without a record id, because module
                    // parameters are not selected from a list.
                    OknoSParametry.Nacti(null, null);
       
                    OknoSParametry.NadpisNadForm = Label;
                }
            }
        }

        /// <summary>
        /// Vytvori AvForm z daneho typu. Nacitaji se na to navazana data.
        /// </summary>
        /// <returns></returns>
        IDetailForm getFormZTypu()
        {
            IDetailForm ret = null;
            // When no window type is set, the type of the form already in Seznam is reused, so the
            // edit dialog is a fresh instance of the displayed form.
            if (typeOknoSParametryWin == null)
                typeOknoSParametryWin = Seznam.GetType();
 
           ret = CYVETO.XAMLControls.Agendy.AvItem.VytvorFormZTypu(this, typeOknoSParametryWin);

            return ret;
        }

        /// <summary>
        /// Typ okna pro editaci parametru.
        /// </summary>
        protected Type TypeOknoSParametryWin
        {
            set
            {
                typeOknoSParametryWin = value;
            }
            get
            {
                return typeOknoSParametryWin;
            }
        }
        /// <summary>
        /// URL receptoru pro editaci parametru.
        /// </summary>
        protected string OknoSParametryWeb
        {
            get
            {
                return WebovaNadstavba.WusrControlProSeznam;
            }
        }
        #endregion

        #region detekce akce na menu
        /// <summary>
        /// Pri kliku na cokoli v menu, ale nemuze se odkazovat na SharedClasses, kde je trida prekryta - je to obrana proti chybam programatora
        /// </summary>
        /// <param name="uid"></param>
        public void  OnMenuAction(string uid)
        {
   
            // In the web version the suffix sends each menu id to its web branch, so "OPRAV"
            // becomes "OPRAV_WEB".
            if (HlavniTrida.Instance.BezimSWebovymRozhranim)
                uid = uid + "_WEB";
  

            switch (uid)
	        {

                case "OPRAV_WEB":
		           WebovaNadstavba.WusrControlProAkci=OknoSParametryWeb;
                   break;

                case "OPRAV":
                // Editing needs the cOPParametry_Edit right when the runtime type is
                // AgendaParametryOP; other agendas are not bound to that right.
                if (!Session.Current.Rights.IsAccessExecute("cOPParametry_Edit") && 
                    base.GetType().ToString().Equals("CYVETO.LanbeVan.ObchodniPripad.AgendaParametryOP"))
                  throw new AccessDeniedException("Přístup k funkci odmítnut.");
                // parametry modulu se upravuji rucne. 
                if (Seznam is IDetailForm)
                {
                    // The dialog edits a separate instance, so the read-only form in Seznam stays
                    // read-only and is reloaded after the dialog closes to show the saved values.
                    IDetailForm form = getFormZTypu();
                    form.Nacti(null, null);
                    form.ShowAsDialog();
                    ((IDetailForm)Seznam).Nacti(null, null);
                }
		            break;

               

                default:
                  break;
	        }
        }
        #endregion
    }
}
