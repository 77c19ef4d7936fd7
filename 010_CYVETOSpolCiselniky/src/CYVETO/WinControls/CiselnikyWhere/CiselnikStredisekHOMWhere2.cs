using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Ciselniky;
using System.ComponentModel;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Composite filter of a cost-centre picker and a from/to pair for the linked items; the two
    /// parts are stacked vertically and their WHERE texts are joined with "and".
    /// </summary>
    public class CiselnikStredisekHOMWhere2 : AvUserControl, IWhereAbleControl, System.ICloneable, IUID
    {
        private CiselnikRZStrediskoWhereWin ciselnikStrediskoWhere;
        private ObecnyCiselnikWhere ciselnikHomWhere;

        public CiselnikRZStrediskoWhereWin CiselnikStrediskoWhere
        {
            get { return ciselnikStrediskoWhere; }
            set { ciselnikStrediskoWhere = value; }
        }

        protected void setTxtStrediskosUID(String uid)
        {
            ciselnikStrediskoWhere.UID = uid;
        }

        private CiselnikHOM ciselnikHomOd;
        private CiselnikHOM ciselnikHomDo;

        public event System.EventHandler AfterValueChange;

        [System.ComponentModel.DefaultValue(FilterRezim.Simple)]
        private FilterRezim rezim = FilterRezim.Simple;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates no child pickers, so RozeberVyraz, Smaz and VratVyrazWhere would dereference
        /// null fields on an instance built this way.
        /// </summary>
        public CiselnikStredisekHOMWhere2()
        {
            InitializeComponent();
        }

        public CiselnikStredisekHOMWhere2(string uidStredisko, string uidHOM)
        {
            InitializeComponent();
            initVseho(uidStredisko, uidHOM);
        }

        /// <summary>
        /// Inicializuje předané ciselníky a nastaví jim uids. POZN. když se nastaví
        /// stejná uid jako nějakým dalším ciselník, nebudou fungovat, proto ve třídách dědících z této nastavujte
        /// pokud nějaky konkretni ciselnik ma pevnou uid, protoze se do neho na nej nastavuje vazba ve filtru, jinak se nastavi na ne vazba ve filtru
        /// a rozezna se to v this.ciselnikStredisko_AfterValueChange
        /// </summary>
        private void initVseho(string uidStredisko, string uidHOM)
        {

            // The pickers are built here and not in InitializeComponent, so only the two-argument
            // constructor produces a working control.
            ciselnikStrediskoWhere = new CiselnikRZStrediskoWhereWin();
            ciselnikStrediskoWhere.Modul("EM");
            // Only this handler keeps the linked pickers' IDStredisko in step with the chosen cost
            // centre; the handler attached below just forwards the event.
            ciselnikStrediskoWhere.AfterValueChange += new System.EventHandler(ciselnikStrediskoWhere_AfterValueChange);

            ciselnikHomOd = new CiselnikHOM();
            ciselnikHomDo = new CiselnikHOM();

            ciselnikHomWhere = new ObecnyCiselnikWhere(ciselnikHomOd, ciselnikHomDo);

            // Each UID must differ from the UIDs of other controls on the form, because
            // RozeberVyraz dispatches by exact UID match.
            ciselnikStrediskoWhere.UID = uidStredisko;
            ciselnikHomWhere.UID = uidHOM;

            ciselnikStrediskoWhere.AfterValueChange += new System.EventHandler(this.ciselnikStredisko_AfterValueChange);
            ciselnikHomWhere.AfterValueChange += new System.EventHandler(this.ciselnikStredisko_AfterValueChange);

            this.Controls.Add(ciselnikStrediskoWhere);
            this.Controls.Add(ciselnikHomWhere);

            // The extra 20 px leaves a margin beside the cost-centre picker; the linked-items
            // filter sits at Top 24, directly below it.
            this.Width = ciselnikStrediskoWhere.Width + 20;
            ciselnikHomWhere.Top = 24;
            VsechnyVyrazy = true;
        }

        /// <summary>
        /// Aktualizuje IDStredisko ciselniku HOM podle vybraneho ciselniku strediska
        /// </summary>
        private void ciselnikStrediskoWhere_AfterValueChange(object sender, EventArgs e)
        {
            // Reacts only when the sender is the WPF cost-centre filter; events from any other
            // sender leave the linked pickers unchanged.
            if (sender is CiselnikRZStrediskoWhereWpf)
            {
                String IDStredisko = (sender as CiselnikRZStrediskoWhereWpf).Key;
                // An empty key is replaced by a fresh random GUID, which matches no cost centre,
                // so the linked pickers offer nothing instead of every item.
                if (string.IsNullOrEmpty(IDStredisko))
                    IDStredisko = System.Guid.NewGuid().ToString();

                ciselnikHomOd.IDStredisko = IDStredisko;
                ciselnikHomDo.IDStredisko = IDStredisko;
            }

        }

        /// <summary>
        /// Forwards a change from either child to subscribers of this control, keeping the child as
        /// sender so they can tell which part changed.
        /// </summary>
        private void ciselnikStredisko_AfterValueChange(object sender, EventArgs e)
        {
            if (AfterValueChange != null)
                AfterValueChange(sender, e);
        }

        #region *** CYVETO.WinControls.Interfaces.IWhereAbleControl and CYVETO.WinControls.Custom.AvCiselnik implementation

        /// <summary>
        /// Pro vybrání módu vyhledávání: zda čekat na storno od uživatel, nebo rovnou vyhledat
        /// Simple : rovnou vyhledá -> chování pro simple reporty
        /// Detail : poskytne uživateli možnost se vrátit k nastavování parametrů a nejprve dát OK nebo Storno
        /// </summary>
        public FilterRezim Rezim
        {
            get { return rezim; }
            set { rezim = value; }
        }

        /// <summary>
        /// Z předaného výrazu rozebere parametry a nastaví podle nich komponenty
        /// návrhového pojetí okna
        /// </summary>
        /// <param name="vyraz"></param>
        public void RozeberVyraz(string vyraz)
        {
            //v případě, že se vazba netýká zdejších ovládacích prvků
            if (((uid == null) || (vyraz.IndexOf(uid) == -1)) && (vyraz.IndexOf("H$hom") == -1))
                return;

            //vytáhne identifikátor ovládacího prvku, kterého se sestava psaná na konkrétním místě týká
            int konec = vyraz.IndexOf(" ", 1);
            string indPrveho = vyraz.Substring(0, konec);

            // Both checks run, but with distinct child UIDs at most one child parses the
            // expression.
            if (ciselnikStrediskoWhere.UID == indPrveho)
                ciselnikStrediskoWhere.RozeberVyraz(vyraz);

            if (ciselnikHomWhere.UID == indPrveho)
                ciselnikHomWhere.RozeberVyraz(vyraz);
        }

        public void Smaz()
        {
            ciselnikStrediskoWhere.Smaz();
            ciselnikHomWhere.Smaz();
        }

        private int topProSimple = -1;
        public int TopProSimple
        {
            get { return topProSimple; }
            set { topProSimple = value; }
        }

        private int tabIndexProSimple;
        public int TabIndexProSimple
        {
            get { return tabIndexProSimple; }
            set { tabIndexProSimple = value; }
        }

        private int topProDetail;
        public int TopProDetail
        {
            get { return topProDetail; }
            set { topProDetail = value; }
        }

        private int tabIndexProDetail;
        public int TabIndexProDetail
        {
            get { return tabIndexProDetail; }
            set { tabIndexProDetail = value; }
        }

        private string uid = null;
        /// <summary>
        /// Unikátní identifikátor prvku v rámci okna, se kterým spolupracuje
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        public virtual string UID
        {
            get { return uid; }
            set { uid = value; }
        }

        /// <summary>
        /// Pro vrácení textového vyjádření právě zadaného výrazu tohoto ovládacího prvku - zcela nahradí metodu v ancestory
        /// </summary>
        /// <param name="cesky"></param>
        /// <returns></returns>
        public string VratVyrazWhere(bool cesky)
        {
            string vyrazStredisko = ciselnikStrediskoWhere.VratVyrazWhere(cesky);
            string vyrazHOM = ciselnikHomWhere.VratVyrazWhere(cesky);
            // Either part may be empty; "and" is inserted only when both are non-empty, e.g. "A" +
            // "B" gives "A and B" and "" + "B" gives "B".
            string dohromady = vyrazStredisko;
            if (!string.IsNullOrEmpty(dohromady) && !string.IsNullOrEmpty(vyrazHOM))
            {
                dohromady += " and ";
            }
            dohromady += vyrazHOM;

            return dohromady;
        }
        #endregion

        #region *** ICloneable Members ***

        /// <summary>
        /// Zajistí, aby se neprovedl mělký klon v metodě FormCYVETO.UpravZadaniVazbyProTiskSestavy
        /// </summary>
        public object Clone()
        {
            // A deep copy is made by building a new control with the same child UIDs; current
            // selections and the outer UID are not copied.
            return new CiselnikStredisekHOMWhere2(ciselnikStrediskoWhere.UID, ciselnikHomWhere.UID);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "CiselnikStredisekHOMWhere2";
            this.Size = new System.Drawing.Size(525, 45);
            this.ResumeLayout(false);
        }
    }
}
