/*
 * Base detail form that edits one record through a business object supplied by its agenda. Nacti
 * reads lookups once, then either loads the record by the column in sloupecProNacti or starts a
 * new one, and fills the controls through overridable hooks. SaveForm validates, copies control
 * values back, calls ClientSave, stores the returned id and refreshes the agenda's list. A lock
 * icon and the disabled save button show when ProjektZamcen is set.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Basic;
using System.Data;
using CYVETO.WinControls.Interfaces;
using CYVETO.CYVETOFramework;
using System.Drawing;

using CYVETO.WinControls.Custom;
using CYVETO.EDS.Base.Interfaces;
using CYVETO.WinControls;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework.TransparentProxy;
using CYVETO.EDS;
using CYVETO.Prizpusobeni;
using CYVETO.Sys;
using CYVETO.WinControls.Prizpusobeni;

namespace CYVETO.EDS.Base
{
    public class frmIsprofinUPBase : frmUlozAPridej, IDetailForm
    {
        #region deklarace

        /// <summary>
        /// Set only when the agenda's list implements ISeznamSCudly; while null, saving refreshes
        /// no list.
        /// </summary>
        public ISeznamSCudly ObjektProRefresh;
        protected AgendaIsprofinBase iAgenda;

        private bool ib_newData = false;
        /// <summary>
        /// True when the form was loaded without a row, that is, for a new record.
        /// </summary>
        protected virtual bool ib_NewData
        {
            get { return ib_newData; }
            set { ib_newData = value; }
        }

        private PictureBox pictureBoxZamek = new PictureBox();
        /// <summary>
        /// Setting true shows the icon and disables saving. Setting false only hides the icon and
        /// leaves the save button as it is.
        /// </summary>
        public bool ProjektZamcen
        {
            get { return akceZamcena; }
            set
            {
                akceZamcena = value;
                if (akceZamcena)
                { showZamek(); this.btnUloz.Enabled = false; }
                else hideZamek();
            }
        }
        private bool akceZamcena = false;

        private CYVETO.XAMLControls.Agendy.MenuItemType itemType;

        #endregion


        /// <summary>
        /// Replaced by ClientLoad on every load and by a fresh instance after save-and-add;
        /// released when the form closes.
        /// </summary>
        public cIsprofinCommunication objectProForm = null;
        

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region konstruktory
        /// <summary>
        /// The business object comes from the agenda. The parameterless constructor leaves it and
        /// iAgenda null, so both must exist before Nacti or SaveForm.
        /// </summary>
        public frmIsprofinUPBase(AgendaIsprofinBase Agenda)
        {
            this.iAgenda = Agenda;
            this.InitializeComponent();
            this.btnUloz.ItemUloz.Click += new EventHandler(btnUloz_Click);
            this.btnUloz.ItemUlozAPridej.Click += new EventHandler(btnUlozAPridej_Click);
            objectProForm = Agenda.of_getBusinessObject();
            if (Agenda.Seznam is ISeznamSCudly)
                this.ObjektProRefresh = (ISeznamSCudly)Agenda.Seznam;
        }


        public frmIsprofinUPBase()
        {
            this.InitializeComponent();
            this.btnUloz.ItemUloz.Click += new EventHandler(btnUloz_Click);
            this.btnUloz.ItemUlozAPridej.Click += new EventHandler(btnUlozAPridej_Click);
        }

        protected bool uzByloNacteno = false;

        /// <summary>
        /// Lookups are read once per form instance; repeated loads skip them.
        /// </summary>
        public override void ReadLookups()
        {
            if (!uzByloNacteno)
            {
                uzByloNacteno = true;
                base.ReadLookups();
            }
        }

        #endregion

        #region designer zalezitosti
        private void InitializeComponent()
        {
            this.btnUloz.Location = new System.Drawing.Point(144, 9);
            this.btnUloz.Name = "btnUloz";
            this.btnZrus.Location = new System.Drawing.Point(269, 9);
            this.btnZrus.Name = "btnZrus";
            this.DolniPanel.Location = new System.Drawing.Point(0, 184);
            this.DolniPanel.Name = "DolniPanel";
            this.DolniPanel.Size = new System.Drawing.Size(488, 40);

            this.HorniPanel.BackColor = System.Drawing.SystemColors.Control;
            this.HorniPanel.Name = "HorniPanel";
            this.HorniPanel.Size = new System.Drawing.Size(488, 184);

            this.Name = "frmIsprofinUPBase";
            this.Size = new System.Drawing.Size(488, 224);
            this.Load += new System.EventHandler(this.frmIsprofinBaseUP_Load);

            this.ClosingForm += new System.ComponentModel.CancelEventHandler(this.frmIsprofinBaseUP_ClosingForm);
            this.Enter += new EventHandler(frmIsprofinUPBase_Enter);
        }
        #endregion

        #region metody
        protected virtual void of_DataDoFormu()
        {
            // must be overriden
        }

        protected virtual void of_DataZFormu()
        {
            // must be overriden
        }

        protected virtual void of_DataVychozi()
        {
            // must be overriden
        }

        protected virtual void of_FokusNaPrvniPolozku()
        {
        }
        #endregion

        #region udalosti
        /// <summary>
        /// Closes only after a successful save.
        /// </summary>
        protected virtual void btnUloz_Click(object sender, EventArgs e)
        {
            if (SaveForm())
                Thisform.Close();
        }

        #endregion

        protected virtual void of_setGuidsProPrava()
        {

        }

        /// <summary>
        /// Creates a new business object of the same runtime type, whose constructor must accept
        /// the session id, then opens an empty record and highlights the required fields.
        /// </summary>
        protected void btnUlozAPridej_Click(object sender, EventArgs e)
        {
            if (SaveForm())
            {
                objectProForm = (cIsprofinCommunication) Activator.
                    CreateInstance(objectProForm.GetType(), new object[] { Session.Current.ID});
                Nacti((System.Data.DataRow)null);
                this.ZvyrazniPovinne(this, true);
            }
        }

        /// <summary>
        /// closingForm may cancel the close; the business object is released only if it does not.
        /// </summary>
        private void frmIsprofinBaseUP_ClosingForm(object sender, System.ComponentModel.CancelEventArgs e)
        {
            closingForm(sender, e);
            if (!e.Cancel)
                objectProForm = null;
        }

        protected virtual void closingForm(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // must be overriden
        }

        public virtual void Nacti(string uid, DataRow dr)
        {
            this.Nacti(dr);
        }

        public virtual void Nacti(DataRow dr)
        {
            nacti(dr);
        }

        /// <summary>
        /// The wait window is always closed in finally. For a new record, of_DataVychozi runs after
        /// of_DataDoFormu, so defaults override the empty values.
        /// </summary>
        protected void nacti(DataRow dr)
        {
            string s = CekaciOkno.NahodOkno("Probíhá načítání dat do formuláře.");
            try
            {

                ProjektZamcen = false;

                this.ReadLookups();

                if (dr == null)
                {
                    ib_NewData = true;
                    this.NadpisNadForm = iAgenda.is_Nadpis + " - nový záznam";
                    of_DataDoFormu();
                    of_DataVychozi();
                }
                else
                {
                    ib_NewData = false;
                    objectProForm = (cIsprofinCommunication)objectProForm.ClientLoad(dr[sloupecProNacti].ToString());
                    of_DataDoFormu();
                    this.NadpisNadForm = iAgenda.is_Nadpis + " - oprava záznamu";
                }
                of_FokusNaPrvniPolozku();
            }
            finally
            {
                CekaciOkno.ShodOkno(s);
            }
        }

        /// <summary>
        /// Returns true only when CheckControl passes and ClientSave does not throw; exceptions go
        /// to OsetriVyjimkuPriSave. The row is always refreshed, and the whole dataset too when
        /// poSaveRefreshAll is set.
        /// </summary>
        protected virtual bool SaveForm()
        {
            bool retval = false;
            string s = CekaciOkno.NahodOkno("Probíhá ukládání dat.");
            try
            {
                string id = "";


                if (this.CheckControl())
                {
                    of_DataZFormu();

                    try
                    {
                        id = objectProForm.ClientSave();

                        objectProForm.ID = id;
                        if (ObjektProRefresh != null)
                            if (poSaveRefreshAll )
                            {
                                ObjektProRefresh.RefreshRow(id, false);
                                ObjektProRefresh.RefreshDataset();
                            }
                            else
                                ObjektProRefresh.RefreshRow(id, false);

                        retval = true;
                    }
                    catch (Exception ex)
                    {
                        OsetriVyjimkuPriSave(ex);
                        retval = false;
                    }
                }
                else
                {
                    retval = false;
                }
            }
            finally
            {
                CekaciOkno.ShodOkno(s);
            }

            return retval;
        }

        // v pripade potreby pretezit
        public virtual void OsetriVyjimkuPriSave(Exception ex)
        {
            CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
        }

        /// <summary>
        /// Saves and discards the result, so the form stays open either way.
        /// </summary>
        public void SaveFormAutomat()
        {
            SaveForm();
        }

        protected bool of_IsEditMode()
        {
            return !this.ReadOnly;
        }

        /// <summary>
        /// Rights GUIDs are set before CheckSecurity so the check can use them.
        /// </summary>
        private void frmIsprofinBaseUP_Load(object sender, EventArgs e)
        {
            of_setGuidsProPrava();
            CheckSecurity();
            of_FokusNaPrvniPolozku();
        }

        protected void HideZamek()
        {
            hideZamek();
        }

        private void showZamek()
        {
            pictureBoxZamek.Visible = true;
        }

        private void hideZamek()
        {
            pictureBoxZamek.Visible = false;
        }

        /// <summary>
        /// The icon sits 60 pixels above the form's bottom edge, anchored bottom-left, so it keeps
        /// that position when the form is resized.
        /// </summary>
        protected override AvForm sestavForm()
        {
            AvForm f = base.sestavForm();
            pictureBoxZamek.Image = IcoManager.LoadIconFromResource("Images", "EDS\\Zamek.ico").ToBitmap();
            pictureBoxZamek.Top = f.Height - 60;
            pictureBoxZamek.Left = 5;
            pictureBoxZamek.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBoxZamek.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            f.Controls.Add(pictureBoxZamek);
            pictureBoxZamek.BringToFront();
            return f;
        }
        #region ui zalezitnosti

        private String is_tableNameProPravo = "";
        /// <summary>
        /// Built lazily, for example "X" becomes "X_". Exceptions are swallowed, leaving "" so the
        /// next read tries again.
        /// </summary>
        protected String Is_tableNameProPravo
        {
            get
            {
                try
                {
                    if (is_tableNameProPravo == "")
                        is_tableNameProPravo = objectProForm.SQLObjectName + "_";
                }
                catch { }
                return is_tableNameProPravo;
            }
        }
        #endregion

        private void frmIsprofinUPBase_Enter(object sender, EventArgs e)
        {
        }

        #region Vlastnosti

        public CYVETO.XAMLControls.Agendy.MenuItemType ItemType
        {
            get { return itemType; }
            set { itemType = value; }
        }

        #endregion

        /// <summary>
        /// The column of the list row whose value Nacti passes to ClientLoad.
        /// </summary>
        protected string sloupecProNacti = "id";
        protected bool poSaveRefreshAll = false;
    }
}
