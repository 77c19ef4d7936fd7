using System;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Prizpusobeni
{
    /// <summary>
    /// Pruh (nebo menu) spustenych agend hlavniho okna: prepinani, zavirani, umisteni, schovavani a velikost ikon.
    /// </summary>
    public interface ISeznamSpustenychAgend
    {
        event OtevriSeznamAgendDelegate OnOtevriSeznamAgend;
        event AgendaClickDelegate OnSelectEvent;
        event EventHandler ZavriAgendu;
        event EventHandler ProbehloZobrazeniSkryti;
        event EventHandler DockChanged;

        /// <summary>
        /// Zapoji se do hlavniho okna (umisti se do nej nebo do jeho menu).
        /// </summary>
        void ZapojSeDoObehu(IMainMdiContainer mdi);

        void AddItem(IDefiniceAgendy agenda);
        void RemoveItem(string uid);
        void SelectItem(string uid, bool odznacOstatni);
        void UnSelectItem(string uid);
        IDefiniceAgendy[] SelectedItems { get; }
        string[] VratIDSerazenychAgend();

        /// <summary>
        /// Agenda je sestavena (konec indikace spousteni).
        /// </summary>
        void AgendaJeHotova(string uid);
        void NastavNacitaniProAgendu(string uid, bool probihaNacitaniDat);

        /// <summary>
        /// Vrati vychozi stav (po odhlaseni).
        /// </summary>
        void NastavDefault();

        void SkryjSe();
        void ZobrazSe();
        bool JeSchovan { get; set; }
        bool CelaSchovana { get; set; }
        bool JsouZobrazenyVelkeIkony { get; set; }
        void ZmenitVelikost(string velkeIkony);

        /// <summary>
        /// true = je to prvek umisteny v okne (ne jen polozky menu).
        /// </summary>
        bool JsemCtrlUmistVMDICtrl { get; }
        bool JeSkryvatelny { get; }
        bool JeUmistitelnyNahoreDoleVpravoVlevo { get; }
        bool MaVelkemMaleIkony { get; }

        bool Visible { get; set; }
        DockStyle Dock { get; set; }
        int Width { get; }
        int Height { get; }
        string Name { get; set; }
        int TabIndex { get; set; }
    }
}
