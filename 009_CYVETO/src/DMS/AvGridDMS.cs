/*
 * Provides WinForms controls for documents kept in a DMS: a tab page that shows a record's
 * documents as a tree, and a base control with two variants that let the user pick how a document
 * is attached. The tab loads its data through a DataProSeznam, and NactiDMS points it at the
 * current record. The attach workflow lives in EloDocumentAdder.ZobrazDialogProVlozeniDokumentu,
 * which reads the virtual ChosenAdderType. The radio-button and drop-down subclasses override that
 * property and the visibility properties, and raise ChosenAdderTypeChanged when the user's choice
 * changes.
 */
namespace CYVETO.DMS
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using CYVETO.CYVETOFramework;
    using CYVETO.WinControls.Basic;
    using CYVETO.WinControls.Interfaces;
    using CYVETO.WinControls.Agendy;
    using System.Windows.Forms;

    #region DetailTabDokumentyDMS
    /// <summary>
    /// Tab page whose only content is a tree of document records, filled with the rows that belong
    /// to one record UID.
    /// </summary>
    public class DetailTabDokumentyDMS : AvTabPage
    {
        /// <summary>
        /// Builds its hierarchy from each row's "id" and parent "cDokumentDMS_ID" columns and shows
        /// the "jmeno" column as node text.
        /// </summary>
        private AvTreeViewSCudly treeDMS;

        public DetailTabDokumentyDMS()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because that method sets ObjektProLoad to
            // null. NactiDMS later casts this object back to DataProSeznam.
            treeDMS.ObjektProLoad = new DataProSeznam("cDokumentDMS_Grid", Session.Current.ID);
        }

        #region NahraditAvTreeViewSCudly
        private void InitializeComponent()
        {
            treeDMS = new AvTreeViewSCudly();
            SuspendLayout();

            treeDMS.BLock = false;
            treeDMS.Dock = DockStyle.Fill;
            treeDMS.IDIdentifier = "id";
            treeDMS.IDParentIdentifier = "cDokumentDMS_ID";
            treeDMS.IDText = "jmeno";
            treeDMS.IgnorujChybejiciNody = false;
            treeDMS.ImageIndexField = null;
            treeDMS.ItemForDoubleClick = null;
            treeDMS.Location = new System.Drawing.Point(0, 0);
            treeDMS.Name = "treeDMS";
            treeDMS.NevyhazujCekaciOkno = false;
            treeDMS.ObjektProLoad = null;
            treeDMS.ObjektProSynchronizaci = null;
            treeDMS.Picture = null;
            treeDMS.SelectedImageIndexField = null;
            treeDMS.SelectedPicture = null;
            treeDMS.Size = new System.Drawing.Size(916, 549);
            treeDMS.TabIndex = 0;
            treeDMS.UID = null;


            //
            // tabDMS
            //
            AutoScroll = true;
            Controls.Add(treeDMS);
            Location = new System.Drawing.Point(4, 4);
            Name = "tabDMS";
            Size = new System.Drawing.Size(916, 549);
            TabIndex = 5;
            Text = "Dokumenty DMS";
            ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Hides the base member and forwards to the tree. Code holding an AvTabPage reference
        /// reaches the base property instead. A replacement value must still be a DataProSeznam, or
        /// the cast in NactiDMS throws.
        /// </summary>
        new public IDataSource ObjektProLoad
        {
            get { return treeDMS.ObjektProLoad; }
            set { treeDMS.ObjektProLoad = value; }
        }

        /// <summary>
        /// Reloads the tree for the record UID. The dr argument is not read.
        /// </summary>
        public void NactiDMS(string UID, DataRow dr)
        {
            // A null or empty UID only empties the tree and leaves the data source's ID unchanged.
            if (string.IsNullOrEmpty(UID))
                treeDMS.TreeView.Nodes.Clear();
            else
            {
                ((DataProSeznam)treeDMS.ObjektProLoad).ID = UID;
                // The first load, when no table is bound yet, does a full Requery. Later calls
                // keep the bound table and refresh its dataset.
                if (treeDMS.TreeView.GetDataTable() == null)
                    treeDMS.Requery();
                else
                    treeDMS.RefreshDataset();
            }
        }
    }
    #endregion

    #region EloDocumentAdder
    /// <summary>
    /// Base attach control. Its virtual properties are inert, and ChosenAdderType always returns
    /// None, so on this class alone the dialog method does nothing. Subclasses supply a real
    /// choice.
    /// </summary>
    public class EloDocumentAdder : AvUserControl
    {
        #region components stuff
        private System.ComponentModel.IContainer components = null;

        public EloDocumentAdder()
        {
            InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "EloDocumentAdder";
            this.Size = new System.Drawing.Size(50, 50);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Same as the three-argument overload, with the option to file into the electronic
        /// dispatch hidden.
        /// </summary>
        public void ZobrazDialogProVlozeniDokumentu(ref PrimaryDocContainer newAndPopulatedCont, IObjectDMS entity) { ZobrazDialogProVlozeniDokumentu(ref newAndPopulatedCont, entity, false); }

        /// <summary>
        /// Adds a document by the chosen method. On return, newAndPopulatedCont may be replaced by
        /// the container the form produced, which can be null, and entity.CDokumentDMS_ID points to
        /// the new record.
        /// </summary>
        public void ZobrazDialogProVlozeniDokumentu(ref PrimaryDocContainer newAndPopulatedCont, IObjectDMS entity, bool zaraditDoElVypravnyVisible)
        {
            EloDocumentAdderType edat = ChosenAdderType;

            if (edat != EloDocumentAdderType.None)
            {
                cDokumentDMS pDokDmsRecord = null;
                // The parameter object is built for every method, including Scanner, which never
                // uses it.
                EloDocFrmParametr param = DMSUtilsServer.ParamProPridani(ref pDokDmsRecord, ref newAndPopulatedCont, ref entity, Session.Current.ID, newAndPopulatedCont);
                // Cleared before any form receives the object.
                param.UkladatDoklad = false;
                frmDokumentyElo frmAdder = null;
                switch (edat)
                {
                    // Scanner needs no form: the document is signed and checked in directly, and
                    // frmAdder stays null, so the dialog block below is skipped.
                    case EloDocumentAdderType.Scanner:
                        string pdfA = string.Empty;
                        cDokumentDMS pDokDmsScanner = new cDokumentDMS(Session.Current.ID);
                        bool checkedIn;
                        string targetGuid = EloUtils.PodepsatAOrazitkovatDokument(pDokDmsScanner, ref pdfA, false, false, true, false, out checkedIn, null);
                        if (checkedIn)
                        {
                            newAndPopulatedCont.Filename = "Naskenovaný dokument, " + Enviroment.ServerInfo.Now.ToString();
                            // Declared as BaseDocContainer because a ref argument must match the
                            // parameter type exactly, so the derived variable cannot be passed
                            // directly.
                            BaseDocContainer myWrongGenericCast = newAndPopulatedCont;
                            pDokDmsScanner.Jmeno = newAndPopulatedCont.Filename;
                            DMSUtilsServer.CheckinFile(pDokDmsScanner, ref myWrongGenericCast, targetGuid, null, true, Session.Current.ID, false);
                            // Set only when the check-in step reported success. Otherwise the
                            // entity keeps its previous document ID.
                            entity.CDokumentDMS_ID = pDokDmsScanner.ID;
                        }
                        break;
                    case EloDocumentAdderType.File:
                        frmAdder = new frmDokumentyEloFile(param);
                        frmAdder.ZaraditDoElVypravnyVisible = zaraditDoElVypravnyVisible;
                        frmAdder.ZobrazitUlozeniOriginalnihoSouboru = true;
                        break;
                    case EloDocumentAdderType.ElektronickaFaktura:
                        frmAdder = new frmDokumentyEloFile(param, true);
                        frmAdder.ZaraditDoElVypravnyVisible = zaraditDoElVypravnyVisible;
                        frmAdder.KontrolovatElektronickyPodpis = true;
                        frmAdder.ZobrazitUlozeniOriginalnihoSouboru = true;
                        break;
                    case EloDocumentAdderType.Mail:
                        frmAdder = new frmDokumentyEloMail(param);
                        break;
                    case EloDocumentAdderType.Printer:
                        frmAdder = new frmDokumentyEloPrinter(param);
                        break;
                }
                // Any type with no case above, such as None, leaves frmAdder null and changes
                // nothing.
                if (frmAdder != null)
                {
                    frmAdder.entity = entity;
                    frmAdder.ShowAsDialog();

                    // The modal form fills param, and its container is copied back to the caller's
                    // variable. Scanner-sourced containers do not overwrite the entity's document
                    // ID.
                    newAndPopulatedCont = param.PrimaryContainer;
                    if (newAndPopulatedCont != null)
                        if (newAndPopulatedCont.DocSource != EloDocSource.Scanner)
                            entity.CDokumentDMS_ID = param.primaryRecord.ID;
                 }
            }
        }

        /// <summary>
        /// The visibility properties here ignore writes and read false. Only subclasses that
        /// override them have a visible effect.
        /// </summary>
        [Browsable(true)]
        public virtual bool RadioMailVisible
        {
            get { return false; }
            set { }
        }

        [Browsable(true)]
        public virtual bool RadioPrinterVisible
        {
            get { return false; }
            set { }
        }

        [Browsable(true)]
        public virtual bool RadioElektronickaFakturaVisible
        {
            get { return false; }
            set { }
        }

        [Browsable(true)]
        public virtual EloDocumentAdderType ChosenAdderType
        {
            get { return EloDocumentAdderType.None; }
            set { }
        }

        public event EventHandler ChosenAdderTypeChanged;

        /// <summary>
        /// Subclasses call this whenever the effective choice changes, so listeners can re-read
        /// ChosenAdderType.
        /// </summary>
        protected void OnChosenAdderTypeChanged()
        {
            if (ChosenAdderTypeChanged != null) ChosenAdderTypeChanged(this, EventArgs.Empty);
        }
    }
    #endregion

    #region EloDocumentRadioAdder
    /// <summary>
    /// Variant with a checkbox that enables attaching, plus four radio buttons for the method. It
    /// has no electronic invoice option, so that property keeps the base behaviour.
    /// </summary>
    public class EloDocumentRadioAdder : EloDocumentAdder
    {
        public EloDocumentRadioAdder() : base()
        {
            InitializeComponent();
            // Syncs the radios' enabled state with the checkbox's initial state.
            nastavRadioEnable();
        }

        #region components stuff
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.group = new CYVETO.WinControls.Basic.AvGroupBox();
            this.radioPrinter = new CYVETO.WinControls.Basic.AvRadioButton();
            this.radioMail = new CYVETO.WinControls.Basic.AvRadioButton();
            this.radioScanner = new CYVETO.WinControls.Basic.AvRadioButton();
            this.radioFile = new CYVETO.WinControls.Basic.AvRadioButton();
            this.checkBox = new CYVETO.WinControls.Basic.AvCheckBox();
            this.group.SuspendLayout();
            this.SuspendLayout();
            // 
            // group
            // 
            this.group.AutoSize = true;
            this.group.Controls.Add(this.radioPrinter);
            this.group.Controls.Add(this.radioMail);
            this.group.Controls.Add(this.radioScanner);
            this.group.Controls.Add(this.radioFile);
            this.group.Controls.Add(this.checkBox);
            this.group.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group.Location = new System.Drawing.Point(0, 0);
            this.group.Name = "group";
            this.group.Size = new System.Drawing.Size(270, 70);
            this.group.TabIndex = 0;
            this.group.TabStop = false;
            // 
            // radioPrinter
            // 
            this.radioPrinter.AutoSize = true;
            this.radioPrinter.Location = new System.Drawing.Point(120, 46);
            this.radioPrinter.Name = "radioPrinter";
            this.radioPrinter.Size = new System.Drawing.Size(101, 17);
            this.radioPrinter.TabIndex = 4;
            this.radioPrinter.TabStop = true;
            this.radioPrinter.Text = "Čárovým kódem";
            this.radioPrinter.UseVisualStyleBackColor = true;
            this.radioPrinter.Visible = false;
            this.radioPrinter.CheckedChanged += new System.EventHandler(this.radioPrinter_CheckedChanged);
            // 
            // radioMail
            // 
            this.radioMail.AutoSize = true;
            this.radioMail.Location = new System.Drawing.Point(120, 23);
            this.radioMail.Name = "radioMail";
            this.radioMail.Size = new System.Drawing.Size(91, 17);
            this.radioMail.TabIndex = 3;
            this.radioMail.TabStop = true;
            this.radioMail.Text = "Ze zásobníku";
            this.radioMail.UseVisualStyleBackColor = true;
            this.radioMail.CheckedChanged += new System.EventHandler(this.radioMail_CheckedChanged);
            // 
            // radioScanner
            // 
            this.radioScanner.AutoSize = true;
            this.radioScanner.Location = new System.Drawing.Point(6, 46);
            this.radioScanner.Name = "radioScanner";
            this.radioScanner.Size = new System.Drawing.Size(86, 17);
            this.radioScanner.TabIndex = 2;
            this.radioScanner.TabStop = true;
            this.radioScanner.Text = "Skenováním";
            this.radioScanner.UseVisualStyleBackColor = true;
            this.radioScanner.CheckedChanged += new System.EventHandler(this.radioScanner_CheckedChanged);
            // 
            // radioFile
            // 
            this.radioFile.AutoSize = true;
            this.radioFile.Location = new System.Drawing.Point(6, 23);
            this.radioFile.Name = "radioFile";
            this.radioFile.Size = new System.Drawing.Size(79, 17);
            this.radioFile.TabIndex = 1;
            this.radioFile.TabStop = true;
            this.radioFile.Text = "Ze souboru";
            this.radioFile.UseVisualStyleBackColor = true;
            this.radioFile.CheckedChanged += new System.EventHandler(this.radioFile_CheckedChanged);
            // 
            // checkBox
            // 
            this.checkBox.AutoSize = true;
            this.checkBox.GuidProText = null;
            this.checkBox.Location = new System.Drawing.Point(18, 0);
            this.checkBox.Name = "checkBox";
            this.checkBox.Size = new System.Drawing.Size(168, 17);
            this.checkBox.TabIndex = 0;
            this.checkBox.Text = "Při ukládání připojit dokument";
            this.checkBox.UseVisualStyleBackColor = true;
            this.checkBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // EloDocumentRadioAdder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.group);
            this.Name = "EloDocumentRadioAdder";
            this.Size = new System.Drawing.Size(270, 70);
            this.group.ResumeLayout(false);
            this.group.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion components stuff
        AvGroupBox group;
        AvCheckBox checkBox;
        AvRadioButton radioFile;
        AvRadioButton radioScanner;
        AvRadioButton radioMail;
        private AvRadioButton radioPrinter;      

        /// <summary>
        /// Visibility maps directly onto the radio control.
        /// </summary>
        [Browsable(true)]
        public override bool RadioMailVisible
        {
            get { return radioMail.Visible; }
            set { radioMail.Visible = value; }
        }

        [Browsable(true)]
        public override bool RadioPrinterVisible
        {
            get { return radioPrinter.Visible; }
            set { radioPrinter.Visible = value; }
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            nastavRadioEnable();
            OnChosenAdderTypeChanged();
        }

        /// <summary>
        /// The radios are usable only while the checkbox is ticked.
        /// </summary>
        private void nastavRadioEnable()
        {
            bool enabled = checkBox.Checked;
            radioPrinter.Enabled = enabled;
            radioMail.Enabled = enabled;
            radioScanner.Enabled = enabled;
            radioFile.Enabled = enabled;
        }

        /// <summary>
        /// A choice counts only while the checkbox is ticked. Otherwise the getter reports None,
        /// whatever radio is selected.
        /// </summary>
        public override EloDocumentAdderType ChosenAdderType
        {
            get
            {
                // The order of the checks decides the result if more than one radio reports
                // checked: Scanner first, then File, Mail and Printer.
                if (checkBox.Checked)
                {
                    if (radioScanner.CYVETOChecked)
                        return EloDocumentAdderType.Scanner;
                    else if (radioFile.CYVETOChecked)
                        return EloDocumentAdderType.File;
                    else if (radioMail.CYVETOChecked)
                        return EloDocumentAdderType.Mail;
                    else if (radioPrinter.CYVETOChecked)
                        return EloDocumentAdderType.Printer;
                }
                return EloDocumentAdderType.None;
            }
            // Selecting a radio does not tick the checkbox, so after setting File with the box
            // clear, the getter still returns None.
            set
            {
                switch (value)
                {
                    case EloDocumentAdderType.Scanner:
                        radioScanner.CYVETOChecked = true;
                        break;
                    case EloDocumentAdderType.File:
                        radioFile.CYVETOChecked = true;
                        break;
                    case EloDocumentAdderType.Mail:
                        radioMail.CYVETOChecked = true;
                        break;
                    case EloDocumentAdderType.Printer:
                        radioPrinter.CYVETOChecked = true;
                        break;
                    // None only clears the checkbox and leaves the last radio selected.
                    // ElektronickaFaktura matches no case and is ignored.
                    case EloDocumentAdderType.None:
                        checkBox.Checked = false;
                        break;
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires on both the radio being cleared and the one being set. Reacting
        /// only to the set one raises one change event per switch.
        /// </summary>
        private void radioFile_CheckedChanged(object sender, EventArgs e)
        {
            if (radioFile.CYVETOChecked)
                OnChosenAdderTypeChanged();
        }

        private void radioMail_CheckedChanged(object sender, EventArgs e)
        {
            if (radioMail.CYVETOChecked)
                OnChosenAdderTypeChanged();
        }

        private void radioScanner_CheckedChanged(object sender, EventArgs e)
        {
            if (radioScanner.CYVETOChecked)
                OnChosenAdderTypeChanged();
        }

        private void radioPrinter_CheckedChanged(object sender, EventArgs e)
        {
            if (radioPrinter.CYVETOChecked)
                OnChosenAdderTypeChanged();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    #endregion

    #region EloDocumentDDAdder
    /// <summary>
    /// Drop-down variant, in which each attach method is one combo item and the two dictionaries
    /// translate between item text and enum value.
    /// </summary>
    public class EloDocumentDDAdder : EloDocumentAdder
    {
        /// <summary>
        /// Prace s ukladanim do DMS
        /// </summary>
        public EloDocumentDDAdder() : base()
        {
            InitializeComponent();
            if (NotDesignMode)
                if (!Session.Current.Rights.IsAccessExecute("cDokumentDMS"))
                    Enabled = false;
            // Relies on the designer's item order matching the enum's numeric values: the item at
            // index 2 becomes enum value 2, and so on. Reordering the items breaks the mapping.
            for (int i = 0, count = comboBox.Items.Count; i < count; i++)
            {
                string text = (string)comboBox.Items[i];
                EloDocumentAdderType edat = (EloDocumentAdderType)i;
                typesByString[text] = edat;
                stringsByType[edat] = text;
            }
            // Must follow the loop, because setTypeVisible looks the text up in stringsByType and
            // would throw on an empty map.
            RadioElektronickaFakturaVisible = false;
        }

        /// <summary>
        /// Podtřída byla zneužita pro dvoustránkový tiskový list. Zakruhemě textu na irelevantní. To protože se patří pro DMS properties control 
        /// </summary>
        /// <param name="text">Aby prakticky nebylo co zaškrtnout</param>
        public void SetMiscTypeReadOnlyForInfoOnly(string text)
        {
            // Only the items change: the dictionaries keep the full mapping, so a text not in them
            // makes ChosenAdderType fall to its failed-lookup result. Setting index 0 raises the
            // change event.
            comboBox.Items.Clear();
            comboBox.Items.Add(text);
            comboBox.SelectedIndex = 0;
            comboBox.Enabled = false;
        }

        [Browsable(true)]
        public override bool RadioMailVisible
        {
            get { return comboBox.Items.Contains(stringsByType[EloDocumentAdderType.Mail]); }
            set { setTypeVisible(value, EloDocumentAdderType.Mail, "cDokumentDMS_MailBox"); }
        }

        [Browsable(true)]
        public override bool RadioPrinterVisible
        {
            get { return comboBox.Items.Contains(stringsByType[EloDocumentAdderType.Printer]); }
            set { setTypeVisible(value, EloDocumentAdderType.Printer, null); }
        }

        [Browsable(true)]
        public override bool RadioElektronickaFakturaVisible
        {
            get { return comboBox.Items.Contains(stringsByType[EloDocumentAdderType.ElektronickaFaktura]); }
            set { setTypeVisible(value, EloDocumentAdderType.ElektronickaFaktura, null); }
        }

        /// <summary>
        /// Adds or removes the method's item. When a right name is given, the item is removed if
        /// the session lacks execute access, even when visible is true.
        /// </summary>
        private void setTypeVisible(bool visible, EloDocumentAdderType edat, string kontrolaNaPravo)
        {
            string text = stringsByType[edat];
            if (visible)
            {
                if (!comboBox.Items.Contains(text))
                    comboBox.Items.Add(text);
            }
            else
                comboBox.Items.Remove(text);
            // This check is skipped in design mode and when no right name is passed, as for
            // Printer and the electronic invoice.
            if (!string.IsNullOrEmpty(kontrolaNaPravo) && NotDesignMode)
                if (!Session.Current.Rights.IsAccessExecute(kontrolaNaPravo))
                    comboBox.Items.Remove(text);
        }

        [Browsable(true)]
        public override EloDocumentAdderType ChosenAdderType
        {
            get 
            {                
                // With nothing selected, the result is None. A failed TryGetValue resets result to
                // the enum's zero value, and that value is returned.
                EloDocumentAdderType result = EloDocumentAdderType.None;
                string text = (string)comboBox.SelectedItem;
                if (text != null)
                    if (typesByString.TryGetValue((string)comboBox.SelectedItem, out result))
                        return result;
                return result;
                }
            // Selection is by text, so any enum value missing from stringsByType throws
            // KeyNotFoundException.
            set { comboBox.SelectedItem = stringsByType[value]; }
        }

        /// <summary>
        /// Fires on every index change, including changes made from code.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnChosenAdderTypeChanged();
        }

        /// <summary>
        /// Text lookups ignore case through OrdinalIgnoreCase. Both maps are filled once in the
        /// constructor and never changed afterwards.
        /// </summary>
        Dictionary<string, EloDocumentAdderType> typesByString = new Dictionary<string, EloDocumentAdderType>(StringComparer.OrdinalIgnoreCase);
        Dictionary<EloDocumentAdderType, string> stringsByType = new Dictionary<EloDocumentAdderType, string>();

        #region components stuff
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox = new CYVETO.WinControls.Basic.AvComboBox();
            this.SuspendLayout();
            // 
            // comboBox
            // 
            this.comboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox.Items.AddRange(new object[] {
            "Nepřipojovat dokument",
            "Elektronická faktura",
            "Nahráním ze souboru",
            "Skenováním",
            "Nahráním ze zásobníku",
            "Čárovým kódem"});
            this.comboBox.Location = new System.Drawing.Point(0, 0);
            this.comboBox.Name = "comboBox";
            this.comboBox.NenastavovatNahodnouHodnotu = false;
            this.comboBox.PictureBoxProNevyplneny = null;
            this.comboBox.Size = new System.Drawing.Size(266, 21);
            this.comboBox.TabIndex = 0;
            this.comboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // EloDocumentDDAdder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.comboBox);
            this.Name = "EloDocumentDDAdder";
            this.Size = new System.Drawing.Size(266, 21);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion components stuff
        AvComboBox comboBox;
    }
    #endregion
}
