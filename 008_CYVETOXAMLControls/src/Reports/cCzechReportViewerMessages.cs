/*
 * Supplies Czech texts for the ReportViewer's toolbar, menus, prompts and export dialog by
 * implementing IReportViewerMessages3. Each text is a private string field behind a public get/set
 * property. The constructor fills every text of the base interface and seven of the later ones,
 * and the rest stay null. The four message methods of the second interface and TotalPages return
 * null without using their arguments. Because every setter is public, a caller can replace any
 * single text after construction.
 */
namespace CYVETO.XAMLControls.Reports
{
    using System.Windows;
    using System.Windows.Controls;
    using Microsoft.Reporting.WinForms;

    using CYVETO.Prizpusobeni;

    /// <summary>
    /// IReportViewerMessages3 derives from IReportViewerMessages2, which derives from
    /// IReportViewerMessages, so this class carries the members of all three; the regions below
    /// group the later additions.
    /// </summary>
    public class cCzechReportViewerMessages : IReportViewerMessages3
    {
        /// <summary>
        /// Backing fields for the IReportViewerMessages texts, one per property and in the same
        /// alphabetical order as the properties below.
        /// </summary>
        private string backButtonToolTip;
        private string backMenuItemText;
        private string changeCredentialsText;
        private string currentPageTextBoxToolTip;
        private string documentMapButtonToolTip;
        private string documentMapMenuItemText;
        private string exportButtonToolTip;
        private string exportMenuItemText;
        private string falseValueText;
        private string findButtonText;
        private string findButtonToolTip;
        private string findNextButtonText;
        private string findNextButtonToolTip;
        private string firstPageButtonToolTip;
        private string lastPageButtonToolTip;
        private string nextPageButtonToolTip;
        private string noMoreMatches;
        private string nullCheckBoxText;
        private string nullCheckBoxToolTip;
        private string nullValueText;
        private string pageOf;
        private string pageSetupButtonToolTip;
        private string pageSetupMenuItemText;
        private string parameterAreaButtonToolTip;
        private string passwordPrompt;
        private string previousPageButtonToolTip;
        private string printButtonToolTip;
        private string printLayoutButtonToolTip;
        private string printLayoutMenuItemText;
        private string printMenuItemText;
        private string progressText;
        private string refreshButtonToolTip;
        private string refreshMenuItemText;
        private string searchTextBoxToolTip;
        private string selectAll;
        private string selectAValue;
        private string stopButtonToolTip;
        private string stopMenuItemText;
        private string textNotFound;
        private string totalPagesToolTip;
        private string trueValueText;
        private string userNamePrompt;
        private string viewReportButtonText;
        private string viewReportButtonToolTip;
        private string zoomControlToolTip;
        private string zoomMenuItemText;
        private string zoomToPageWidth;
        private string zoomToWholePage;
        /// <summary>
        /// Fields from here through stringToolTip back the IReportViewerMessages2 properties. Of
        /// these, the constructor sets only allFilesFilter, exportErrorTitle and processingStopped.
        /// </summary>
        private string allFilesFilter;
        private string dateToolTip;
        private string exportErrorTitle;
        private string floatToolTip;
        private string hyperlinkErrorTitle;
        private string intToolTip;
        private string messageBoxTitle;
        private string processingStopped;
        private string promptAreaErrorTitle;
        private string stringToolTip;
        /// <summary>
        /// Fields for the IReportViewerMessages3 properties.
        /// </summary>
        private string cancelLinkText;
        private string exportDialogCancelButton;
        private string exportDialogStatusText;
        private string exportDialogTitle;
        private string falseBooleanToolTip;
        private string trueBooleanToolTip;

        /// <summary>
        /// Assigns each text through its public setter, the same path an outside caller would use.
        /// All 48 texts of the first group are set, followed by seven from the later groups.
        /// </summary>
        public cCzechReportViewerMessages()
        {
            // Back to the parent report; the same text serves the toolbar button tooltip and the
            // menu item.
            this.BackButtonToolTip = "Zpět na nadřazený report";
            this.BackMenuItemText = "Zpět na nadřazený report";
            this.ChangeCredentialsText = "ChangeCredentialsText*****";
            this.CurrentPageTextBoxToolTip = "Aktuální strana";
            this.DocumentMapButtonToolTip = "DocumentMapButtonToolTip";
            this.DocumentMapMenuItemText = "Zobrazit panel seskupení";
            this.ExportButtonToolTip = "Exportovat do...";
            this.ExportMenuItemText = "Exportovat do...";
            // Czech for no; TrueValueText further down gets Ano, yes, so false and true values get
            // Czech words.
            this.FalseValueText = "Ne";
            this.FindButtonText = "Najít";
            this.FindButtonToolTip = "Najít";
            this.FindNextButtonText = "Najít následující";
            this.FindNextButtonToolTip = "Najít následující";
            // Page navigation tooltips: go to the first, last, next and, further down, previous
            // page.
            this.FirstPageButtonToolTip = "Přejít na první stranu";
            this.LastPageButtonToolTip = "Přejít na poslední stranu";
            this.NextPageButtonToolTip = "Přejít na následující stranu";
            this.NoMoreMatches = "Hledaný text nenalezen.";
            // These three are set to empty strings rather than left null, unlike the fields the
            // constructor never touches.
            this.NullCheckBoxText = "";
            this.NullCheckBoxToolTip = "";
            this.NullValueText = "";
            // Czech for of, as in page 1 of 5.
            this.PageOf = "z";
            this.PageSetupButtonToolTip = "Vzhled stránky";
            this.PageSetupMenuItemText = "Vzhled stránky";
            this.ParameterAreaButtonToolTip = "ParameterAreaButtonToolTip";
            // Credential prompts: Heslo is password, and UserNamePrompt below gets Jméno, name.
            this.PasswordPrompt = "Heslo";
            this.PreviousPageButtonToolTip = "Přejít na předchozí stranu";
            // Print and print preview texts; each string is shared by a button tooltip and its
            // menu item.
            this.PrintButtonToolTip = "Tisk...";
            this.PrintLayoutButtonToolTip = "Náhled tisku";
            this.PrintLayoutMenuItemText = "Náhled tisku";
            this.PrintMenuItemText = "Tisk...";
            this.ProgressText = "Čekejte prosím...";
            this.RefreshButtonToolTip = "Obnovit";
            this.RefreshMenuItemText = "Obnovit";
            this.SearchTextBoxToolTip = "Najít text v reportu";
            this.SelectAll = "Vybrat vše";
            this.SelectAValue = "Vyberte";
            // Stop loading, used for both the stop button tooltip and the stop menu item.
            this.StopButtonToolTip = "Ukončit načítání";
            this.StopMenuItemText = "Ukončit načítání";
            this.TextNotFound = "Hledaný text nenalezen";
            this.TotalPagesToolTip = "Celkový počet stran";
            this.TrueValueText = "Ano";
            this.UserNamePrompt = "Jméno";
            this.ViewReportButtonText = "ViewReportButtonText";
            this.ViewReportButtonToolTip = "ViewReportButtonToolTip";
            // Size, used for the zoom control tooltip and the zoom menu item; the next two lines
            // set the zoom choices fit to page width and whole page.
            this.ZoomControlToolTip = "Velikost";
            this.ZoomMenuItemText = "Velikost";
            this.ZoomToPageWidth = "Dle šířky stránky";
            this.ZoomToWholePage = "Celá stránka";
            // From here on the texts belong to IReportViewerMessages2 and IReportViewerMessages3.
            // The export dialog gets a title, a cancel button label and a status line saying
            // export is being prepared.
            this.AllFilesFilter = "Všechny soubory";
            this.ExportErrorTitle = "Export sestavy - chyba";
            this.ProcessingStopped = "Vytváření sestavy bylo zastaveno.";
            this.ExportDialogCancelButton = "Zrušit";
            this.ExportDialogStatusText = "Probíhá příprava exportu....";
            this.ExportDialogTitle = "Export sestavy";
            this.CancelLinkText = "CancelLinkText*****";
        }

        /// <summary>
        /// Every property below is a plain pass-through to its field, with no validation and no
        /// change notification; null or empty values are stored as given.
        /// </summary>
        public string BackButtonToolTip
        {
            get => this.backButtonToolTip;
            set => this.backButtonToolTip = value;
        }
        public string BackMenuItemText
        {
            get => this.backMenuItemText;
            set => this.backMenuItemText = value;
        }
        public string ChangeCredentialsText
        {
            get => this.changeCredentialsText;
            set => this.changeCredentialsText = value;
        }
        public string CurrentPageTextBoxToolTip
        {
            get => this.currentPageTextBoxToolTip;
            set => this.currentPageTextBoxToolTip = value;
        }
        public string DocumentMapButtonToolTip
        {
            get => this.documentMapButtonToolTip;
            set => this.documentMapButtonToolTip = value;
        }
        public string DocumentMapMenuItemText
        {
            get => this.documentMapMenuItemText;
            set => this.documentMapMenuItemText = value;
        }
        public string ExportButtonToolTip
        {
            get => this.exportButtonToolTip;
            set => this.exportButtonToolTip = value;
        }
        public string ExportMenuItemText
        {
            get => this.exportMenuItemText;
            set => this.exportMenuItemText = value;
        }
        public string FalseValueText
        {
            get => this.falseValueText;
            set => this.falseValueText = value;
        }
        public string FindButtonText
        {
            get => this.findButtonText;
            set => this.findButtonText = value;
        }
        public string FindButtonToolTip
        {
            get => this.findButtonToolTip;
            set => this.findButtonToolTip = value;
        }
        public string FindNextButtonText
        {
            get => this.findNextButtonText;
            set => this.findNextButtonText = value;
        }
        public string FindNextButtonToolTip
        {
            get => this.findNextButtonToolTip;
            set => this.findNextButtonToolTip = value;
        }
        public string FirstPageButtonToolTip
        {
            get => this.firstPageButtonToolTip;
            set => this.firstPageButtonToolTip = value;
        }
        public string LastPageButtonToolTip
        {
            get => this.lastPageButtonToolTip;
            set => this.lastPageButtonToolTip = value;
        }
        public string NextPageButtonToolTip
        {
            get => this.nextPageButtonToolTip;
            set => this.nextPageButtonToolTip = value;
        }
        /// <summary>
        /// A separate interface member from TextNotFound; the constructor gives both the same Czech
        /// sentence, this one with a trailing period.
        /// </summary>
        public string NoMoreMatches
        {
            get => this.noMoreMatches;
            set => this.noMoreMatches = value;
        }
        public string NullCheckBoxText
        {
            get => this.nullCheckBoxText;
            set => this.nullCheckBoxText = value;
        }
        public string NullCheckBoxToolTip
        {
            get => this.nullCheckBoxToolTip;
            set => this.nullCheckBoxToolTip = value;
        }
        public string NullValueText
        {
            get => this.nullValueText;
            set => this.nullValueText = value;
        }
        public string PageOf
        {
            get => this.pageOf;
            set => this.pageOf = value;
        }
        public string PageSetupButtonToolTip
        {
            get => this.pageSetupButtonToolTip;
            set => this.pageSetupButtonToolTip = value;
        }
        public string PageSetupMenuItemText
        {
            get => this.pageSetupMenuItemText;
            set => this.pageSetupMenuItemText = value;
        }
        public string ParameterAreaButtonToolTip
        {
            get => this.parameterAreaButtonToolTip;
            set => this.parameterAreaButtonToolTip = value;
        }
        public string PasswordPrompt
        {
            get => this.passwordPrompt;
            set => this.passwordPrompt = value;
        }
        public string PreviousPageButtonToolTip
        {
            get => this.previousPageButtonToolTip;
            set => this.previousPageButtonToolTip = value;
        }
        public string PrintButtonToolTip
        {
            get => this.printButtonToolTip;
            set => this.printButtonToolTip = value;
        }
        public string PrintLayoutButtonToolTip
        {
            get => this.printLayoutButtonToolTip;
            set => this.printLayoutButtonToolTip = value;
        }
        public string PrintLayoutMenuItemText
        {
            get => this.printLayoutMenuItemText;
            set => this.printLayoutMenuItemText = value;
        }
        public string PrintMenuItemText
        {
            get => this.printMenuItemText;
            set => this.printMenuItemText = value;
        }
        public string ProgressText
        {
            get => this.progressText;
            set => this.progressText = value;
        }
        public string RefreshButtonToolTip
        {
            get => this.refreshButtonToolTip;
            set => this.refreshButtonToolTip = value;
        }
        public string RefreshMenuItemText
        {
            get => this.refreshMenuItemText;
            set => this.refreshMenuItemText = value;
        }
        public string SearchTextBoxToolTip
        {
            get => this.searchTextBoxToolTip;
            set => this.searchTextBoxToolTip = value;
        }
        /// <summary>
        /// SelectAll and SelectAValue hold the Czech for select all and choose, set in the
        /// constructor.
        /// </summary>
        public string SelectAll
        {
            get => this.selectAll;
            set => this.selectAll = value;
        }
        public string SelectAValue
        {
            get => this.selectAValue;
            set => this.selectAValue = value;
        }
        public string StopButtonToolTip
        {
            get => this.stopButtonToolTip;
            set => this.stopButtonToolTip = value;
        }
        public string StopMenuItemText
        {
            get => this.stopMenuItemText;
            set => this.stopMenuItemText = value;
        }
        public string TextNotFound
        {
            get => this.textNotFound;
            set => this.textNotFound = value;
        }
        /// <summary>
        /// Holds the Czech for total number of pages; it is set independently of the TotalPages
        /// method at the end of the class.
        /// </summary>
        public string TotalPagesToolTip
        {
            get => this.totalPagesToolTip;
            set => this.totalPagesToolTip = value;
        }
        public string TrueValueText
        {
            get => this.trueValueText;
            set => this.trueValueText = value;
        }
        public string UserNamePrompt
        {
            get => this.userNamePrompt;
            set => this.userNamePrompt = value;
        }
        public string ViewReportButtonText
        {
            get => this.viewReportButtonText;
            set => this.viewReportButtonText = value;
        }
        public string ViewReportButtonToolTip
        {
            get => this.viewReportButtonToolTip;
            set => this.viewReportButtonToolTip = value;
        }
        public string ZoomControlToolTip
        {
            get => this.zoomControlToolTip;
            set => this.zoomControlToolTip = value;
        }
        public string ZoomMenuItemText
        {
            get => this.zoomMenuItemText;
            set => this.zoomMenuItemText = value;
        }
        public string ZoomToPageWidth
        {
            get => this.zoomToPageWidth;
            set => this.zoomToPageWidth = value;
        }
        public string ZoomToWholePage
        {
            get => this.zoomToWholePage;
            set => this.zoomToWholePage = value;
        }

        #region IReportViewerMessages2

        /// <summary>
        /// First of the IReportViewerMessages2 properties; the region runs through the four methods
        /// after StringToolTip.
        /// </summary>
        public string AllFilesFilter
        {
            get => this.allFilesFilter;
            set => this.allFilesFilter = value;
        }
        /// <summary>
        /// Never set in the constructor, so it stays null. FloatToolTip, HyperlinkErrorTitle,
        /// IntToolTip, MessageBoxTitle, PromptAreaErrorTitle and StringToolTip below stay null in
        /// the same way.
        /// </summary>
        public string DateToolTip
        {
            get => this.dateToolTip;
            set => this.dateToolTip = value;
        }
        public string ExportErrorTitle
        {
            get => this.exportErrorTitle;
            set => this.exportErrorTitle = value;
        }
        public string FloatToolTip
        {
            get => this.floatToolTip;
            set => this.floatToolTip = value;
        }
        public string HyperlinkErrorTitle
        {
            get => this.hyperlinkErrorTitle;
            set => this.hyperlinkErrorTitle = value;
        }
        public string IntToolTip
        {
            get => this.intToolTip;
            set => this.intToolTip = value;
        }
        public string MessageBoxTitle
        {
            get => this.messageBoxTitle;
            set => this.messageBoxTitle = value;
        }
        /// <summary>
        /// Set in the constructor to a message saying report creation was stopped.
        /// </summary>
        public string ProcessingStopped
        {
            get => this.processingStopped;
            set => this.processingStopped = value;
        }
        public string PromptAreaErrorTitle
        {
            get => this.promptAreaErrorTitle;
            set => this.promptAreaErrorTitle = value;
        }
        public string StringToolTip
        {
            get => this.stringToolTip;
            set => this.stringToolTip = value;
        }

        /// <summary>
        /// Returns null for any prompt and ignores the argument, so no Czech text is produced for a
        /// missing user name.
        /// </summary>
        public string CredentialMissingUserNameError(string dataSourcePrompt)
        {
            return null;
        }

        /// <summary>
        /// Returns null for every format name, so no rendering extension gets a Czech display name
        /// from this class.
        /// </summary>
        public string GetLocalizedNameForRenderingExtension(string format)
        {
            return null;
        }

        /// <summary>
        /// Returns null whatever parameter prompt is passed; ParameterMissingValueError below
        /// behaves the same.
        /// </summary>
        public string ParameterMissingSelectionError(string parameterPrompt)
        {
            return null;
        }

        public string ParameterMissingValueError(string parameterPrompt)
        {
            return null;
        }

        #endregion

        #region IReportViewerMessages3

        /// <summary>
        /// First of the IReportViewerMessages3 properties. The constructor fills the cancel link
        /// and the three export dialog texts among them.
        /// </summary>
        public string CancelLinkText
        {
            get => this.cancelLinkText;
            set => this.cancelLinkText = value;
        }
        /// <summary>
        /// Holds Zrušit, Czech for cancel, from the constructor.
        /// </summary>
        public string ExportDialogCancelButton
        {
            get => this.exportDialogCancelButton;
            set => this.exportDialogCancelButton = value;
        }
        public string ExportDialogStatusText
        {
            get => this.exportDialogStatusText;
            set => this.exportDialogStatusText = value;
        }
        public string ExportDialogTitle
        {
            get => this.exportDialogTitle;
            set => this.exportDialogTitle = value;
        }
        /// <summary>
        /// Never assigned in the constructor, so FalseBooleanToolTip and TrueBooleanToolTip read as
        /// null unless a caller sets them.
        /// </summary>
        public string FalseBooleanToolTip
        {
            get => this.falseBooleanToolTip;
            set => this.falseBooleanToolTip = value;
        }
        public string TrueBooleanToolTip
        {
            get => this.trueBooleanToolTip;
            set => this.trueBooleanToolTip = value;
        }

        /// <summary>
        /// Ignores both the page count and the count mode and returns null, so no Czech total-pages
        /// string is built here.
        /// </summary>
        public string TotalPages(int pageCount, PageCountMode pageCountMode)
        {
            return null;
        }

        #endregion 
    }
}
