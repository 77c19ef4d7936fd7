/*
 * Provides a detail form for entering or editing a one-time partner with one head-office branch,
 * one address and one main bank account. The constructor sets up the controls for the given action
 * and document type. For editing, Nacti then loads the branch, its partner and the first bank
 * account of that branch. Saving runs a fixed chain of checks: required fields, partner code
 * range, bank account format, IČ checksum, and a duplicate search that may offer an existing
 * partner instead. The working objects are saved together in one proxy call, and the saved or
 * chosen partner and branch are reloaded into separate fields that callers read through the
 * Partner and Pobocka properties.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Agendy;
using CYVETO.WinControls.BasicForms;

using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.MenuOnForm;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.XAMLControls.Filter;

using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Drawing;
using System.Collections;
using CYVETO.CYVETOFramework.Environment;
using System.Text.RegularExpressions;
using CYVETO.XAMLControls.Filter.FilterWhere;
using CYVETO.XAMLControls.Filter.FilterWhere.FilterField;
using CYVETO.LanbeVan.GlobalniCiselniky;
using CYVETO.LanbeVan.SharedClasses;

namespace CYVETO.LanbeVan.ObchodniPripad
{
    /// <summary>
    /// Evidence jednorázového partnera
    /// </summary>
    public class frmPartnerJednorazovy : frmUlozAPridej, IDetailForm
    {
        /// <summary>
        /// Set while the constructor, Nacti or the save-and-add reset fill the controls. The
        /// partner-group handler does nothing while it is true, so keys set by code do not disable
        /// or clear the IČ box.
        /// </summary>
        private bool                 nacitam                = false;
        /// <summary>
        /// Five-digit partner code proposed by ZjistiCisloPartnera and copied into the code box; in
        /// EDIT mode it stays null.
        /// </summary>
        private string               sCisloPartnera         = null;

        /// <summary>
        /// Working objects that the form edits and passes to the save call. They are recreated for
        /// each new entry and released when the form closes.
        /// </summary>
        private cPartner             _cPartner              = null;
        private cPobocka             _cPobocka              = null;
        private cAdresa              _cAdresa               = null;

        /// <summary>
        /// In Nacti this is replaced by the branch's first bank account when one exists. Otherwise
        /// the empty object from the constructor is saved as a new account.
        /// </summary>
        private cBankovniUcet        _cBankovniUcty         = null;
        /// <summary>
        /// Shared result table. It holds whichever query ran last: the code query in
        /// ZjistiCisloPartnera or the IČ lookup in txtICO_Leave.
        /// </summary>
        private DataTable            existKodMaxKod         = null;

        private string               UID                    = null;
        private DBDateTime           platnostOd             = (string)null;
        private DBDateTime           platnostDo             = (string)null;

        /// <summary>
        /// Agenda passed to the error reporter when the save call fails.
        /// </summary>
        private PraAgenda            agenda                 = null;

        /// <summary>
        /// Domestic currency code for the session. A currency display equal to it selects the
        /// domestic account check instead of the IBAN check and keeps the plain "Účet:" label.
        /// </summary>
        private string               domaciMena             = null;
        /// <summary>
        /// Bank values cached from the loaded record in Nacti and cleared on save-and-add.
        /// specSymbol is also refreshed on each save and is what SpecifickySymbol returns.
        /// </summary>
        private string               ucet                   = null;
        private string               specSymbol             = null;
        private string               kodBanka               = null;

        /// <summary>
        /// Document type. "PF" and "OP" make the account number and the bank mandatory from the
        /// start.
        /// </summary>
        private string               typDokladu              = null;

        /// <summary>
        /// Id of the branch being edited, set in Nacti. checkBankovniUcetExist replaces a null
        /// value with a new Guid.
        /// </summary>
        private DBGuid               cPobocka_id            = (string)null;

        /// <summary>
        /// Result flags of the duplicate search. checkPartnerExists resets all four, the helper
        /// queries only ever set them to true, and checkPartnerExists then reads them to choose its
        /// answer. isExistPartner is set by either the IČ check or the account check.
        /// </summary>
        private bool                 isSamePartner          = false;
        private bool                 isExistPartner         = false;
        private bool                 isExistPartnerIC       = false;
        private bool                 isExistPartnerBU       = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Partner and branch handed back to the caller. They are filled after a successful save or
        /// when the user accepts an existing partner, and closing the form leaves them untouched.
        /// </summary>
        private cPartner             __cPartner             = null;
        private cPobocka             __cPobocka             = null;

        /// <summary>
        /// Vrací Id partnera
        /// </summary>
        public cPartner Partner
        {
            // Null until a save succeeds or an existing partner is chosen.
            get { return __cPartner; }
        }

        /// <summary>
        /// Vrací Id dresy (pobočky)
        /// </summary>
        public cPobocka Pobocka
        {
            get { return __cPobocka; }
        }

        /// <summary>
        /// Vrací kod měny
        /// </summary>
        public string Mena
        {
            // Taken from the currency picker's key, not from its displayed code.
            get { return cisMena.Key.ToString(); }
        }

        /// <summary>
        /// Vrací specifický symbol
        /// </summary>
        public string SpecifickySymbol
        {
            // Specific symbol as last loaded in Nacti or written by saveForm.
            get { return specSymbol; }
        }


        private AvLabel lblDIC;
        private AvLabel lblICO;
        private AvLabel lblNazev;
        private AvLabel lblkodPartnera;
        private AvTextBox txtNazev;
        private CYVETO.LanbeVan.SharedClasses.AvTextBoxMaskDIC txtDIC;
        private AvTextBox txtICO;
        private AvTextBox txtKodPartnera;
        private AvGroupBox grpAdresa;
        private CYVETO.WinControls.Ciselniky.AvAdresy avAdresy;
        private AvGroupBox grpTypOsoby;
        private AvRadioButton rbPravnicka;
        private AvRadioButton rbFyzicka;
        private AvLabel lblTypOsoby;
        private AvGroupBox grpBankUcet;
        private AvGroupBox grpBanka;
        private AvLabel lblSidloPobocky;
        private AvTextBox avTextBox1;
        private CiselnikBanka ciselnikBanka;
        private AvLabel avLabel1;
        private AvTextBox txtUcet;
        private AvLabel lblUcet;
        private AvLabel avLabel5;
        private CiselnikMena cisMena;
        private AvTextBox txtSpecS;
        private AvLabel avLabel3;
        private AvTextBox txtNazev3;
        private AvTextBox txtNazev2;
        private AvLabel lblNazev3;
        private AvLabel lblNazev2;
        private CiselnikACSkupinaPartneru ciselnikACSkupinaPartneru;
        private AvLabel lblSkupina;
        
        /// <summary>
        /// Action name made from the constructor's AgendaPartner.MenuAkce value. The handlers and
        /// Nacti compare it with "ADD" and "EDIT".
        /// </summary>
        private string operaceZaznam = "";

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="Agenda"></param>
        /// <param name="akce"></param>
        public frmPartnerJednorazovy(PraAgenda Agenda, AgendaPartner.MenuAkce akce, string typDokladu)
        {
            // Kept true for the whole setup, so the group picker handler ignores the values set
            // here.
            nacitam = true;

            agenda = Agenda;
            
            operaceZaznam = akce.ToString();

            this.typDokladu = typDokladu;

            // The controls must exist before any of them is configured below.
            InitializeComponent();
            domaciMena = Enviroment.GetKodDomaciMeny(Session.Current.ID);
            // For these two document types a bank account is required. txtUcet_TextChanged still
            // removes the requirement once the account text is emptied.
            if (this.typDokladu.Equals("PF") || this.typDokladu.Equals("OP"))
            {
                txtUcet.Povinne = true;
                ciselnikBanka.Povinne = true;
            }

            // Runs before the working objects are created and before any picker value is set
            // below.
            ReadLookups();

            // The fields start as null and nothing before this sets them, so each working object
            // is a fresh empty one bound to the session.
            if (_cPartner == null) _cPartner = new cPartner(Session.Current.ID);
            if (_cPobocka == null) _cPobocka = new cPobocka(Session.Current.ID);
            if (_cAdresa == null) _cAdresa = new cAdresa(Session.Current.ID);
            if (_cBankovniUcty == null) _cBankovniUcty = new cBankovniUcet(Session.Current.ID);

            // The code and IČ boxes accept only the keys keyFilter lets through. The DIČ box is
            // validated when it loses focus.
            txtKodPartnera.KeyPress += keyFilter;
            txtICO.KeyPress += keyFilter;
            txtDIC.Leave += txtDIC_Leave;
            // Must follow InitializeComponent because it assigns right keys to the text boxes
            // created there.
            inicializujPrava();

            // For a new record, the next code is proposed and an empty branch address is prepared,
            // with the domestic currency preselected.
            if (operaceZaznam.Equals("ADD"))
            {
                //Nakonfiguruju kod partnera a navrhnu kod
                ZjistiCisloPartnera();

                avAdresy.NactiAdresy("cPobocka", null, true);
                cisMena.Display = domaciMena;
            }

            // In EDIT mode sCisloPartnera is still null here, so the code box is emptied until
            // Nacti fills it.
            if (operaceZaznam.Equals("ADD") || operaceZaznam.Equals("EDIT"))
            {
                txtKodPartnera.Text = sCisloPartnera;
                //Nastavím masku na DIČ  
                txtDIC.Mask = "&&#############";
                // The mask and its bit pattern both have 15 positions, matching the DIČ box's
                // MaxLength of 15. The box starts with the prefix "CZ", which saveForm stores as
                // null when nothing follows it.
                txtDIC.MaskBit = "111111110000000";
                txtDIC.Text = "CZ";
                typOsoby_CheckedChanged(null, null);
            }


            // The plain Save item saves and closes. The save-and-add item is wired but hidden, so
            // the button menu cannot reach it.
            btnUloz.ItemUloz.Click += btnUloz_Click;
            btnUloz.ItemUlozAPridej.Click += btnUlozAPridej_Click;

            btnUloz.ItemUlozAPridej.Visible = false;

            nacitam = false;
        }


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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ciselnikACSkupinaPartneru = new CYVETO.WinControls.Ciselniky.CiselnikACSkupinaPartneru();
            this.lblSkupina = new CYVETO.WinControls.Basic.AvLabel();
            this.grpTypOsoby = new CYVETO.WinControls.Basic.AvGroupBox();
            this.rbPravnicka = new CYVETO.WinControls.Basic.AvRadioButton();
            this.rbFyzicka = new CYVETO.WinControls.Basic.AvRadioButton();
            this.lblDIC = new CYVETO.WinControls.Basic.AvLabel();
            this.lblICO = new CYVETO.WinControls.Basic.AvLabel();
            this.txtNazev3 = new CYVETO.WinControls.Basic.AvTextBox();
            this.txtNazev2 = new CYVETO.WinControls.Basic.AvTextBox();
            this.txtNazev = new CYVETO.WinControls.Basic.AvTextBox();
            this.txtDIC = new CYVETO.LanbeVan.SharedClasses.AvTextBoxMaskDIC();
            this.txtICO = new CYVETO.WinControls.Basic.AvTextBox();
            this.lblNazev3 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtKodPartnera = new CYVETO.WinControls.Basic.AvTextBox();
            this.lblNazev2 = new CYVETO.WinControls.Basic.AvLabel();
            this.lblTypOsoby = new CYVETO.WinControls.Basic.AvLabel();
            this.lblNazev = new CYVETO.WinControls.Basic.AvLabel();
            this.lblkodPartnera = new CYVETO.WinControls.Basic.AvLabel();
            this.grpAdresa = new CYVETO.WinControls.Basic.AvGroupBox();
            this.avAdresy = new CYVETO.WinControls.Ciselniky.AvAdresy();
            this.grpBanka = new CYVETO.WinControls.Basic.AvGroupBox();
            this.lblSidloPobocky = new CYVETO.WinControls.Basic.AvLabel();
            this.avTextBox1 = new CYVETO.WinControls.Basic.AvTextBox();
            this.ciselnikBanka = new CYVETO.WinControls.Ciselniky.CiselnikBanka();
            this.avLabel1 = new CYVETO.WinControls.Basic.AvLabel();
            this.grpBankUcet = new CYVETO.WinControls.Basic.AvGroupBox();
            this.txtUcet = new CYVETO.WinControls.Basic.AvTextBox();
            this.lblUcet = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel5 = new CYVETO.WinControls.Basic.AvLabel();
            this.cisMena = new CYVETO.WinControls.Ciselniky.CiselnikMena();
            this.txtSpecS = new CYVETO.WinControls.Basic.AvTextBox();
            this.avLabel3 = new CYVETO.WinControls.Basic.AvLabel();
            CYVETO.WinControls.Basic.AvGroupBox grpPartner = new CYVETO.WinControls.Basic.AvGroupBox();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            grpPartner.SuspendLayout();
            this.grpTypOsoby.SuspendLayout();
            this.grpAdresa.SuspendLayout();
            this.grpBanka.SuspendLayout();
            this.grpBankUcet.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUloz
            // 
            this.btnUloz.Location = new System.Drawing.Point(126, 9);
            this.btnUloz.TabIndex = 0;
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(251, 9);
            this.btnZrus.TabIndex = 1;
            this.btnZrus.Click += new System.EventHandler(this.btnZrus_Click);
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 495);
            this.DolniPanel.Size = new System.Drawing.Size(453, 40);
            this.DolniPanel.TabIndex = 1;
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(grpPartner);
            this.HorniPanel.Controls.Add(this.grpBankUcet);
            this.HorniPanel.Controls.Add(this.grpBanka);
            this.HorniPanel.Controls.Add(this.grpAdresa);
            this.HorniPanel.Size = new System.Drawing.Size(453, 495);
            this.HorniPanel.TabIndex = 0;
            // 
            // grpPartner
            // 
            grpPartner.Controls.Add(this.ciselnikACSkupinaPartneru);
            grpPartner.Controls.Add(this.lblSkupina);
            grpPartner.Controls.Add(this.grpTypOsoby);
            grpPartner.Controls.Add(this.lblDIC);
            grpPartner.Controls.Add(this.lblICO);
            grpPartner.Controls.Add(this.txtNazev3);
            grpPartner.Controls.Add(this.txtNazev2);
            grpPartner.Controls.Add(this.txtNazev);
            grpPartner.Controls.Add(this.txtDIC);
            grpPartner.Controls.Add(this.txtICO);
            grpPartner.Controls.Add(this.lblNazev3);
            grpPartner.Controls.Add(this.txtKodPartnera);
            grpPartner.Controls.Add(this.lblNazev2);
            grpPartner.Controls.Add(this.lblTypOsoby);
            grpPartner.Controls.Add(this.lblNazev);
            grpPartner.Controls.Add(this.lblkodPartnera);
            grpPartner.Location = new System.Drawing.Point(4, 4);
            grpPartner.Name = "grpPartner";
            grpPartner.Size = new System.Drawing.Size(440, 177);
            grpPartner.TabIndex = 0;
            grpPartner.TabStop = false;
            grpPartner.Text = "Partner";
            // 
            // ciselnikACSkupinaPartneru
            // 
            this.ciselnikACSkupinaPartneru.DalsiWhere = null;
            this.ciselnikACSkupinaPartneru.Display = "";
            this.ciselnikACSkupinaPartneru.DisplayWidth = 50;
            this.ciselnikACSkupinaPartneru.FillText = true;
            this.ciselnikACSkupinaPartneru.JsemVeFiltru = false;
            this.ciselnikACSkupinaPartneru.Key = null;
            this.ciselnikACSkupinaPartneru.Location = new System.Drawing.Point(73, 144);
            this.ciselnikACSkupinaPartneru.MaxLength = 32767;
            this.ciselnikACSkupinaPartneru.MenuAgendy = null;
            this.ciselnikACSkupinaPartneru.ModAddParams = false;
            this.ciselnikACSkupinaPartneru.MultiCiselnikVSestave = null;
            this.ciselnikACSkupinaPartneru.Name = "ciselnikACSkupinaPartneru";
            this.ciselnikACSkupinaPartneru.NenastavovatNahodnouHodnotu = false;
            this.ciselnikACSkupinaPartneru.ObjektVyplneneHodnoty = null;
            this.ciselnikACSkupinaPartneru.ParametryProAgendu = null;
            this.ciselnikACSkupinaPartneru.PictureBoxProNevyplneny = null;
            this.ciselnikACSkupinaPartneru.PolozkaContextMenu = null;
            this.ciselnikACSkupinaPartneru.SelectionLength = 0;
            this.ciselnikACSkupinaPartneru.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.ciselnikACSkupinaPartneru.Size = new System.Drawing.Size(343, 24);
            this.ciselnikACSkupinaPartneru.CYVETOWinFormHost = null;
            this.ciselnikACSkupinaPartneru.TabIndex = 7;
            this.ciselnikACSkupinaPartneru.VsechnyVyrazy = false;
            this.ciselnikACSkupinaPartneru.Where = null;
            this.ciselnikACSkupinaPartneru.WHEre = null;
            this.ciselnikACSkupinaPartneru.AfterKeyChangeEvent += new KeyChangeEventHandler(ciselnikACSkupinaPartneru_AfterKeyChangeEvent);
            // 
            // lblSkupina
            // 
            this.lblSkupina.AutoSize = false;
            this.lblSkupina.GuidProText = "frmPartner.lblSkupina";
            this.lblSkupina.Location = new System.Drawing.Point(21, 140);
            this.lblSkupina.Name = "lblSkupina";
            this.lblSkupina.Size = new System.Drawing.Size(54, 33);
            this.lblSkupina.TabIndex = 95;
            this.lblSkupina.Text = "Skupina\r\npartnerů";
            // 
            // grpTypOsoby
            // 
            this.grpTypOsoby.Controls.Add(this.rbPravnicka);
            this.grpTypOsoby.Controls.Add(this.rbFyzicka);
            this.grpTypOsoby.Location = new System.Drawing.Point(73, 106);
            this.grpTypOsoby.Name = "grpTypOsoby";
            this.grpTypOsoby.Size = new System.Drawing.Size(161, 32);
            this.grpTypOsoby.TabIndex = 6;
            this.grpTypOsoby.TabStop = false;
            // 
            // rbPravnicka
            // 
            this.rbPravnicka.AutoSize = true;
            this.rbPravnicka.Location = new System.Drawing.Point(73, 9);
            this.rbPravnicka.Name = "rbPravnicka";
            this.rbPravnicka.Size = new System.Drawing.Size(73, 17);
            this.rbPravnicka.CYVETOChecked = true;
            this.rbPravnicka.TabIndex = 1;
            this.rbPravnicka.Text = "Právnická";
            this.rbPravnicka.UseVisualStyleBackColor = true;
            this.rbPravnicka.CheckedChanged += new System.EventHandler(this.typOsoby_CheckedChanged);
            // 
            // rbFyzicka
            // 
            this.rbFyzicka.AutoSize = true;
            this.rbFyzicka.Location = new System.Drawing.Point(6, 9);
            this.rbFyzicka.Name = "rbFyzicka";
            this.rbFyzicka.Size = new System.Drawing.Size(61, 17);
            this.rbFyzicka.TabIndex = 0;
            this.rbFyzicka.TabStop = true;
            this.rbFyzicka.Text = "Fyzická";
            this.rbFyzicka.UseVisualStyleBackColor = true;
            this.rbFyzicka.CheckedChanged += new System.EventHandler(this.typOsoby_CheckedChanged);
            // 
            // lblDIC
            // 
            this.lblDIC.GuidProText = "frmPartnerJednorazovy.lblDIC";
            this.lblDIC.Location = new System.Drawing.Point(254, 20);
            this.lblDIC.Name = "lblDIC";
            this.lblDIC.Size = new System.Drawing.Size(28, 13);
            this.lblDIC.TabIndex = 91;
            this.lblDIC.Text = "DIČ:";
            // 
            // lblICO
            // 
            this.lblICO.GuidProText = "frmPartnerJednorazovy.lblICO";
            this.lblICO.Location = new System.Drawing.Point(167, 20);
            this.lblICO.Name = "lblICO";
            this.lblICO.Size = new System.Drawing.Size(20, 13);
            this.lblICO.TabIndex = 90;
            this.lblICO.Text = "IČ:";
            // 
            // txtNazev3
            // 
            this.txtNazev3.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtNazev3.Location = new System.Drawing.Point(73, 86);
            this.txtNazev3.MaxLength = 75;
            this.txtNazev3.Name = "txtNazev3";
            this.txtNazev3.NenastavovatNahodnouHodnotu = false;
            this.txtNazev3.ObjektVyplneneHodnoty = null;
            this.txtNazev3.Size = new System.Drawing.Size(343, 20);
            this.txtNazev3.CYVETOWinFormHost = null;
            this.txtNazev3.TabIndex = 5;
            // 
            // txtNazev2
            // 
            this.txtNazev2.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtNazev2.Location = new System.Drawing.Point(73, 63);
            this.txtNazev2.MaxLength = 75;
            this.txtNazev2.Name = "txtNazev2";
            this.txtNazev2.NenastavovatNahodnouHodnotu = false;
            this.txtNazev2.ObjektVyplneneHodnoty = null;
            this.txtNazev2.Size = new System.Drawing.Size(343, 20);
            this.txtNazev2.CYVETOWinFormHost = null;
            this.txtNazev2.TabIndex = 4;
            // 
            // txtNazev
            // 
            this.txtNazev.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtNazev.Location = new System.Drawing.Point(73, 40);
            this.txtNazev.MaxLength = 75;
            this.txtNazev.Name = "txtNazev";
            this.txtNazev.NenastavovatNahodnouHodnotu = false;
            this.txtNazev.ObjektVyplneneHodnoty = null;
            this.txtNazev.Povinne = true;
            this.txtNazev.Size = new System.Drawing.Size(343, 20);
            this.txtNazev.CYVETOWinFormHost = null;
            this.txtNazev.TabIndex = 3;
            // 
            // txtDIC
            // 
            this.txtDIC.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtDIC.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.KladnaAZaporna;
            this.txtDIC.Location = new System.Drawing.Point(284, 16);
            this.txtDIC.MaxLength = 15;
            this.txtDIC.Name = "txtDIC";
            this.txtDIC.NenastavovatNahodnouHodnotu = false;
            this.txtDIC.ObjektVyplneneHodnoty = null;
            this.txtDIC.OddelovacTisicu = " ";
            this.txtDIC.Size = new System.Drawing.Size(132, 20);
            this.txtDIC.CYVETOWinFormHost = null;
            this.txtDIC.TabIndex = 2;
            // 
            // txtICO
            // 
            this.txtICO.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtICO.Location = new System.Drawing.Point(187, 16);
            this.txtICO.MaxLength = 8;
            this.txtICO.Name = "txtICO";
            this.txtICO.NenastavovatNahodnouHodnotu = false;
            this.txtICO.ObjektVyplneneHodnoty = null;
            this.txtICO.Size = new System.Drawing.Size(64, 20);
            this.txtICO.CYVETOWinFormHost = null;
            this.txtICO.TabIndex = 1;
            this.txtICO.TextChanged += new System.EventHandler(this.txtICO_TextChanged);
            // 
            // lblNazev3
            // 
            this.lblNazev3.GuidProText = "frmPartnerJednorazovy.lblNazev3";
            this.lblNazev3.Location = new System.Drawing.Point(23, 86);
            this.lblNazev3.Name = "lblNazev3";
            this.lblNazev3.Size = new System.Drawing.Size(50, 13);
            this.lblNazev3.TabIndex = 89;
            this.lblNazev3.Text = "Název 3:";
            // 
            // txtKodPartnera
            // 
            this.txtKodPartnera.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtKodPartnera.Location = new System.Drawing.Point(73, 16);
            this.txtKodPartnera.MaxLength = 5;
            this.txtKodPartnera.Name = "txtKodPartnera";
            this.txtKodPartnera.NenastavovatNahodnouHodnotu = false;
            this.txtKodPartnera.ObjektVyplneneHodnoty = null;
            this.txtKodPartnera.Povinne = true;
            this.txtKodPartnera.Size = new System.Drawing.Size(67, 20);
            this.txtKodPartnera.CYVETOWinFormHost = null;
            this.txtKodPartnera.TabIndex = 0;
            this.txtKodPartnera.TextChanged += new System.EventHandler(this.text_TextChanged);
            // 
            // lblNazev2
            // 
            this.lblNazev2.GuidProText = "frmPartnerJednorazovy.lblNazev2";
            this.lblNazev2.Location = new System.Drawing.Point(24, 63);
            this.lblNazev2.Name = "lblNazev2";
            this.lblNazev2.Size = new System.Drawing.Size(50, 13);
            this.lblNazev2.TabIndex = 89;
            this.lblNazev2.Text = "Název 2:";
            // 
            // lblTypOsoby
            // 
            this.lblTypOsoby.GuidProText = "frmPartnerJednorazovy.lblTypOsoby";
            this.lblTypOsoby.Location = new System.Drawing.Point(15, 116);
            this.lblTypOsoby.Name = "lblTypOsoby";
            this.lblTypOsoby.Size = new System.Drawing.Size(59, 13);
            this.lblTypOsoby.TabIndex = 89;
            this.lblTypOsoby.Text = "Typ osoby:";
            // 
            // lblNazev
            // 
            this.lblNazev.GuidProText = "frmPartnerJednorazovy.lblNazev";
            this.lblNazev.Location = new System.Drawing.Point(33, 44);
            this.lblNazev.Name = "lblNazev";
            this.lblNazev.Size = new System.Drawing.Size(41, 13);
            this.lblNazev.TabIndex = 89;
            this.lblNazev.Text = "Název:";
            // 
            // lblkodPartnera
            // 
            this.lblkodPartnera.AutoSize = false;
            this.lblkodPartnera.GuidProText = "frmPartnerJednorazovy.lblkodPartnera";
            this.lblkodPartnera.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblkodPartnera.Location = new System.Drawing.Point(1, 20);
            this.lblkodPartnera.Name = "lblkodPartnera";
            this.lblkodPartnera.Size = new System.Drawing.Size(72, 13);
            this.lblkodPartnera.TabIndex = 88;
            this.lblkodPartnera.Text = "Kód partnera:";
            this.lblkodPartnera.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpAdresa
            // 
            this.grpAdresa.Controls.Add(this.avAdresy);
            this.grpAdresa.Location = new System.Drawing.Point(4, 185);
            this.grpAdresa.Name = "grpAdresa";
            this.grpAdresa.Size = new System.Drawing.Size(440, 138);
            this.grpAdresa.TabIndex = 1;
            this.grpAdresa.TabStop = false;
            this.grpAdresa.Text = "Adresa";
            // 
            // avAdresy
            // 
            this.avAdresy.DalsiWhere = null;
            this.avAdresy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avAdresy.GuidProShozeniFrmWorking = null;
            this.avAdresy.HromadneNenastavovatNePovinneVSetReadOnly = true;
            this.avAdresy.ItemType = CYVETO.XAMLControls.Agendy.MenuItemType.Normalni;
            this.avAdresy.KontrolovatSoubeh = false;
            this.avAdresy.Location = new System.Drawing.Point(3, 16);
            this.avAdresy.MenuAgendy = null;
            this.avAdresy.ModAddParams = false;
            this.avAdresy.MultiView = false;
            this.avAdresy.NadpisNadForm = null;
            this.avAdresy.Name = "avAdresy";
            this.avAdresy.PictureBoxProNevyplneny = null;
            this.avAdresy.RefreshObject = null;
            this.avAdresy.SelectionLength = 0;
            this.avAdresy.Size = new System.Drawing.Size(434, 119);
            this.avAdresy.CYVETODialogResult = CYVETO.Prizpusobeni.CYVETODialogResult.InitialValue;
            this.avAdresy.CYVETOWinFormHost = null;
            this.avAdresy.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.avAdresy.TabIndex = 0;
            this.avAdresy.Thisform = null;
            this.avAdresy.TopMost = false;
            this.avAdresy.UID_fieldName = null;
            this.avAdresy.VsechnyVyrazy = false;
            this.avAdresy.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.avAdresy.ZobrazCasNacteniCiselnikuVReadLookups = false;
            // 
            // grpBanka
            // 
            this.grpBanka.Controls.Add(this.lblSidloPobocky);
            this.grpBanka.Controls.Add(this.avTextBox1);
            this.grpBanka.Controls.Add(this.ciselnikBanka);
            this.grpBanka.Controls.Add(this.avLabel1);
            this.grpBanka.Location = new System.Drawing.Point(4, 327);
            this.grpBanka.Name = "grpBanka";
            this.grpBanka.Size = new System.Drawing.Size(440, 72);
            this.grpBanka.TabIndex = 2;
            this.grpBanka.TabStop = false;
            this.grpBanka.Text = "Banka";
            // 
            // lblSidloPobocky
            // 
            this.lblSidloPobocky.GuidProText = "frmUtctyOrg.KodBanky";
            this.lblSidloPobocky.Location = new System.Drawing.Point(1, 49);
            this.lblSidloPobocky.Name = "lblSidloPobocky";
            this.lblSidloPobocky.Size = new System.Drawing.Size(122, 13);
            this.lblSidloPobocky.TabIndex = 94;
            this.lblSidloPobocky.Text = "Pobočka banky - město:";
            this.lblSidloPobocky.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // avTextBox1
            // 
            this.avTextBox1.Enabled = false;
            this.avTextBox1.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.avTextBox1.Location = new System.Drawing.Point(127, 46);
            this.avTextBox1.Name = "avTextBox1";
            this.avTextBox1.NenastavovatNahodnouHodnotu = false;
            this.avTextBox1.ObjektVyplneneHodnoty = null;
            this.avTextBox1.Size = new System.Drawing.Size(289, 20);
            this.avTextBox1.CYVETOWinFormHost = null;
            this.avTextBox1.TabIndex = 2;
            // 
            // ciselnikBanka
            // 
            this.ciselnikBanka.DalsiWhere = null;
            this.ciselnikBanka.Display = "";
            this.ciselnikBanka.DisplayWidth = 260;
            this.ciselnikBanka.FillText = true;
            this.ciselnikBanka.JsemVeFiltru = false;
            this.ciselnikBanka.Key = null;
            this.ciselnikBanka.Location = new System.Drawing.Point(70, 22);
            this.ciselnikBanka.MaxLength = 32767;
            this.ciselnikBanka.MenuAgendy = null;
            this.ciselnikBanka.ModAddParams = false;
            this.ciselnikBanka.MultiCiselnikVSestave = null;
            this.ciselnikBanka.Name = "ciselnikBanka";
            this.ciselnikBanka.NenastavovatNahodnouHodnotu = false;
            this.ciselnikBanka.ObjektVyplneneHodnoty = null;
            this.ciselnikBanka.ParametryProAgendu = null;
            this.ciselnikBanka.PictureBoxProNevyplneny = null;
            this.ciselnikBanka.PolozkaContextMenu = null;
            this.ciselnikBanka.SelectionLength = 0;
            this.ciselnikBanka.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.ciselnikBanka.Size = new System.Drawing.Size(346, 20);
            this.ciselnikBanka.CYVETOWinFormHost = null;
            this.ciselnikBanka.TabIndex = 0;
            this.ciselnikBanka.VsechnyVyrazy = false;
            this.ciselnikBanka.Where = null;
            this.ciselnikBanka.WHEre = null;
            this.ciselnikBanka.AfterKeyChangeEvent += new KeyChangeEventHandler(ciselnikBanka_AfterKeyChangeEvent);
            // 
            // avLabel1
            // 
            this.avLabel1.GuidProText = "frmUtctyOrg.KodBanky";
            this.avLabel1.Location = new System.Drawing.Point(1, 29);
            this.avLabel1.Name = "avLabel1";
            this.avLabel1.Size = new System.Drawing.Size(41, 13);
            this.avLabel1.TabIndex = 92;
            this.avLabel1.Text = "Banka:";
            this.avLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpBankUcet
            // 
            this.grpBankUcet.Controls.Add(this.txtUcet);
            this.grpBankUcet.Controls.Add(this.lblUcet);
            this.grpBankUcet.Controls.Add(this.avLabel5);
            this.grpBankUcet.Controls.Add(this.cisMena);
            this.grpBankUcet.Controls.Add(this.txtSpecS);
            this.grpBankUcet.Controls.Add(this.avLabel3);
            this.grpBankUcet.Location = new System.Drawing.Point(4, 402);
            this.grpBankUcet.Name = "grpBankUcet";
            this.grpBankUcet.Size = new System.Drawing.Size(440, 86);
            this.grpBankUcet.TabIndex = 3;
            this.grpBankUcet.TabStop = false;
            this.grpBankUcet.Text = "Bankovní účet";
            // 
            // txtUcet
            // 
            this.txtUcet.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtUcet.Location = new System.Drawing.Point(161, 12);
            this.txtUcet.Name = "txtUcet";
            this.txtUcet.NenastavovatNahodnouHodnotu = false;
            this.txtUcet.ObjektVyplneneHodnoty = null;
            this.txtUcet.Size = new System.Drawing.Size(255, 20);
            this.txtUcet.CYVETOWinFormHost = null;
            this.txtUcet.TabIndex = 0;
            this.txtUcet.TextChanged += new System.EventHandler(this.txtUcet_TextChanged);
            // 
            // lblUcet
            // 
            this.lblUcet.AutoSize = false;
            this.lblUcet.GuidProText = "frmUtctyOrg.Ucet";
            this.lblUcet.Location = new System.Drawing.Point(67, 14);
            this.lblUcet.Name = "lblUcet";
            this.lblUcet.Size = new System.Drawing.Size(94, 13);
            this.lblUcet.TabIndex = 88;
            this.lblUcet.Text = "Účet:";
            this.lblUcet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // avLabel5
            // 
            this.avLabel5.AutoSize = false;
            this.avLabel5.GuidProText = "frmUtctyOrg.KodBanky";
            this.avLabel5.Location = new System.Drawing.Point(124, 60);
            this.avLabel5.Name = "avLabel5";
            this.avLabel5.Size = new System.Drawing.Size(37, 13);
            this.avLabel5.TabIndex = 92;
            this.avLabel5.Text = "Měna:";
            this.avLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cisMena
            // 
            this.cisMena.DalsiWhere = null;
            this.cisMena.Display = "";
            this.cisMena.FillText = true;
            this.cisMena.FiltrMen = null;
            this.cisMena.JsemVeFiltru = false;
            this.cisMena.Key = null;
            this.cisMena.Location = new System.Drawing.Point(161, 60);
            this.cisMena.MaxLength = 32767;
            this.cisMena.MenuAgendy = null;
            this.cisMena.ModAddParams = false;
            this.cisMena.MultiCiselnikVSestave = null;
            this.cisMena.Name = "cisMena";
            this.cisMena.NenastavovatNahodnouHodnotu = false;
            this.cisMena.ObjektVyplneneHodnoty = null;
            this.cisMena.ParametryProAgendu = null;
            this.cisMena.PictureBoxProNevyplneny = null;
            this.cisMena.PolozkaContextMenu = null;
            this.cisMena.PopisekVisible = false;
            this.cisMena.SelectionLength = 0;
            this.cisMena.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisMena.Size = new System.Drawing.Size(64, 24);
            this.cisMena.CYVETOWinFormHost = null;
            this.cisMena.TabIndex = 2;
            this.cisMena.VsechnyVyrazy = false;
            this.cisMena.Where = null;
            this.cisMena.WHEre = null;
            this.cisMena.AfterKeyChangeEvent += new KeyChangeEventHandler(cisMena_AfterKeyChangeEvent);
            // 
            // txtSpecS
            // 
            this.txtSpecS.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtSpecS.Location = new System.Drawing.Point(161, 36);
            this.txtSpecS.Name = "txtSpecS";
            this.txtSpecS.NenastavovatNahodnouHodnotu = false;
            this.txtSpecS.ObjektVyplneneHodnoty = null;
            this.txtSpecS.Size = new System.Drawing.Size(255, 20);
            this.txtSpecS.CYVETOWinFormHost = null;
            this.txtSpecS.TabIndex = 1;
            // 
            // avLabel3
            // 
            this.avLabel3.AutoSize = false;
            this.avLabel3.GuidProText = "frmUtctyOrg.SpecSymbol";
            this.avLabel3.Location = new System.Drawing.Point(67, 36);
            this.avLabel3.Name = "avLabel3";
            this.avLabel3.Size = new System.Drawing.Size(94, 13);
            this.avLabel3.TabIndex = 91;
            this.avLabel3.Text = "Specifický symbol:";
            this.avLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmPartnerJednorazovy
            // 
            this.NadpisNadForm = "Partneři";
            this.Name = "frmPartnerJednorazovy";
            this.Size = new System.Drawing.Size(453, 535);
            this.ClosingForm += new System.ComponentModel.CancelEventHandler(this.frm_ClosingForm);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            grpPartner.ResumeLayout(false);
            grpPartner.PerformLayout();
            this.grpTypOsoby.ResumeLayout(false);
            this.grpTypOsoby.PerformLayout();
            this.grpAdresa.ResumeLayout(false);
            this.grpBanka.ResumeLayout(false);
            this.grpBanka.PerformLayout();
            this.grpBankUcet.ResumeLayout(false);
            this.grpBankUcet.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Události a metody

        /// <summary>
        /// Typing an account makes the bank, currency and account mandatory and highlighted.
        /// Clearing it drops all three requirements and also clears the chosen bank, so an empty
        /// account never leaves a bank selected.
        /// </summary>
        private void txtUcet_TextChanged(object sender, EventArgs e)
        {
            if (txtUcet.Text != null && txtUcet.Text.Length > 0)
            {
                ciselnikBanka.Povinne = true;
                cisMena.Povinne = true;
                txtUcet.Povinne = true;
                ZvyrazniPovinne(ciselnikBanka, true);
                ZvyrazniPovinne(cisMena, true);
                ZvyrazniPovinne(txtUcet, true);
            }
            else
            {
                ciselnikBanka.Povinne = false;
                cisMena.Povinne = false;
                txtUcet.Povinne = false;
                ZvyrazniPovinne(ciselnikBanka, false);
                ZvyrazniPovinne(cisMena, false);
                ZvyrazniPovinne(txtUcet, false);

                ciselnikBanka.Key = null;
            }
        }

        /// <summary>
        /// Metoda zavře formulář
        /// </summary>
        private void btnZrus_Click(object sender, EventArgs e)
        {
            // Closes without saving; the closing handler still releases the working objects.
            Thisform.Close();
        }

        /// <summary>
        /// Metoda uloží a zavře formulář
        /// </summary>
        private void btnUloz_Click(object sender, EventArgs e)
        {
                // Closes only when the save returns true. When the user accepts an existing
                // partner, saveForm closes the form itself and returns false, so Close is not
                // called a second time here.
                if (saveForm()) Thisform.Close();
        }

        /// <summary>
        /// Saves, then turns the form into a blank ADD form for the next partner. nacitam stays
        /// true until the finally block, so clearing the group picker does not re-enable or clear
        /// the IČ box through its handler.
        /// </summary>
        private void btnUlozAPridej_Click(object sender, EventArgs e)
        {
            try
            {
                nacitam = true;

                    if (saveForm())
                    {
                        // Set just before the test below, so that block always runs after a
                        // successful save.
                        operaceZaznam = "ADD";

                        // New empty objects, so the next save creates records instead of updating
                        // the ones just saved.
                        _cPartner = new cPartner(Session.Current.ID);
                        _cPobocka = new cPobocka(Session.Current.ID);
                        _cAdresa = new cAdresa(Session.Current.ID);
                        _cBankovniUcty = new cBankovniUcet(Session.Current.ID);

                        avAdresy.FillEmptyAdress(true);
                        NadpisNadForm = "Partneři - zadání nového partnera";

                        txtKodPartnera.Enabled = true;
                        txtKodPartnera.Text = null;
                        txtICO.Text = null;

                        txtNazev.Text = null;
                        txtNazev2.Text = null;
                        txtNazev3.Text = null;
                        ciselnikACSkupinaPartneru.Key = null;
                        rbPravnicka.CYVETOChecked = true;

                        if (operaceZaznam == "ADD")
                        {
                            //Nakonfiguruju kod partnera a navrhnu kod
                            ZjistiCisloPartnera();

                            txtKodPartnera.Text = sCisloPartnera;

                            //Nastavím masku na DIČ  
                            txtDIC.Mask = "&&##########";
                            // The mask and its bit pattern both have 12 positions here, and the
                            // box again starts with the prefix "CZ".
                            txtDIC.MaskBit = "111111110000";
                            txtDIC.Text = "CZ";

                            cisMena.Display = domaciMena;

                            txtKodPartnera.CYVETOFocus();

                            // The cached bank values are cleared, so SpecifickySymbol no longer
                            // reports the previous partner's symbol.
                            ucet = null;
                            specSymbol = null;
                            kodBanka = null;

                            ciselnikBanka.Key = null;
                            txtUcet.Text = null;
                            txtSpecS.Text = null;
                        }
                        // Re-applies the mandatory highlighting across the whole form after all
                        // fields were cleared.
                        ZvyrazniPovinne(this, true);
                    }

            }
            finally
            {
                // Reset in finally, so an exception in saveForm or in the reset cannot leave the
                // form in the loading state.
                nacitam = false;
            }
        }

        /// <summary>
        /// Drops only the working objects. The results in __cPartner and __cPobocka stay readable
        /// through Partner and Pobocka after the form closes.
        /// </summary>
        private void frm_ClosingForm(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _cPartner = null;
            _cPobocka = null;
            _cAdresa = null;
            _cBankovniUcty = null;
        }

        /// <summary>
        /// Metoda pro zjištění čísla partnera
        /// </summary>
        public void ZjistiCisloPartnera()
        {

            // Asks the cOPPartnerMaxKod query, with the one-time flag set, for a code to propose.
            // With no row, 90001 is used. Otherwise the returned kod is converted, 0 becomes 1,
            // and the number is left-padded with zeros to five digits: 90007 gives "90007" and 0
            // gives "00001".
            Hashtable parametry = new Hashtable();

            sCisloPartnera = "";

            parametry.Add("jednorazovy", 1);

            existKodMaxKod = cBaseDataCommunication.VratTabulkuZSQL("cOPPartnerMaxKod", Session.Current.ID, null, parametry);
            if (existKodMaxKod.Rows.Count == 0)
                sCisloPartnera = "90001";
            else
            {
                int iKod = Convert.ToInt32(existKodMaxKod.Rows[0]["kod"]);
                if (iKod == 0) iKod++;
                sCisloPartnera = Convert.ToString(iKod).PadLeft(5, '0');
            }
        }

        /// <summary>
        /// Metoda otevře existující partnerskou adresu - pobočku.
        /// </summary>
        public void Nacti(string uid, DataRow dr)
        {
            // Loads an existing branch by its id, then its partner through CPartner_id, then fills
            // the boxes. nacitam stays true until the end so the group handler ignores the loaded
            // group.
            nacitam = true;

            // The UID and the branch id both come from the same uid argument.
            UID = uid;
            cPobocka_id = uid;

            // The code of an existing partner cannot be changed.
            txtKodPartnera.Enabled = false;

            Hashtable parametry = new Hashtable();

            _cPobocka = (cPobocka)_cPobocka.ClientLoad(uid);

            _cPartner = (cPartner)_cPartner.ClientLoad(_cPobocka.CPartner_id.ToString());

            txtKodPartnera.Text = _cPartner.KodPartnera.ToString();
            txtICO.Text = _cPartner.Ico.ToString();

            // A stored DIČ without the "CZ" prefix gets it added for display, so "12345678"
            // becomes "CZ12345678". An empty DIČ ends up shown as the bare prefix "CZ".
            if ((_cPartner.Dic.ToString() != null) && (_cPartner.Dic.ToString().Length > 0))
            {
                if (!_cPartner.Dic.ToString().Substring(0, 2).Equals("CZ"))
                    txtDIC.Text = "CZ" + _cPartner.Dic.ToString().Trim();
                else
                    txtDIC.Text = _cPartner.Dic.ToString();
            }
            else
                txtDIC.Text = _cPartner.Dic.ToString();
            if (txtDIC == null || txtDIC.Text == "") txtDIC.Text = "CZ";

            txtNazev.Text = _cPartner.Nazev.ToString();
            // The partner group is looked up per partner and per current accounting year.
            ciselnikACSkupinaPartneru.Key = cPartnerSingl_Proxy.VratACSkupinuPartnera(Session.Current.ID, _cPartner.ID, Session.Current.CUcetniRok_id).ToString();
            if (_cPartner.TypOsoby.ToString().Equals("P"))
                rbPravnicka.CYVETOChecked = true;
            else
                rbFyzicka.CYVETOChecked = true;
            typOsoby_CheckedChanged(null, null);



            platnostOd = _cPobocka.PlatnostOd;
            platnostDo = _cPobocka.PlatnostDo;
            txtNazev2.Text = _cPobocka.Nazev2.ToString();
            txtNazev3.Text = _cPobocka.Nazev3.ToString();


            if (operaceZaznam.Equals("ADD"))
                avAdresy.NactiAdresy("cPobocka", _cPobocka.ID, true);
            else
                avAdresy.NactiAdresy("cPobocka", _cPobocka.ID, false);

            // Only the first bank account row returned for the branch is loaded. Without one, the
            // empty object from the constructor remains, and its values fill the bank boxes.
            parametry.Add("idObjektu", _cPobocka.ID);
            DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("cBankovniUcetAgenda", Session.Current.ID, null, parametry);
            if (dt.Rows.Count > 0)
                _cBankovniUcty = (cBankovniUcet)_cBankovniUcty.ClientLoad(dt.Rows[0]["id"].ToString());

            ciselnikBanka.Key= _cBankovniUcty.CBanka_id.ToString();
            txtUcet.Text = _cBankovniUcty.Ucet.ToString();
            txtSpecS.Text = _cBankovniUcty.SpecSymbol.ToString();
            cisMena.Key = _cBankovniUcty.CMena_id.ToString();

            // Snapshot of the loaded account values. specSymbol is what SpecifickySymbol reports
            // until the next save.
            ucet = _cBankovniUcty.Ucet.ToString();
            specSymbol = _cBankovniUcty.SpecSymbol.ToString();
            kodBanka = _cBankovniUcty.CBanka_id.ToString();

            nacitam = false;
        }

        /// <summary>
        /// Metoda uloží pobočku
        /// </summary>
        private bool saveForm()
        {

            // Runs the checks in order and stops at the first failure: the inherited
            // required-field check, partner code, bank account, IČ, then duplicates. Only after
            // that are the working objects filled and saved in one call. Returns true only when
            // the save succeeded and its result was reloaded.
            if (CheckControl())
            {
                // A natural person (Fyzická) never keeps an IČ or DIČ. Both boxes are emptied
                // before the later checks, so the duplicate search sees no IČ.
                if (rbFyzicka.CYVETOChecked)
                {
                    txtICO.Text = null;
                    txtDIC.Text = null;
                }
                if (checkPartnerKod())
                {
                    if (!checkBankovniUcet()) return false;
                    if (!checkIC()) return false;
                    // "OK" continues and "NO" aborts. "OLD" means the user accepted an existing
                    // partner, which checkPartnerExists already loaded into the result fields, so
                    // the form closes without saving anything.
                    string checkPartner = checkPartnerExists();
                    switch (checkPartner)
                    {
                        case "OK": break;
                        case "NO": return false;
                        case "OLD": Thisform.Close();
                            return false;
                    }

                    string idPartnera = "";

                    // Uložení partnera
                    _cPartner.KodPartnera = txtKodPartnera.Text;
                    // Every partner saved here carries the one-time flag "A".
                    _cPartner.Jednorazovy = "A";
                    _cPartner.Ico = txtICO.Text;

                    // A DIČ that is only the prefix "CZ", in any letter case and with surrounding
                    // spaces, counts as empty and is stored as null.
                    if (txtDIC.Text.ToString().Trim().ToUpper() == "CZ") txtDIC.Text = null;

                    _cPartner.Dic = txtDIC.Text;
                    _cPartner.Nazev = txtNazev.Text;

                    //nastavím typ osoby
                    _cPartner.TypOsoby = rbPravnicka.CYVETOChecked ? "P" : "F";

                    // The single branch is the head office. Its code is the partner code plus
                    // "-01", so "90005" gives "90005-01". Its note and validity dates are written
                    // as null on every save.
                    _cPobocka.KodPobocky = txtKodPartnera.Text + "-01";
                    _cPobocka.TypPobocky = "Sídlo";
                    _cPobocka.Poznamka = (string)null;
                    _cPobocka.PlatnostOd = (string)null;
                    _cPobocka.PlatnostDo = (string)null;
                    _cPobocka.Nazev2 = txtNazev2.Text;
                    _cPobocka.Nazev3 = txtNazev3.Text;

                    // In ADD mode, the address control's id is cleared and the control is given a
                    // new cAdresa before its Adresa is read below.
                    if (operaceZaznam.Equals("ADD"))
                    {
                        avAdresy.cAdresa_id = null;
                        avAdresy.Adresa = new cAdresa(Session.Current.ID);
                    }

                    _cAdresa = (cAdresa)avAdresy.Adresa;

                    _cBankovniUcty.CBanka_id = ciselnikBanka.Key;
                    _cBankovniUcty.Ucet = txtUcet.Text;
                    _cBankovniUcty.SpecSymbol = txtSpecS.Text;
                    _cBankovniUcty.Poznamka = (string)null;
                    
                    // The account is always marked as the main account.
                    _cBankovniUcty.HlavniUcet = true;
                    
                    _cBankovniUcty.CMena_id = cisMena.Key;


                    _cBankovniUcty.PlatnostOd = (string)null;
                    _cBankovniUcty.PlatnostDo = (string)null;

                    specSymbol = txtSpecS.Text;

                    try
                    {
                        // Partner, branch, address, account, group key and accounting year go
                        // through one proxy call. The returned id is treated as a branch id: the
                        // branch is loaded by it, and the partner through the branch's
                        // CPartner_id. These two become the Partner and Pobocka results.
                        idPartnera = cPobockaSingl_Proxy.SavePartnerJednorazovy(_cPartner, _cPobocka, _cAdresa,
                            _cBankovniUcty, ciselnikACSkupinaPartneru.Key, Session.Current.CUcetniRok_id);
                        __cPobocka = new cPobocka(Session.Current.ID);
                        __cPartner = new cPartner(Session.Current.ID);
                        __cPobocka = (cPobocka)__cPobocka.ClientLoad(idPartnera);
                        __cPartner = (cPartner)__cPartner.ClientLoad(__cPobocka.CPartner_id.ToString());
                    }
                    catch (Exception ex)
                    {
                        // Any failure is reported to the user, and the save returns false, leaving
                        // the form open.
                        CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, agenda);

                        // When the error text says the partner code already exists, a fresh code
                        // is proposed so that the next attempt can succeed.
                        if (ex.Message.IndexOf("Zadaný kód partnera již existuje") > -1)
                            noveCisloPartnera();

                        return false;
                    }

                    return true;
                }
                return false;
            }
            return false;
        }



        

        //metoda pro kontrolu zadaného kodu partnera
        private void keyFilter(object sender, KeyPressEventArgs e)
        {
            // Lets through character codes 47 to 57, which include the digits 0 to 9 (48 to 57).
            // It also lets through the listed control keys, Backspace (8), Enter (13) and Escape
            // (27). Every other key is marked handled and never reaches the box. Pasted text is
            // not filtered here; for the code box, text_TextChanged strips non-digits afterwards.
            if (e.KeyChar >= 47 && e.KeyChar < 58)
                return;
            //aby šlo používat ctrl
            if (e.KeyChar == 22 || e.KeyChar == 3 || e.KeyChar == 24 || e.KeyChar == 1) // Ctrl+v || ctrl+c || ctrl+x || ctrl+a
                return;
            if (e.KeyChar == 8)
                return;
            if (e.KeyChar == 13)
                return;
            if (e.KeyChar == 27)
                return;

            e.Handled = true;
        }

        /// <summary>
        /// The highlight on the IČ and code boxes is reset first, so only a box that fails now
        /// stays marked.
        /// </summary>
        private bool checkPartnerKod()
        {
            txtICO.Zvyraznit = false;
            txtKodPartnera.Zvyraznit = false;
            if (txtKodPartnera.Text != null)
            {
                // Together with the box's MaxLength of 5, this demands exactly five characters.
                if (txtKodPartnera.Text.Length < 5)
                {
                    AvMessageBox.Show("Kód partnera musí být pětimístný ", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ActiveControl = txtKodPartnera;
                    txtKodPartnera.CYVETOFocus();
                    txtKodPartnera.Zvyraznit = true;
                    return false;
                }
            }

            // The code is read as a number and must be at least 90001, so "12345" is refused and
            // "90001" passes. A null text converts to 0 and is refused here too.
            if (Convert.ToDouble(txtKodPartnera.Text) < 90001)
            {
                AvMessageBox.Show("Kód jednorázového partnera musí být vyšší než 90000 ", "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ActiveControl = txtKodPartnera;
                txtKodPartnera.CYVETOFocus();
                txtKodPartnera.Zvyraznit = true;
                return false;
            }
            else return true;
        }


        /// <summary>
        /// Metoda pro pouze numericke kody u Pernamentek
        /// </summary>
        private void text_TextChanged(object sender, EventArgs e)
        {
            // Rebuilds the text, keeping only the characters 0 to 9, so "90a0-1" becomes "9001",
            // then moves the caret to the end. Assigning a changed Text raises TextChanged again,
            // but that second pass removes nothing, so the recursion stops there.
            // txtICO_TextChanged also calls this for the IČ box.
            string numbers = "0123456789";
            string textbox = "";
            string value = ((TextBox)sender).Text;

            for (int i = 0; i < value.Length; i++)
            {
                if (numbers.IndexOf(value.Substring(i, 1)) != -1)
                    textbox = textbox + value.Substring(i, 1);
            }
            ((TextBox)sender).Text = textbox;
            ((TextBox)sender).SelectionStart = ((TextBox)sender).Text.Length;
        }


        #region IDetailForm Members

        /// <summary>
        /// Udává operaci.(add, edit...)
        /// </summary>
        public string OperaceZaznam
        {
            get
            {
                return operaceZaznam;
            }
            set
            {
                // Setting this changes how Nacti and the change handlers behave; only "ADD" and
                // "EDIT" are tested.
                operaceZaznam = value;
            }
        }

        #endregion

        #region Login


        /// <summary>
        /// Assigns a right key to each partner text box, then calls the inherited CheckSecurity
        /// after all keys are in place.
        /// </summary>
        private void inicializujPrava()
        {
            txtNazev.GuidProPravo = "OPagendaPartner_nazev";
            txtNazev2.GuidProPravo = "OPagendaPartner_nazev2";
            txtNazev3.GuidProPravo = "OPagendaPartner_nazev3";
            txtDIC.GuidProPravo = "OPagendaPartner_dic";
            txtICO.GuidProPravo = "OPagendaPartner_ico";
            txtKodPartnera.GuidProPravo = "OPagendaPartner_cPartner_id";

            CheckSecurity();

        }
        #endregion

        #region Validace

        #region Kontrola vstupů

        #region txtICO_Leave

        /// <summary>
        /// Metoda kontroluje vyplněné IČ a jeho existenci u jiného partnera.
        /// </summary>
        private void txtICO_Leave(object sender, EventArgs e)
        {
            //Aby jsem nenačítal informace při stisknutí tlačítka Storno, obsahuje zápis adresy...
            if (!ActiveControl.Name.Equals("btnUloz")
                && !ActiveControl.Name.Equals("btnUlozAPridej")
                && !ActiveControl.Name.Equals("btnZrus"))
            {
                // Checks the IČ with UserFunction.KontrolaICO and searches for another partner
                // with the same IČ, excluding the partner being edited once it has an id. Both
                // problems are reported together in one message.
                if (txtICO != null)
                {
                    if (txtICO.Text.Length > 0)
                    {
                        string text = null;
                        if (!UserFunction.KontrolaICO(txtICO.Text))
                            text = "Vyplněno neexistující IČ.";

                        string where = null;
                        if (_cPartner.ID != null)
                        {
                            where = "ico='" + escapeSql(txtICO.Text) + "' AND id != '" + _cPartner.ID.ToString() + "'";
                        }
                        else
                            where = "ico='" + escapeSql(txtICO.Text) + "'";

                        // The result overwrites the shared existKodMaxKod table.
                        existKodMaxKod = cBaseDataCommunication.VratTabulkuZSQL("cOPPartnerMaxKod", Session.Current.ID, where, null);

                        if (existKodMaxKod.Rows.Count > 0)
                        {
                            ActiveControl = txtICO;
                            txtICO.CYVETOFocus();
                            txtICO.Zvyraznit = true;
                            // Two newlines separate the checksum message from the duplicate
                            // message when both apply.
                            if (text != null) text += "\n\n";
                            text += "Zadané IČ partnera již existuje. (" + existKodMaxKod.Rows[0]["kodpartnera"].ToString() +
                                " " + existKodMaxKod.Rows[0]["nazev"].ToString() + ")";
                        }
                        else
                            txtICO.Zvyraznit = false;

                        if (text != null)
                            AvMessageBox.Show(text, "Chyba zadání", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
        }

        /// <summary>
        /// Proposes a new code after a save failed on a duplicate code, and returns focus to the
        /// code box.
        /// </summary>
        private void noveCisloPartnera()
        {
            ZjistiCisloPartnera();

            txtKodPartnera.Text = sCisloPartnera;
            txtKodPartnera.CYVETOFocus();
            ActiveControl = txtKodPartnera;
        }


        #endregion

        #region KontrolaDICLeave

        /// <summary>
        /// Metoda kontroluje vyplněnost pole DIČ.
        /// </summary>
        private void txtDIC_Leave(object sender, EventArgs e)
        {
            //Aby jsem nenačítal informace při stisknutí tlačítka Storno, obsahuje zápis adresy...
            if (ActiveControl.Name.Equals("btnZrus")) return;

            // A DIČ that is only the prefix "CZ" counts as empty and is not checked. Anything
            // longer must fill the mask; otherwise a warning is shown and focus returns to the
            // box.
            if (txtDIC.Text != null && !txtDIC.Text.Equals("CZ"))
            {
                if (!txtDIC.IsValid())
                {
                    AvMessageBox.Show("Neúplně vyplněné DIČ.", "Zadání DIČ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtDIC.CYVETOFocus();
                }
            }
        }

        #endregion


        #endregion

        #region Kontrola Plaatnosti

        /// <summary>
        /// Metoda kontroluje atribut platnost
        /// </summary>
        private bool setIsChangedPlatnost()
        {
                return false;
        }

        #endregion

        #region Typ Osoby

        private void typOsoby_CheckedChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region Validace - bankovního účtu

        /// <summary>
        /// Metoda kontroluje bankovní účet pomocí modulu 11
        /// </summary>
        /// <returns></returns>
        private bool checkBankovniUcet()
        {
            // An empty account passes; otherwise it needs at least two characters. With the
            // domestic currency, the domestic account check applies. With any other currency, the
            // text must be two letters followed by 22 digits (24 characters in all) before the
            // IBAN check runs, so text of any other shape fails without it. After a failure the
            // user may still choose to continue saving.
            if (txtUcet.Text != null)
            {
                if (txtUcet.Text.Length > 0)
                {
                    if (txtUcet.Text.Length < 2)
                    {
                        AvMessageBox.Show("Nesprávně zadaný bankovní účet.\n" +
                        "Bankovní účet musí mít délku minimálně dva znaky",
                        "Bankovní účet", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        ActiveControl = txtUcet;
                        txtUcet.CYVETOFocus();
                        txtUcet.Zvyraznit = true;
                        return false;
                    }

                    bool ucetOk = false;
                    // Compared on the displayed currency code, not on the picker key.
                    bool cmenaCZK = cisMena.Display.Equals(domaciMena);
                    bool maskaIban = false;

                    if (cmenaCZK)
                        ucetOk = UserFunction.KontrolaBankovniUcet(txtUcet.Text);
                    else
                    {
                        // Validace IBAN - 2 znaky, 22 číslic
                        maskaIban = System.Text.RegularExpressions.Regex.IsMatch(txtUcet.Text, "^[a-zA-Z]{2}[0-9]{22}$");
                    }

                    if (maskaIban)
                        ucetOk = UserFunction.KontrolaBankovniUcetIBAN(txtUcet.Text);

                    if (!ucetOk)
                    {
                        string hlaska = null;

                        if (!cmenaCZK)
                            hlaska = "Vložené číslo IBAN neodpovídá mezinárodnímu formátu.";
                        else
                            hlaska = "Vyplněný bankovní účet nemůže existovat nebo neodpovídá struktura účtu.";

                        // Yes continues the save despite the failed check. No returns focus to the
                        // account box and stops the save.
                        if (AvMessageBox.Show(hlaska + "\nMám pokračovat v ukládání ? ",
                                "Bankovní účet", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)
                                == DialogResult.No)
                        {
                            ActiveControl = txtUcet;
                            txtUcet.CYVETOFocus();
                            txtUcet.Zvyraznit = true;
                            return false;
                        }
                        else txtUcet.Zvyraznit = false;
                    }

                }
            }
            return true;

        }

        #endregion

        #region ciselnikBanka_AfterKeyChangeEvent
        /// <summary>
        /// Clearing the bank also clears the account, drops all three requirements and empties the
        /// disabled box beside it. Choosing a bank makes the bank, account and currency mandatory
        /// and fills that box from the chosen row's sidloBanky column.
        /// </summary>
        private void ciselnikBanka_AfterKeyChangeEvent(object sender, string newKey)
        {
            if (newKey == null)
            {
                txtUcet.Text = null;
                txtUcet.Povinne = false;
                cisMena.Povinne = false;
                ciselnikBanka.Povinne = false;
                ZvyrazniPovinne(txtUcet, false);
                ZvyrazniPovinne(cisMena, false);
                ZvyrazniPovinne(ciselnikBanka, false);

                avTextBox1.Text = "";
            }
            else
            {
                txtUcet.Povinne = true;
                cisMena.Povinne = true;
                ciselnikBanka.Povinne = true;
                ZvyrazniPovinne(txtUcet, true);
                ZvyrazniPovinne(cisMena, true);
                ZvyrazniPovinne(ciselnikBanka, true);

                avTextBox1.Text = ciselnikBanka.CurrentDataRow["sidloBanky"].ToString();
            }

        }
        #endregion

        #region cisMena_AfterKeyChangeEvent
        /// <summary>
        /// The label is reset first and switches to "Účet IBAN:" only for a chosen currency other
        /// than the domestic one. This matches the currency rule in checkBankovniUcet.
        /// </summary>
        private void cisMena_AfterKeyChangeEvent(object sender, string newKey)
        {
            lblUcet.Text = "Účet:";
            if (newKey != null)
            {
                if (!cisMena.Display.Equals(domaciMena))
                    lblUcet.Text = "Účet IBAN:";
            }
        }
        #endregion



        #region KontrolaICO
        /// <summary>
        /// Metoda kontroluje vložené číslo IČO
        /// </summary>
        /// <returns>booleanovská hodnota true or false</returns>
        private bool checkIC()
        {
            // A natural person skips the check, and an empty IČ passes. An IČ that fails
            // UserFunction.KontrolaICO asks whether to continue, and only a No answer fails the
            // save.
            bool jeIcoOk = true;
            if (rbFyzicka.CYVETOChecked)
                return jeIcoOk;

            if (txtICO.Text != null)
            {
                if (txtICO.Text.Length > 0)
                {
                    if (!UserFunction.KontrolaICO(txtICO.Text))
                    {
                        if (AvMessageBox.Show("Vyplněno neexistující IČ\n" +
                            "Mám pokračovat v ukládání ? ", "Chyba zadání", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)
                            == DialogResult.No)
                        {
                            ActiveControl = txtICO;
                            txtICO.CYVETOFocus();
                            txtICO.Zvyraznit = true;
                            return false;
                        }
                    }
                }
            }
            return jeIcoOk;
        }
        #endregion

        #region checkPartnerExists
        /// <summary>
        /// Metoda kontroluje zda v systému nexistuje duplicita u Partnera?..
        /// </summary>
        /// <returns></returns>
        private string checkPartnerExists()
        {
            // Searches for an existing partner by the filled identifiers. It returns "OK" for no
            // conflict, "NO" to stop the save, or "OLD" when the user accepted an existing
            // partner. The four flags are reset first because the helper queries only set them.
            string ret = "OK";
            bool ico = false;
            bool ucet = false;

            isSamePartner = false;
            isExistPartner = false;
            isExistPartnerBU = false;
            isExistPartnerIC = false;

            // Which identifiers are filled picks one of four branches: neither, IČ only, account
            // only, or both.
            ico = txtICO.Text != null && txtICO.Text.Length > 0;
            ucet = txtUcet.Text != null && txtUcet.Text.Length > 0;

            //dataRow pro vyplnění ukazuje na data existujícího partnera
            DataRow dataRow = null;

            // With no IČ and no account, only an exact name and address match can mark the same
            // partner.
            if (!ico && !ucet)
            {
                dataRow = checkAdresaNazev(null, null);
            }

            DataTable dtPartner;
            // IČ only: when another partner already has this IČ, an exact match is searched for.
            // If none is found, the first IČ owner's row is loaded through the OPagendaPartner
            // query for the message.
            if (ico && !ucet)
            {
                dtPartner = checkICExists();

                if (isExistPartnerIC)
                {

                    // Each pass runs the exact-match query, and the loop ends as soon as one is
                    // found.
                    foreach (DataRow dr in dtPartner.Rows)
                    {
                        dataRow = checkAdresaNazev(txtICO.Text, null);

                        if (isSamePartner) { break; }
                    }

                    if (!isSamePartner)
                    {
                        Hashtable parametry = new Hashtable();
                        parametry.Add("jednorazovy", 0);

                        // The id column of the first IČ match is used as the branch id (po.id) in
                        // the WHERE, with the one-time flag 0 passed as a parameter.
                        DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("OPagendaPartner", Session.Current.ID, " po.id='" + dtPartner.Rows[0]["id"].ToString() + "'", parametry);

                        dataRow = dt.Rows[0];
                    }

                }
                else
                {
                    ret = "OK";
                }
            }

            // Account only: same pattern as the IČ branch, but the branch is taken from the
            // duplicate account's cPobocka_id column.
            if (!ico && ucet)
            {
                DataTable dt = checkBankovniUcetExist(cPobocka_id.ToString());
                if (isExistPartnerBU)
                {

                    foreach (DataRow dr in dt.Rows)
                    {
                        dataRow = checkAdresaNazev(null, txtUcet.Text);

                        if (isSamePartner) { break; }
                    }

                    if (!isSamePartner)
                    {
                        Hashtable parametry = new Hashtable();
                        parametry.Add("jednorazovy", 0);

                        DataTable dtP = cBaseDataCommunication.VratTabulkuZSQL("OPagendaPartner", Session.Current.ID, " po.id='" + dt.Rows[0]["cPobocka_id"].ToString() + "'", parametry);
                        dataRow = dtP.Rows[0];
                    }

                }
                else
                {
                    ret = "OK";
                }
            }

            // Both filled: when the IČ is taken, the account is checked as well. If the account is
            // also taken, an exact match is searched for; otherwise the first IČ owner is shown.
            // When the IČ is free, the account alone decides, as in the account-only branch.
            if (ico && ucet)
            {
                dtPartner = checkICExists();
                if (isExistPartnerIC)
                {
                    DataTable dt = checkBankovniUcetExist(cPobocka_id.ToString());
                    if (isExistPartnerBU)
                    {

                        foreach (DataRow dr in dt.Rows)
                        {
                            dataRow = checkAdresaNazev(txtICO.Text, txtUcet.Text);

                            if (isSamePartner) { break; }
                        }

                        if (!isSamePartner)
                        {
                            Hashtable parametry = new Hashtable();
                            parametry.Add("jednorazovy", 0);

                            DataTable dtP = cBaseDataCommunication.VratTabulkuZSQL("OPagendaPartner", Session.Current.ID, " po.id='" + dt.Rows[0]["cPobocka_id"].ToString() + "'", parametry);

                            dataRow = dtP.Rows[0];
                        }
                    }
                    else
                    {
                        Hashtable parametry = new Hashtable();
                        parametry.Add("jednorazovy", 0);

                        DataTable dtP = cBaseDataCommunication.VratTabulkuZSQL("OPagendaPartner", Session.Current.ID, " po.id='" + dtPartner.Rows[0]["id"].ToString() + "'", parametry);
                        dataRow = dtP.Rows[0];
                    }
                }
                else
                {
                    DataTable dt = checkBankovniUcetExist(cPobocka_id.ToString());
                    if (isExistPartnerBU)
                    {

                        foreach (DataRow dr in dt.Rows)
                        {
                            dataRow = checkAdresaNazev(txtICO.Text, txtUcet.Text);

                            if (isSamePartner) { break; }
                        }

                        if (!isSamePartner)
                        {
                            Hashtable parametry = new Hashtable();
                            parametry.Add("jednorazovy", 0);

                            DataTable dtP = cBaseDataCommunication.VratTabulkuZSQL("OPagendaPartner", Session.Current.ID, " po.id='" + dt.Rows[0]["cPobocka_id"].ToString() + "'", parametry);
                            dataRow = dtP.Rows[0];
                        }
                    }
                    else
                    {
                        ret = "OK";
                    }
                }
            }

            // A duplicate that is not an exact match blocks the save with an information message.
            // The message names what collided: IČ, account, or both when both flags are set.
            if (isExistPartner && !isSamePartner)
            {
                string typeCheck = null;
                if (isExistPartnerIC)
                    typeCheck = "IČ";
                if (isExistPartnerBU)
                    typeCheck = "bankovním účtem";
                if (isExistPartnerIC && isExistPartnerBU)
                    typeCheck = "IČ nebo bankovním účtem";

                AvMessageBox.Show(
                String.Format("V databázi již existuje partner se stejným " + typeCheck + ".\n{0}", slozHlasku(dataRow)),
                "Partner",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
                ret = "NO";
            }

            // An exact match is offered for reuse. Yes loads that partner and branch into the
            // result fields and returns "OLD"; No returns "NO".
            if (isSamePartner)
            {
                if (AvMessageBox.Show(
                    String.Format("V databázi existuje partner se stejnými údaji:\n{0} \n\nPřejete si ho použít ?"
                    , slozHlasku(dataRow)),
                    "Partner",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    __cPobocka = new cPobocka(Session.Current.ID);
                    __cPartner = new cPartner(Session.Current.ID);

                    // The cPartner_id and id columns of the matched row give the partner id and
                    // the branch id.
                    __cPartner = (cPartner)__cPartner.ClientLoad(dataRow["cPartner_id"].ToString());
                    __cPobocka = (cPobocka)__cPobocka.ClientLoad(dataRow["id"].ToString());

                    ret = "OLD";
                }
                else
                    ret = "NO";
            }


            return ret;
        }

        /// <summary>
        /// Builds the partner description for the duplicate messages from one OPagendaPartner row.
        /// It lists code and name, IČ, street with house number, postcode with town, and then
        /// either account/bank code with the specific symbol, or "nemá" when the row has no
        /// account. The placeholder numbers follow the argument comments, so IČ ({6}) prints on the
        /// second line.
        /// </summary>
        private string slozHlasku(DataRow dr)
        {
            string partnerDisp = null;

            if (dr["ucetPobocka"].ToString() != null && dr["ucetPobocka"].ToString().Length > 0)
            {
                partnerDisp = string.Format("\n{0} {1}" +
                    "\nIČ: {6}" +
                    "\n{2} {3}" +
                    "\n{4} {5}" +
                    "\nBankovní účet: {7}/{8}" +
                    "\nSpecifický symbol: {9}",
                    dr["kodPartnera"].ToString(), //0
                    dr["nazev"].ToString(), //1
                    dr["ulice"].ToString() == null ? "" : dr["ulice"].ToString(), //2
                    dr["cisloDomovni"].ToString(), //3
                    dr["psc"].ToString(), //4
                    dr["obec"].ToString(), //5
                    dr["ico"].ToString(), //6
                    dr["ucetPobocka"].ToString(), //7
                    dr["kodBanky"].ToString(), //8
                    dr["specSymbolPobocka"].ToString() == null ? "" : dr["specSymbolPobocka"].ToString() //9
                    );
            }
            else
            {
                partnerDisp = string.Format("\n{0} {1}" +
                    "\nIČ: {6}" +
                    "\n{2} {3}" +
                    "\n{4} {5}" +
                    "\nBankovní účet: nemá ",
                    dr["kodPartnera"].ToString(), //0
                    dr["nazev"].ToString(), //1
                    dr["ulice"].ToString() == null ? "" : dr["ulice"].ToString(), //2
                    dr["cisloDomovni"].ToString(), //3
                    dr["psc"].ToString(), //4
                    dr["obec"].ToString(), //5
                    dr["ico"].ToString() //6
                    );
            }

            return partnerDisp;
        }

        /// <summary>
        /// Asks the cBankovniUcetDuplicita query whether the account number is already in use; any
        /// returned row sets isExistPartner and isExistPartnerBU. The specific symbol goes in as
        /// null when the box text is null, is left out for an empty string, and is the text
        /// otherwise.
        /// </summary>
        private DataTable checkBankovniUcetExist(string cPobocka_id)
        {
            Hashtable parametry = new Hashtable();

            parametry.Add("ucet", txtUcet.Text);

            if (txtSpecS.Text == null)
                parametry.Add("specSymbol", null);
            else
                if (!txtSpecS.Text.Equals(""))
                    parametry.Add("specSymbol", txtSpecS.Text);


            // When the form's branch id is still null, it is replaced by a fresh Guid. The
            // cObject_id sent below is the method argument, which the caller read before this
            // assignment.
            if (this.cPobocka_id.IsNull)
                this.cPobocka_id = Guid.NewGuid();


            // A freshly generated Guid is sent when no bank key or no account id exists yet, so
            // both parameters always carry a value.
            if (ciselnikBanka.Key != null)
                parametry.Add("cBanka_id", ciselnikBanka.Key);
            else
                parametry.Add("cBanka_id", Guid.NewGuid());

            parametry.Add("cObject_id", cPobocka_id);

            if (_cBankovniUcty.ID != null)
                parametry.Add("cBankovniUcet_id", _cBankovniUcty.ID);
            else
                parametry.Add("cBankovniUcet_id", Guid.NewGuid());

            parametry.Add("cObjectName", "cPobocka");

            DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("cBankovniUcetDuplicita", Session.Current.ID, null, parametry);

            if (dt.Rows.Count > 0)
            {
                isExistPartner = true;
                isExistPartnerBU = true;
            }
            return dt;
        }

        /// <summary>
        /// Zdvojí apostrofy v hodnotě vkládané do podmínky SQL.
        /// </summary>
        private static string escapeSql(object value)
        {
            // Doubles each apostrophe so a value can sit inside a quoted SQL literal, so O'Neil
            // becomes O''Neil; null stays null.
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Looks for a partner whose name, town, postcode and country equal the form's values, and
        /// sets isSamePartner when a row is found. Only currently valid branches count: a missing
        /// start date is taken as 10000 days ago and a missing end as 10000 days ahead. Returns the
        /// first OPagendaPartner row, or null.
        /// </summary>
        private DataRow checkAdresaNazev(string IC, string _ucetPobocka)
        {
            DataRow dr = null;
            cAdresa adr = avAdresy.Adresa;
            //Kontrola že má vyplněný název
            string where = String.Format(" pa.nazev='{0}' and a.obec='{1}' and a.psc='{2}' and a.cStat_id='{3}' ", escapeSql(txtNazev.Text), escapeSql(adr.Obec), escapeSql(adr.Psc), escapeSql(adr.CStat_id));
            // Street, house number and part of town must match when filled, and must be null in
            // the database when empty.
            if (!adr.Ulice.IsNull && adr.Ulice.Length != 0)
                where += " and a.ulice='" + escapeSql(adr.Ulice) + "'";
            else
                where += " and a.ulice is null";

            if (!adr.CisloDomovni.IsNull && adr.CisloDomovni.Length != 0)
                where += " and a.cisloDomovni='" + escapeSql(adr.CisloDomovni) + "'";
            else
                where += " and a.cisloDomovni is null";

            if (!adr.CastObce.IsNull && adr.CastObce.Length != 0)
                where += " and a.castObce='" + escapeSql(adr.CastObce) + "'";
            else
                where += " and a.castObce is null";

            where += " and IsNUll(po.platnostOd,getDate()-10000) < getdate() and IsNull(po.platnostDo,getdate()+10000) > getDate()";

            // Without an IC argument, a filled IČ box must match the stored IČ, and an empty box
            // requires an empty or null stored IČ. With an argument, the stored IČ must equal the
            // box text.
            if (IC == null)
                where += (txtICO.Text != null && txtICO.Text.Length != 0) ? " and pa.ico='" + escapeSql(txtICO.Text) + "'" : " and (pa.ico is null or len(pa.ico)=0 )";
            else
                where += " and pa.ico='" + escapeSql(txtICO.Text) + "'";

            // The same rule applies to the account number, compared against the buS table.
            if (_ucetPobocka == null)
                where += (txtUcet.Text != null && txtUcet.Text.Length != 0) ? " and buS.ucet='" + escapeSql(txtUcet.Text) + "'" : " and (buS.ucet is null or len(buS.ucet)=0 )";
            else
                where += " and buS.ucet='" + escapeSql(txtUcet.Text) + "'";

            DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("OPagendaPartner", Session.Current.ID, where, null);

            if (dt.Rows.Count > 0)
            {
                dr = dt.Rows[0];
                isSamePartner = true;
            }

            return dr;

        }

        /// <summary>
        /// Finds other partners with the same IČ through the cOPPartnerMaxKod query, using null
        /// date parameters and excluding the partner being edited once it has an id. Any row sets
        /// isExistPartner and isExistPartnerIC.
        /// </summary>
        private DataTable checkICExists()
        {
            Hashtable parametry = new Hashtable();
            parametry.Add("datOd", null);
            parametry.Add("datDo", null);

            string where = null;
            if (_cPartner.ID != null)
                where = "PA.ico='" + escapeSql(txtICO.Text) + "' AND PA.id != '" + _cPartner.ID.ToString() + "'";
            else
                where = "PA.ico='" + escapeSql(txtICO.Text) + "'";

            DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("cOPPartnerMaxKod", Session.Current.ID, where, parametry);

            if (dt.Rows.Count > 0)
            {
                isExistPartner = true;
                isExistPartnerIC = true;
            }

            return dt;
        }


        #endregion

        #region ciselnikACSkupinaPartneru_AfterKeyChangeEvent

        /// <summary>
        /// Metoda volána po změně primárního klíče na ciselnik "ciselnikACSkupinaPartneru".
        /// </summary>
        private void ciselnikACSkupinaPartneru_AfterKeyChangeEvent(object sender, string newKey)
        {
            //Pokud se jedná o editaci nebo přidání
            if ((operaceZaznam.Equals("ADD") || operaceZaznam.Equals("EDIT")) && !nacitam)
            {
                // The IČ handler is detached while this handler changes the IČ, so clearing the IČ
                // does not re-enable the group picker and clear the group just chosen. It is
                // reattached at the end.
                txtICO.TextChanged -= new System.EventHandler(this.txtICO_TextChanged);

                // IČ and partner group exclude each other. Without a group, the IČ is enabled and
                // required. With a group, the IČ is disabled and cleared, and the address country
                // is taken from the group's cStat_id when the group has one.
                if (string.IsNullOrWhiteSpace(this.ciselnikACSkupinaPartneru.Key))
                {
                    txtICO.Enabled = true;
                    txtICO.Povinne = true;
                    ZvyrazniPovinne(txtICO, true);
                }
                else
                {
                    txtICO.Enabled = false;
                    txtICO.Text = null;
                    ciselnikACSkupinaPartneru.Enabled = true;

                    txtICO.Povinne = false;
                    ZvyrazniPovinne(txtICO, false);

                    //Načtu a nastavím stát adresy z ciselniku této skupiny
                    if (!nacitam)
                    {
                        if (!string.IsNullOrWhiteSpace(ciselnikACSkupinaPartneru.CurrentDataRow["cStat_id"].ToString()))
                        {
                            avAdresy.CiselnikStat.Key = ciselnikACSkupinaPartneru.CurrentDataRow["cStat_id"].ToString();
                        }
                    }
                }
                txtICO.TextChanged += new System.EventHandler(this.txtICO_TextChanged);
            }
        }

        #endregion

        /// <summary>
        /// Mirror of the group handler. In ADD or EDIT mode the IČ is first stripped to digits. An
        /// empty IČ then makes the group picker enabled and mandatory, while a filled IČ disables
        /// and clears the group. The group handler is detached meanwhile, so clearing its key does
        /// not clear the IČ being typed.
        /// </summary>
        private void txtICO_TextChanged(object sender, EventArgs e)
        {
            //Pokud se jedná o editaci nebo přidání
            if (operaceZaznam.Equals("ADD") || operaceZaznam.Equals("EDIT"))
            {
                text_TextChanged(sender, e);

                ciselnikACSkupinaPartneru.AfterKeyChangeEvent -= new KeyChangeEventHandler(ciselnikACSkupinaPartneru_AfterKeyChangeEvent);
                if (string.IsNullOrWhiteSpace(txtICO.Text))
                {
                    ciselnikACSkupinaPartneru.Enabled = true;
                    ciselnikACSkupinaPartneru.Povinne = true;
                    ZvyrazniPovinne(ciselnikACSkupinaPartneru, true);
                }
                else
                {
                    ciselnikACSkupinaPartneru.Enabled = false;
                    ciselnikACSkupinaPartneru.Povinne = false;
                    ciselnikACSkupinaPartneru.Key = null;

                    ZvyrazniPovinne(ciselnikACSkupinaPartneru, false);
                }
                ciselnikACSkupinaPartneru.AfterKeyChangeEvent += new KeyChangeEventHandler(ciselnikACSkupinaPartneru_AfterKeyChangeEvent);
            }
        }


        #endregion

        #endregion
    }
}
