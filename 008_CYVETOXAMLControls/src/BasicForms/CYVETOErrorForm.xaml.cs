/*
 * Shows an error report in a WPF window and lets the user send that report to a printer, a file,
 * e-mail or a hotline form. The constructor builds two two-column grids whose pair dictionaries
 * also fill the label, checkbox and button fields, and then attaches the handlers. ZobrazException
 * must be called to load a CYVETOErrorInfo: it fills the labels, the stack text and any
 * type-specific rows, and only then opens the form. Each send action writes the report through
 * errorInfo.SaveErrorFile to the path held in editingFileName. ExceptionFileName builds a new name
 * only while that field is null.
 */
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Utils;
using System.Windows.Controls;
using System.Windows;
using System.IO;
using System;
using CYVETO.CYVETOFramework;
using System.Windows.Documents;
using System.Windows.Media;
using Microsoft.Win32;

namespace CYVETO.XAMLControls.BasicForms
{
    /// <summary>
    /// Interaction logic for CYVETOErrorForm.xaml
    /// </summary>
    public partial class CYVETOErrorForm : CYVETOBaseForm
    {
        
        /// <summary>
        /// Left-hand caption labels of the info grid; they stay null until initInfoGrid assigns
        /// them inside its dictionary initializer.
        /// </summary>
        CYVETOLabel lblTyp = null;
        CYVETOLabel lblAgenda = null;
        CYVETOLabel lblClass = null;
        CYVETOLabel lblProcedura = null;
        CYVETOLabel lblSessionId = null;
        CYVETOLabel lblVerzeAplikace = null;
        CYVETOLabel lblPort = null;
        CYVETOLabel lblMessage = null;

        CYVETOLabel lblTypText = null;
        CYVETOLabel lblAgendaText = null;
        CYVETOLabel lblClassText = null;
        CYVETOLabel lblProceduraText = null;
        CYVETOLabel lblSessionIdText = null;
        CYVETOLabel lblVerzeAplikaceText = null;
        CYVETOLabel lblPortText = null;
        CYVETOLabel lblMessageText = null;

        CYVETOLabel lblInfoOdesli = null;
        CYVETOCheckBox cbTisk = null;
        CYVETOCheckBox cbSoubor = null;
        CYVETOCheckBox cbEmail = null;
        CYVETOCheckBox cbHotline = null;
        CYVETOButton btnOdesli = null;

        CYVETOImage notebookImage = null;

        AbsGridTwoControls infoGrid = null;
        AbsGridTwoControls odeslatGrid = null;

        /// <summary>
        /// Set only by ZobrazException; every send action reads it, so sending before that call
        /// would dereference null.
        /// </summary>
        Sys.Error.CYVETOErrorInfo errorInfo = null;

        /// <summary>
        /// Cached result of ExceptionFileName, reused while editingFileName is non-null.
        /// </summary>
        private string exceptionFileName;
        /// <summary>
        /// Path that the current send action writes to; each action sets it and some reset it to
        /// null so the next ExceptionFileName call builds a fresh name.
        /// </summary>
        private string editingFileName = null;

        /// <summary>
        /// Default WPF form for showing Exceptions/Errors.
        /// </summary>
        public CYVETOErrorForm()
        {
            WinLocation = WindowLocationE.ErrorPanel;
            NadpisNadForm = "Chybové okno";
            // InitializeComponent has to run first, because dpOdeslat, dpDetailInfo, btnKonec and
            // the tab items used below come from the XAML.
            InitializeComponent();
            infoGrid = initInfoGrid();
            odeslatGrid = initOdeslatGrid();
            dpOdeslat.Children.Add(odeslatGrid);
            dpDetailInfo.Children.Add(infoGrid);
            // Handlers are attached last because addEvents subscribes to the checkbox and button
            // fields that initOdeslatGrid has just created; earlier they would still be null.
            addEvents();
        }
        /// <summary>
        /// Initializes infoGrid with all controls.
        /// </summary>
        /// <returns></returns>
        private AbsGridTwoControls initInfoGrid() {
            // The keys ("typ", "procedura", ...) are how rows are found again later, for example
            // by setSQLErrorInfo; each pair assigns its caption and value label fields as a side
            // effect.
            AbsGridTwoControls res = new AbsGridTwoControls(new System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<UIElement, UIElement>>() {
                {"typ", new System.Collections.Generic.KeyValuePair<UIElement, UIElement>(lblTyp = new CYVETOLabel("Typ:"), lblTypText = new CYVETOLabel())},
                {"agenda", new System.Collections.Generic.KeyValuePair<UIElement, UIElement>(lblAgenda = new CYVETOLabel("Agenda:"), lblAgendaText = new CYVETOLabel())},
                {"class", new System.Collections.Generic.KeyValuePair<UIElement, UIElement>(lblClass = new CYVETOLabel("Class:"), lblClassText = new CYVETOLabel())},
                {"procedura", new System.Collections.Generic.KeyValuePair<UIElement, UIElement>(lblProcedura = new CYVETOLabel("Procedura:"), lblProceduraText = new CYVETOLabel())},
                {"sessionId", new System.Collections.Generic.KeyValuePair<UIElement, UIElement>(lblSessionId = new CYVETOLabel("Session ID:"), lblSessionIdText = new CYVETOLabel())},
                {"verzeApl", new System.Collections.Generic.KeyValuePair<UIElement, UIElement>(lblVerzeAplikace = new CYVETOLabel("Verze apl.:"), lblVerzeAplikaceText = new CYVETOLabel())},
                {"port", new System.Collections.Generic.KeyValuePair<UIElement, UIElement>(lblPort = new CYVETOLabel("Port:"), lblPortText = new CYVETOLabel())},
                {"message", new System.Collections.Generic.KeyValuePair<UIElement, UIElement>(lblMessage = new CYVETOLabel("Error:"), lblMessageText = new CYVETOLabel())}
            });

            // This can only run after the initializer above, since it touches lblProceduraText and
            // lblMessageText, which the initializer assigns.
            adjustInfoControls();
            return res;
        }
        /// <summary>
        /// Initializes odeslatGrid with all controls. 
        /// </summary>
        /// <returns></returns>
        private AbsGridTwoControls initOdeslatGrid() {
            // Every right-hand cell is an empty label, so each checkbox and the button take one
            // row with nothing beside them.
            AbsGridTwoControls res = new AbsGridTwoControls(new System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<UIElement, UIElement>>() {
                {"Info", new System.Collections.Generic.KeyValuePair<UIElement, UIElement>(lblInfoOdesli = new CYVETOLabel("Informaci o chybě můžete odeslat na některé z uvedených zařízení:"), new CYVETOLabel())},
                
                {"tisk", new System.Collections.Generic.KeyValuePair<UIElement, UIElement>(cbTisk = new CYVETOCheckBox("Tiskárna"), new CYVETOLabel())},
                {"soubor", new System.Collections.Generic.KeyValuePair<UIElement, UIElement>(cbSoubor = new CYVETOCheckBox("Soubor"), new CYVETOLabel())},
                {"email", new System.Collections.Generic.KeyValuePair<UIElement, UIElement>(cbEmail = new CYVETOCheckBox("E-mail"), new CYVETOLabel())},
                {"hotline", new System.Collections.Generic.KeyValuePair<UIElement, UIElement>(cbHotline = new CYVETOCheckBox("Vytvořit hlášení úřadové hotline"), new CYVETOLabel())},
                {"odesli", new System.Collections.Generic.KeyValuePair<UIElement, UIElement>(btnOdesli = new CYVETOButton("Odeslat"), new CYVETOLabel())}
            });

            // The new grid is passed in because the odeslatGrid field is assigned only after this
            // method returns.
            adjustOdeslatControls(res);
            return res;
        }
        /// <summary>
        /// Adjust odeslatGrid controls for better Look'n'Feel.
        /// </summary>
        private void adjustOdeslatControls(AbsGridTwoControls odeslatGrid) {
            lblInfoOdesli.Width = 220;
            btnOdesli.Width = 110;
            lblInfoOdesli.Multiline = true;
            btnOdesli.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            // Only rows whose left element is a checkbox get centred text; the info label and the
            // send button are skipped.
            foreach (var item in odeslatGrid.DicControls) {
                if (item.Value.Key is CYVETOCheckBox) {
                    ((CYVETOCheckBox)item.Value.Key).TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleCenter;
                }
            }
            // The button starts disabled, and send_CheckedChanged enables it once any target is
            // ticked.
            btnOdesli.Enabled = false;
        }
        /// <summary>
        /// Adjust infoGrid controls for better Look'n'Feel.
        /// </summary>
        private void adjustInfoControls() {
            lblProceduraText.Multiline = true;
            lblMessageText.Multiline = true;
        }
        /// <summary>
        /// Adds event handlers.
        /// </summary>
        private void addEvents() {
            btnKonec.Click += new System.EventHandler(btnKonec_Click);
            tabItemDetail.GotFocus += new RoutedEventHandler(tabItemDetail_GotFocus);
            tabItemZaklad.GotFocus += new RoutedEventHandler(tabItemZaklad_GotFocus);
            tabItemOdeslat.GotFocus += new RoutedEventHandler(tabItemOdeslat_GotFocus);
            tabItemPodrobnosti.GotFocus += new RoutedEventHandler(tabItemPodrobnosti_GotFocus);

            cbEmail.CheckedChanged += new System.EventHandler(send_CheckedChanged);
            cbSoubor.CheckedChanged += new System.EventHandler(send_CheckedChanged);
            cbHotline.CheckedChanged += new System.EventHandler(send_CheckedChanged);
            cbTisk.CheckedChanged += new System.EventHandler(send_CheckedChanged);

            btnOdesli.Click += new System.EventHandler(btnOdesli_Click);
        }
        /// <summary>
        /// Enables the send button when at least one target is checked.
        /// </summary>
        private void send_CheckedChanged(object sender, System.EventArgs e) {
            // All four checkboxes share this handler, so the button state is recomputed from every
            // checkbox on each change.
            btnOdesli.Enabled = (cbSoubor.Checked || cbTisk.Checked || cbEmail.Checked || cbHotline.Checked);
        }
        /// <summary>
        /// Handles btn click for sending Exception.
        /// </summary>
        private void btnOdesli_Click(object sender, System.EventArgs e) {
            // The ticked actions run in a fixed order: print, file, e-mail, hotline. Only
            // emailError catches its own exceptions, so an exception thrown by another action
            // leaves this handler before the later actions run.
            if (cbTisk.Checked) tiskError();
            if (cbSoubor.Checked) ulozSouborError();
            if (cbEmail.Checked) emailError();
            if (cbHotline.Checked) HotLine();
        }
        private void HotLine()
        {
            // When the window text contains that phrase, only a message box is shown and no file
            // is written.
            if (errorInfo.WindowText.Contains("chybu nelze zalogovat"))
            {
                CYVETOMessageBox.Show("Nemohu vytvořit hlášení úřadové Hotline.\nNelze zjistit připojení k databázi.", 
                    "Úřadová hotline",MessageBoxButton.OK,MessageBoxImage.Hand);
                return;
            }
            // A fixed name in the application folder is used, and any leftover file with that name
            // is removed before the report is written.
            editingFileName = Enviroment.GetAppPath() + "\\" + "Error_Hotline" + ".txt";
            FileInfo fi = new FileInfo(editingFileName);
            if (fi.Exists) fi.Delete();
            errorInfo.SaveErrorFile("   ", "hotline", editingFileName);

            // The hotline text is the header text, a blank line, and then the sending text.
            string celyText = errorInfo.TextProHlavicku + "\r\n\r\n";
            celyText += errorInfo.TextProOdeslani;

            // The form receives both the text and the file path. After it returns, the path is
            // cleared and the file is deleted.
            Sys.Error.frmHLUradovaHlHandler.ZobrazHLUradovaHlForm(null, errorInfo.TextProHlavicku, celyText, editingFileName);
            
            editingFileName = null;
            if (fi.Exists) fi.Delete();
        }
        private void emailError() {
            string mailFileName = null;
            try {
                // The third argument is true only for SQL errors.
                MailClient mc = new MailClient(errorInfo.SessionId, errorInfo.LoginName, errorInfo.ErrorType == Sys.Error.ErrorInfoType.SQL);
               
                // Unless a report was saved before, editingFileName is null at this point, so
                // ExceptionFileName builds a new timestamped name before it is stored here; after
                // a save it still holds the saved file, which the finally block must not delete.
                editingFileName = Enviroment.GetAppPath() + "\\" + ExceptionFileName + ".txt";
                // Kept separately so that the finally block deletes only a file this call got as
                // far as naming; if an exception happens before this line, nothing is deleted.
                mailFileName = editingFileName;
                errorInfo.SaveErrorFile("   ", "mail", editingFileName);
                
                using (StreamReader sr = new StreamReader(editingFileName)) {
                    string body = sr.ReadToEnd();
                    bool sended = false;
                    // When CanSendMail is false, sended stays false and the user sees no
                    // confirmation.
                    if (mc.CanSendMail) {
                        string defaultMail = "";
                        try {
                            // If the parameter lookup throws, the receiver stays an empty string
                            // and sending still goes ahead.
                            defaultMail = cParametry.DejHodnotu("DefaultMailReceiver", errorInfo.SessionId, "");
                        } catch {
                            // PASS
                        }
                        // The subject is the executable name without its extension and with
                        // "Client" removed, followed by DateOfError; for example "AppClient.exe"
                        // gives "App". The body is the whole saved report.
                        sended = mc.SendMail(defaultMail, "Error message from " + Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath).Replace("Client", "") + " " + this.errorInfo.DateOfError, body, errorInfo.CestakSouboruPrilohy);
                    }
                    if (sended) CYVETOMessageBox.Show("Chybová hláška byla odeslána.", "Informace", MessageBoxButton.OK, MessageBoxImage.Information);
                }
            } catch (Exception e) {
                // Any failure in building the client, writing, reading or sending is reported with
                // the exception message instead of propagating.
                CYVETOMessageBox.Show("Nemohu odeslat chybovou hlášku\n" + e.Message.ToString(), "Chyba odeslání", MessageBoxButton.OK, MessageBoxImage.Hand);
            } finally {
                if (mailFileName != null) File.Delete(mailFileName);
                // Reset so that the next ExceptionFileName call generates a new timestamped name.
                editingFileName = null;
            }
        }
        private void ulozSouborError() {
            SaveFileDialog sfd = saveFileDialog();
            // ShowDialog returns a nullable bool, and both null and false count as cancel.
            bool? result = sfd.ShowDialog();
            if (result ?? false) {
                editingFileName = sfd.FileName;
            }
            // The report is written with a tab separator here, unlike the three-space separator
            // used for print, mail and hotline.
            if (!string.IsNullOrEmpty(editingFileName)) errorInfo.SaveErrorFile("\t", "file", editingFileName);
        }
        private SaveFileDialog saveFileDialog() {
            // The suggested file name has no extension; the first filter entry (*.txt) is
            // preselected.
            SaveFileDialog sfd = new SaveFileDialog() {
                RestoreDirectory = true,
                Filter = "prostý textový (*.txt)|*.txt|všechny soubory (*.*)|*.*",
                FilterIndex = 1,
                ValidateNames = true,
                FileName = ExceptionFileName
            };
            return sfd;
        }
        private void tiskError(){
            try {
                // The temporary print file is placed in the application folder under the generated
                // name plus ".txt". editingFileName is not reset afterwards, so ExceptionFileName
                // keeps returning this cached name.
                editingFileName = CYVETO.CYVETOFramework.Enviroment.GetAppPath() + "\\" + ExceptionFileName + ".txt";
                errorInfo.SaveErrorFile("   ", "print", editingFileName);
                if (editingFileName != null) {
                    System.Windows.Controls.PrintDialog printDlg = new System.Windows.Controls.PrintDialog();
                    // The report is read and printed only if the user confirms the print dialog.
                    bool? printed = printDlg.ShowDialog();
                    if (printed ?? false) {
                        Paragraph para = new Paragraph();
                        // The whole file goes into one Paragraph of a FlowDocument, and the dialog
                        // paginates it through the document's IDocumentPaginatorSource.
                        para.Inlines.Add(File.ReadAllText(editingFileName));
                        FlowDocument doc = new FlowDocument(para);
                        IDocumentPaginatorSource idocument = doc;
                        printDlg.PrintDocument(idocument.DocumentPaginator, "Tisk chyby");
                    }
                }
            } finally {
                // The temporary file is deleted whether the user printed, cancelled or an
                // exception occurred.
                File.Delete(editingFileName);
            }
        }
        /// <summary>
        /// Provides generated file name.
        /// </summary>
        public string ExceptionFileName {
            // While editingFileName is non-null, the name built earlier is returned unchanged.
            get {
                if (this.editingFileName == null) {
                    // The timestamp uses the server time, not the local clock, in the form
                    // year-month-day_hourminutesecond.
                    exceptionFileName = Enviroment.ServerInfo.Now.ToString("yyyy-MM-dd_HHmmss");
                    // A login such as "dom\a.b" is appended as "_dom-a_b", because backslashes
                    // become hyphens and dots become underscores.
                    if (!CYVETO.CYVETOFramework.Session.Current.LoginName.IsNull) exceptionFileName = exceptionFileName + "_" + CYVETO.CYVETOFramework.Session.Current.LoginName.ToString().Replace("\\", "-").Replace(".", "_");
                }
                return exceptionFileName;
            }
        }
        /// <summary>
        /// Handles btn click for closing form.
        /// </summary>
        private void btnKonec_Click(object sender, System.EventArgs e) {
            CloseForm();
        }
        /// <summary>
        /// Sets properties of form for desired Tab page.
        /// </summary>
        private void tabItemDetail_GotFocus(object sender, RoutedEventArgs e) {
            // The detail tab enlarges the window to 800x600 so the stack text fits.
            this.Width = 800;
            this.Height = 600;
        }
        /// <summary>
        /// Sets properties of form for desired Tab page.
        /// </summary>
        private void tabItemZaklad_GotFocus(object sender, RoutedEventArgs e) {
            this.Height = 250;
            this.Width = 300;
        }
        /// <summary>
        /// Sets properties of form for desired Tab page.
        /// </summary>
        private void tabItemOdeslat_GotFocus(object sender, RoutedEventArgs e) {
            this.Height = 250;
            this.Width = 300;
            // The minimum size set here stays in force after switching tabs; it matches the
            // 300x250 that the Zaklad tab sets.
            this.MinHeight = 250;
            this.MinWidth = 300;
        }
        /// <summary>
        /// Sets properties of form for desired Tab page.
        /// </summary>
        private void tabItemPodrobnosti_GotFocus(object sender, RoutedEventArgs e) {
            this.Width = 800;
            this.Height = 600;
        }
        /// <summary>
        /// Method display Exception in CYVETO form.
        /// </summary>
        public void ZobrazException(CYVETO.Sys.Error.CYVETOErrorInfo errorInfo) {     
            // The info is stored first because the send actions read it later.
            this.errorInfo = errorInfo;
            setGeneralErrorInfo(errorInfo);
            // FillStack returns the stack as lines, which are shown in txtErrorText.
            string[] stackMessage = errorInfo.FillStack();
            txtErrorText.Lines = stackMessage;
            // General and any unlisted type take the same path; Network and SQL extend it.
            switch (errorInfo.ErrorType) {
                case CYVETO.Sys.Error.ErrorInfoType.General:
                    zobrazChybaGeneral(errorInfo);
                    break;
                case CYVETO.Sys.Error.ErrorInfoType.Network:
                    zobrazChybaSite(errorInfo);
                    break;
                case CYVETO.Sys.Error.ErrorInfoType.SQL:
                    zobrazChybaSQL(errorInfo);
                    break;
                default:
                    zobrazChybaGeneral(errorInfo);
                    break;
            }
            // The form is opened only after all content has been filled.
            ShowAsForm(null, true, null);
        }
        /// <summary>
        /// Sets information from errorInfo to labels infoGrid.
        /// </summary>
        /// <param name="errorInfo"></param>
        private void setGeneralErrorInfo(CYVETO.Sys.Error.CYVETOErrorInfo errorInfo) {
            lblTypText.Text = errorInfo.Typ;
            lblClassText.Text = errorInfo.ErrorClass;
            lblAgendaText.Text = errorInfo.AgendaCaption;
            lblProceduraText.Text = errorInfo.ProcName;
            // SessionId is converted to text here, while the other values are assigned directly.
            lblSessionIdText.Text = errorInfo.SessionId.ToString();
            lblVerzeAplikaceText.Text = errorInfo.VerzeApl;
            lblPortText.Text = errorInfo.Port;
            lblMessageText.Text = errorInfo.ErrorMessage;
        }
        private void zobrazChybaGeneral(CYVETO.Sys.Error.CYVETOErrorInfo errorInfo) {
            prepareForDetail(errorInfo);
        }
        private void zobrazChybaSQL(CYVETO.Sys.Error.CYVETOErrorInfo errorInfo) {
            prepareForDetail(errorInfo);
            // The SQL rows have to be added before setSQLErrorInfo, because that method finds them
            // by key.
            pridejInfoSQL();            
            setSQLErrorInfo(errorInfo);
        }
        /// <summary>
        /// Adds controls for specific SQL informations to infoGrid.
        /// </summary>
        private void pridejInfoSQL() {
            System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<UIElement, UIElement>> dic = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<UIElement, UIElement>>() { 
                {"msgNumber", new System.Collections.Generic.KeyValuePair<UIElement, UIElement>(new CYVETOLabel("Msg:"), new CYVETOLabel())},
                {"server", new System.Collections.Generic.KeyValuePair<UIElement, UIElement>(new CYVETOLabel("Server:"), new CYVETOLabel())},
                {"spid", new System.Collections.Generic.KeyValuePair<UIElement, UIElement>(new CYVETOLabel("SPID:"), new CYVETOLabel())},
                {"sqlCmd", new System.Collections.Generic.KeyValuePair<UIElement, UIElement>(new CYVETOLabel("SQL cmd:"), new CYVETOTextBox())}
            }; 
            // The rows are appended to the grid built in the constructor, after the general rows.
            infoGrid.AddNewControlsFromDic(dic);
        }
        /// <summary>
        /// Sets information from errorInfo to labels infoGrid.
        /// </summary>
        /// <param name="errorInfo"></param>
        private void setSQLErrorInfo(CYVETO.Sys.Error.CYVETOErrorInfo errorInfo) {
            // This overwrites the "procedura" row set by setGeneralErrorInfo with the SQL
            // procedure name.
            infoGrid.SetTextBoxControlText("procedura", errorInfo.SQLProcName);
            infoGrid.SetLabelControlText("msgNumber", errorInfo.SQLMsgNumber);
            infoGrid.SetLabelControlText("server", errorInfo.SQLServer);
            infoGrid.SetLabelControlText("spid", errorInfo.SPID.ToString());
            infoGrid.SetLabelControlText("sqlCmd", errorInfo.SQLCMD.ToString());
        }
        private void prepareForDetail(CYVETO.Sys.Error.CYVETOErrorInfo errorInfo)
        {
            // Used by every error type: it puts the wrapped message on the basic tab and adds an
            // icon.
            infoErrorMessage.CYVETOTextWrapping = TextWrapping.Wrap;
            infoErrorMessage.Text = errorInfo.ErrorMessage;
            notebookImage = new CYVETOImage();
            // The icon is loaded from the library's resources at size 48 and displayed 50 wide.
            notebookImage.Source = ImageUtils.LoadImageSourceFromDll("Images/error/Notebook.ico", 48);
                    notebookImage.Width = 50;
                    notebookImage.VerticalAlignment = VerticalAlignment.Center;
                    notebookImage.HorizontalAlignment = HorizontalAlignment.Center;
            // The icon goes into column 0 of gridZaklad. A new image is added on each call.
            Grid.SetColumn(notebookImage, 0);
            gridZaklad.Children.Add(notebookImage);
        }
        private void zobrazChybaSite(CYVETO.Sys.Error.CYVETOErrorInfo errorInfo)
        {
            prepareForDetail(errorInfo);
            // This runs after prepareForDetail, so network errors replace lblError with a fixed
            // text while the message box still shows errorInfo.ErrorMessage.
            lblError.Text = "Obecná chyba sítě.";
        }
    }
}
