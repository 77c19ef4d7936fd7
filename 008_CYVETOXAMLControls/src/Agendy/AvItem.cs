using System;
using System.ComponentModel;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.XAMLControls.Agendy
{
    /// <summary>
    /// Polozka menu XAML agendy: druh polozky, pravo ke spusteni (Pravo) a akce (Action), ktera se
    /// spusti klikem, pokud uzivatel pravo ma.
    /// </summary>
    public class AvItem : AvSeznamMenu.Item
    {
        /// <summary>
        /// Akce polozky; obsluha muze nastavit Cancel.
        /// </summary>
        public event CancelEventHandler Action;

        public AvItem(MenuItemType itemType)
        {
            this.ItemType = itemType;
        }

        /// <summary>
        /// Polozka pridana do menu agendy.
        /// </summary>
        public AvItem(MenuItemType itemType, AvSeznamMenu menu)
            : this(itemType)
        {
            if (menu != null)
                menu.AddItem(this);
        }

        public MenuItemType ItemType { get; set; }

        /// <summary>
        /// Polozka, kterou v seznamu agendy spousti dvojklik.
        /// </summary>
        public bool ItemForDoubleClick { get; set; }

        /// <summary>
        /// Spusti akci polozky (u polozky Pridat pridani zaznamu do seznamu) s predanymi argumenty.
        /// </summary>
        public void AvItem_AddToGrid_Action(object sender, CancelEventArgs e)
        {
            if (this.Action != null)
                this.Action(this, e);
        }

        /// <summary>
        /// Metoda, ktera se pri kliku spusti misto akce polozky (Action), napr. kdyz agenda
        /// obsluhuje standardni polozku po svem.
        /// </summary>
        public CancelEventHandler ExternalMethodInsteadOfActionEvent { get; set; }

        /// <summary>
        /// Ma uzivatel relace pravo polozku spustit?
        /// </summary>
        public bool MaPravo
        {
            get { return string.IsNullOrEmpty(this.Pravo) || Session.Current.Rights.IsAccessExecute(this.Pravo); }
        }

        /// <summary>
        /// Klik: bez prava se nic nespusti, jinak akce polozky a pak obsluhy OnItemClick.
        /// </summary>
        public override void ItemClick(string uid)
        {
            if (!this.Enabled || !this.MaPravo)
                return;
            CancelEventArgs e = new CancelEventArgs();
            if (this.ExternalMethodInsteadOfActionEvent != null)
                this.ExternalMethodInsteadOfActionEvent(this, e);
            else if (this.Action != null)
                this.Action(this, e);
            if (!e.Cancel)
                base.ItemClick(uid);
        }

        /// <summary>
        /// Formular detailu typu t_form: konstruktor s agendou, jinak bez parametru.
        /// </summary>
        public static IDetailForm VytvorFormZTypu(PraAgenda ag, Type t_form)
        {
            if (t_form.GetConstructor(new Type[] { typeof(PraAgenda) }) != null)
                return (IDetailForm)Activator.CreateInstance(t_form, ag);
            return (IDetailForm)Activator.CreateInstance(t_form);
        }
    }
}
