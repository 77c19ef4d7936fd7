/*
 * Wraps a single DevExpress button editor, docked to fill a user control, and exposes its text,
 * required flag, highlight, border, read-only and enabled state as forwarding properties. The
 * constructor registers the instance under a GUID in the memory-check table and builds the editor.
 * It then subscribes to the editor's ButtonClick and TextChanged and re-raises them through this
 * control's own events, whose handler lists are updated with lock-free compare-and-swap.
 * OdstranSiObjekty tears the editor down and Dispose removes the GUID entry, so after teardown the
 * forwarding members have no editor to reach. Subclasses override NastavSiNahodnouHodnotu to fill
 * Text with generated filter values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;

using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Kombinace textoveho pole a buttonu.
    /// </summary>
    public class AvTextBoxButton : AvUserControl, ICheckable, CYVETO.Sys.XamlPrizpusobeni.IAutofillControl
    {
        /// <summary>
        /// A concrete subclass is needed because AvButtonEditM is abstract; it adds no members of
        /// its own.
        /// </summary>
        private class myButtonEdit : AvButtonEditM, ICheckable, CYVETO.Sys.XamlPrizpusobeni.IAutofillControl
        {
            public myButtonEdit() : base() {} 
        }
      
        #region nahodna hodnota
        /// <summary>
        /// flazek zda nenastavovat nahodnou hodnotu
        /// </summary>
        public bool NenastavovatNahodnouHodnotu
        {
            get { return nenastavovatNahodnouHodnotu; }
            set { nenastavovatNahodnouHodnotu = value; }
        }
        private bool nenastavovatNahodnouHodnotu = false;
        /// <summary>
        /// The base behaviour never sets a value and returns false, showing a developer-only
        /// message unless NenastavovatNahodnouHodnotu is true; the filter subclasses override it to
        /// write Text and return true.
        /// </summary>
        public virtual bool NastavSiNahodnouHodnotu()
        {
            bool vysledek = false;
            if (!NenastavovatNahodnouHodnotu) OnlyDevelopers.MessageBoxShow("AvTextBoxButton: neni zvolen zpusob nastaveni nahodne hodnoty");
            return vysledek;
        }
        #endregion

        /// <summary>
        /// Created in InitializeComponent and set to null by OdstranSiObjekty; every forwarding
        /// property dereferences it, so none may be used before construction finishes or after
        /// teardown.
        /// </summary>
        private myButtonEdit locButtonEdit;

        #region dispose objektu
        /// <summary>
        /// Backing delegates for the ButtonClick and TextChanged events declared below.
        /// </summary>
        private EventHandler buttonClickEvent;
        private EventHandler textChangedEvent;

        public override void OdstranSiObjekty()
        {
            // The flag is set before any cleanup, so a second or re-entrant call skips the whole
            // block instead of touching the already nulled editor.
            if (!disposujucSelf)
            {
                disposujucSelf = true;

                try
                {
                    // Unsubscribing with new delegate instances works because delegates compare
                    // equal by target and method.
                    this.locButtonEdit.ButtonClick -= new ButtonPressedEventHandler(this.buttonClick);
                    this.locButtonEdit.TextChanged -= new System.EventHandler(this.onTextChanged);

                    this.locButtonEdit.Properties.Buttons.Clear();
                    this.Controls.Remove(this.locButtonEdit);
                    locButtonEdit.Dispose();
                    locButtonEdit = null;
                }
                catch (Exception exc) {
                    // The error report is itself guarded, so even a failing report cannot prevent
                    // base.OdstranSiObjekty below from running.
                    try
                    {
                        CYVETOFramework.CYVETOErrors.UserErrorsDeveloperOnly(exc);
                    }
                    catch { }
                }

                try
                {
                    // Runs in its own try so the base teardown still happens when the editor
                    // cleanup above failed.
                    base.OdstranSiObjekty();
                }
                catch (Exception exc2)
                {
                    CYVETOFramework.CYVETOErrors.UserErrorsDeveloperOnly(exc2);
                }
            }
        }
        #endregion

        /// <summary>
        /// udalost clicku
        /// </summary>
        public event EventHandler ButtonClick
        {
            add
            {
                EventHandler eventHandler2;
                // Lock-free add: retry the combine until no other thread has replaced buttonClickEvent between
                // the read and the CompareExchange.
                EventHandler eventComparand = buttonClickEvent;
                do
                {
                    eventHandler2 = eventComparand;
                    EventHandler eventValue = (EventHandler)System.Delegate.Combine(eventHandler2, value);
                    eventComparand = System.Threading.Interlocked.CompareExchange<EventHandler>(ref buttonClickEvent, eventValue, eventHandler2);
                }
                while ((object)eventComparand != (object)eventHandler2);
            }
            remove
            {
                // Same compare-and-swap loop as add; removing a handler that was never added
                // leaves buttonClickEvent unchanged.
                EventHandler eventComparand = buttonClickEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventComparand;
                    EventHandler eventValue = (EventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventComparand = System.Threading.Interlocked.CompareExchange<EventHandler>(ref buttonClickEvent, eventValue, eventHandler2);
                }
                while ((object)eventComparand != (object)eventHandler2);
            }
        }

        /// <summary>
        /// udalost zmeny textu
        /// </summary>
        public event EventHandler TextChanged
        {
            add
            {
                EventHandler eventHandler2;
                // Same lock-free pattern as ButtonClick, on textChangedEvent.
                EventHandler eventComparand = textChangedEvent;
                do
                {
                    eventHandler2 = eventComparand;
                    EventHandler eventValue = (EventHandler)System.Delegate.Combine(eventHandler2, value);
                    eventComparand = System.Threading.Interlocked.CompareExchange<EventHandler>(ref textChangedEvent, eventValue, eventHandler2);
                }
                while ((object)eventComparand != (object)eventHandler2);
            }
            remove
            {
                EventHandler eventComparand = textChangedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventComparand;
                    EventHandler eventValue = (EventHandler)System.Delegate.Remove(eventHandler2, value);
                    eventComparand = System.Threading.Interlocked.CompareExchange<EventHandler>(ref textChangedEvent, eventValue, eventHandler2);
                }
                while ((object)eventComparand != (object)eventHandler2);
            }
        }

        /// <summary>
        /// Kontrola pameti
        /// </summary>
        private string guid = System.Guid.NewGuid().ToString();

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// konstruktor
        /// </summary>
        public AvTextBoxButton()
        {
            // Pairs with OdmazniObjektZTabulky in Dispose; the same GUID string keys both calls.
            KontrolaPameti.ZapisObjektDoTabulky(this.guid, "AvTextBoxButton");
                        
            this.InitializeComponent();

            //pokud je povoleno visual style u klienta, pak dame bligacke
            if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Povoleno)
                locButtonEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            
            // These subscriptions must come after InitializeComponent because the editor does not
            // exist before it. The HotFlat border above is written straight to Properties, so the
            // BorderStyle property still reports the value held in the editor's own field.
            this.locButtonEdit.ButtonClick += new ButtonPressedEventHandler(this.buttonClick);
            this.locButtonEdit.TextChanged += new System.EventHandler(this.onTextChanged);

        }
        /// <summary>
        /// odeslani udalosti do nadrizeneho
        /// </summary>
        private void onTextChanged(object sender, EventArgs e)
        {
            // Re-raised with the inner editor as sender, not this control, and with the original
            // EventArgs.
            if (textChangedEvent != null)
                textChangedEvent(sender, e);
        }

        /// <summary>
        /// nastaveni a zjisteni zda je editor povinny
        /// </summary>
        [DefaultValue(false)]
        public bool Povinne
        {
            get
            {
                return this.locButtonEdit.Povinne;
            }
            set
            {
                this.locButtonEdit.Povinne = value;
            }
        }

        /// <summary>
        /// zkontroluje zda je text vyplnen
        /// </summary>
        public virtual bool IsValid()
        {
            // Delegates to the editor, so the result only says whether its text is non-empty.
            return this.locButtonEdit.IsValid();
        }
        /// <summary>
        /// nastaveni a zjisteni textu
        /// </summary>
        public string Text
        {
            // Declared without override, so Text hides the inherited member: code that reaches
            // this control through a base type gets the user control's own text, not the editor's.
            // The same holds for Enabled and TextChanged.
            set { this.locButtonEdit.Text = value; }
            get { return this.locButtonEdit.Text; }
        }
        /// <summary>
        /// nastaveni a zjisteni zda je editace povolena
        /// </summary>
        public bool Enabled
        {
            set
            {

                // Both the control and its Properties are switched; the getter reads only the
                // control's Enabled.
                this.locButtonEdit.Enabled = value;
                this.locButtonEdit.Properties.Enabled = value;
            }
            get { return this.locButtonEdit.Enabled; }
        }
        /// <summary>
        /// nastavemi a zjistime barvu
        /// </summary>
        [DefaultValue(false)]
        public bool Zvyraznit
        {
            set
            {
                this.locButtonEdit.Zvyraznit = value;
              
            }
            get 
            {
                return this.locButtonEdit.Zvyraznit;
            }
        }
        /// <summary>
        /// udalost clicku
        /// </summary>
        private void buttonClick(object sender, ButtonPressedEventArgs e)
        {
            // Subscribers get this control as sender and null in place of EventArgs, so handlers
            // cannot read the inner ButtonPressedEventArgs through this event.
            if (buttonClickEvent != null)
                buttonClickEvent(this, null);
        }

        /// <summary>
        /// Zda je textove pole editovatelne
        /// True = standardni editor
        /// False = editor bez textoveho pole (TextEditStyles.HideTextEditor)
        /// 
        /// Pocatecni stav je TextEditStyles.HideTextEditor
        /// </summary>
        [DefaultValue(false)]
        public bool EnableEdit
        {
            // The getter derives the value from the editor's TextEditStyle, so the initial
            // HideTextEditor set in InitializeComponent reads as false.
            get { return this.locButtonEdit.Properties.TextEditStyle != TextEditStyles.HideTextEditor; }
            set
            {
                enableEdit = value;
                this.locButtonEdit.Properties.TextEditStyle = value ? TextEditStyles.Standard : TextEditStyles.HideTextEditor;
            }
        }

        /// <summary>
        /// Nastaveni stylu okraje editoru
        /// </summary>
        [DefaultValue(AvBorderStyles.Style3D)]
        public AvBorderStyles BorderStyle
        {
            get { return this.locButtonEdit.BorderStyle; }
            set { this.locButtonEdit.BorderStyle = value; }
        }
        private bool enableEdit;

        protected override void Dispose(bool disposing)
        {
            // Runs on every Dispose call, including calls with disposing false, so the
            // memory-check entry is always removed.
            KontrolaPameti.OdmazniObjektZTabulky(this.guid);

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing); 
        }

        #region metody volane ze strany xml, a je nutne je simulovat i v C#
        /// <summary>
        /// True - Znemoznuje editaci, pozadi editoru se zasedi
        /// </summary>
        public bool ReadOnly
        {
            set
            {
                this.locButtonEdit.Properties.ReadOnly = value;

                // Read-only greys the background through Style.BackColor; clearing it sets plain
                // White rather than any earlier colour.
                if (this.locButtonEdit.Properties.ReadOnly)
                {
                    this.locButtonEdit.Properties.Style.BackColor = Color.LightGray;
                }
                else
                {
                    this.locButtonEdit.Properties.Style.BackColor = Color.White;
                }
            }
            get { return this.locButtonEdit.Properties.ReadOnly; }
        }
        #endregion
        /// <summary>
        /// BeginInit and EndInit on Properties bracket the setup so the editor applies these
        /// settings together; the single EditorButton added here is the button whose clicks become
        /// ButtonClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.locButtonEdit = new myButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.locButtonEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // locButtonEdit
            // 
            this.locButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locButtonEdit.Name = "locButtonEdit";
            this.locButtonEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.locButtonEdit.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
            this.locButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.locButtonEdit.Size = new System.Drawing.Size(152, 21);
            this.locButtonEdit.TabIndex = 0;
           
            // 
            // AvTextBoxButton
            //
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.locButtonEdit});

            this.Name = "AvTextBoxButton";
            this.Size = new System.Drawing.Size(152, 24);
            ((System.ComponentModel.ISupportInitialize)(this.locButtonEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
