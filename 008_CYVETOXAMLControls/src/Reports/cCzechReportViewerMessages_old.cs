/*
 * Supplies Czech user-interface texts to the WinForms report viewer by implementing its
 * IReportViewerMessages interface with plain string properties. The constructor fills every
 * property through its setter, so each private field holds its text from construction on; before
 * that every field is null. Getters hand back the stored string unchanged and setters overwrite
 * it, so any text can be replaced after construction and the viewer sees whatever was set last. No
 * member depends on another, so the constructor's assignments and any later overrides may happen
 * in any order.
 */
namespace CYVETO.XAMLControls.Reports
{
    /// <summary>
    /// One instance carries a complete set of texts and nothing is static, so two instances can be
    /// given different wording without affecting each other. Because every property is public
    /// read-write, callers can adjust single texts on the instance before handing it to a viewer.
    /// </summary>
    public class cCzechReportViewerMessages_old:
        Microsoft.Reporting.WinForms.IReportViewerMessages
    {
        /// <summary>
        /// Backing store for the properties below, one field per property and no field shared by
        /// two properties. Field names do not always mirror the property: BackButtonToolTip, for
        /// instance, is kept in the field named after back-button text, so check the pairing in the
        /// property body before renaming either side.
        /// </summary>
        private string baseControlBackButtonTextValue_;
        private string baseControlBackMenuItemTextValue_;
        private string baseControlChangeCredentialsTextValue_;
        private string baseControlCurrentPageTextBoxToolTipValue_;
        private string baseControlDocumentMapButtonToolTipValue_;
        private string baseControlDocumentMapMenuItemTextValue_;
        private string baseControlExportButtonToolTipValue_;
        private string baseControlExportMenuItemTextValue_;
        private string baseControlFalseValueTextValue_;
        private string baseControlFindButtonTextValue_;
        private string baseControlFindButtonToolTipValue_;
        private string baseControlFindNextButtonTextValue_;
        private string baseControlFindNextButtonToolTipValue_;
        private string baseControlFirstPageButtonToolTipValue_;
        private string baseControlLastPageButtonToolTipValue_;
        private string baseControlNextPageButtonToolTipValue_;
        private string baseControlNoMoreMatchesValue_;
        private string baseControlNullCheckBoxTextValue_;
        private string baseControlNullCheckBoxToolTipValue_;
        private string baseControlNullValueTextValue_;
        private string baseControlPageOfValue_;
        private string baseControlPageSetupButtonToolTipValue_;
        private string baseControlPageSetupMenuItemTextValue_;
        private string baseControlParameterAreaButtonToolTipValue_;
        private string baseControlPasswordPromptValue_;
        private string baseControlPreviousPageButtonToolTipValue_;
        private string baseControlPrintButtonToolTipValue_;
        private string baseControlPrintLayoutButtonToolTipValue_;
        private string baseControlPrintLayoutMenuItemTextValue_;
        private string baseControlPrintMenuItemTextValue_;
        private string baseControlProgressTextValue_;
        private string baseControlRefreshButtonToolTipValue_;
        private string baseControlRefreshMenuItemTextValue_;
        private string baseControlSearchTextBoxToolTipValue_;
        private string baseControlSelectAllValue_;
        private string baseControlSelectAValueValue_;
        private string baseControlStopButtonToolTipValue_;
        private string baseControlStopMenuItemTextValue_;
        private string baseControlTextNotFoundValue_;
        private string baseControlTotalPagesToolTipValue_;
        private string baseControlTrueValueTextValue_;
        private string baseControlUserNamePromptValue_;
        private string baseControlViewReportButtonTextValue_;
        private string baseControlViewReportButtonToolTipValue_;
        private string baseControlZoomControlToolTipValue_;
        private string baseControlZoomMenuItemTextValue_;
        private string baseControlZoomToPageWidthValue_;
        private string baseControlZoomToWholePageValue_;
        /// <summary>
        /// Assigns all forty-eight texts through the property setters rather than the fields, so
        /// each value lands in whichever field the property body names. Leaving a property out here
        /// would leave its field null, and the getter would then return null to the viewer. Each
        /// assignment is independent of the others, so the order of these lines carries no meaning.
        /// </summary>
        public cCzechReportViewerMessages_old()
        {
            // The toolbar button and the menu entry for returning to the parent report start with
            // the same wording; the export, find, find next, page setup, print layout, print,
            // refresh, stop and zoom pairs below follow the same pattern.
            this.BackButtonToolTip = "Zpět na nadřazený report";
            this.BackMenuItemText = "Zpět na nadřazený report";
            this.ChangeCredentialsText = "ChangeCredentialsText";
            this.CurrentPageTextBoxToolTip = "Aktuální strana";
            this.DocumentMapButtonToolTip = "DocumentMapButtonToolTip";
            this.DocumentMapMenuItemText = "Zobrazit panel seskupení";
            this.ExportButtonToolTip = "Exportovat do...";
            this.ExportMenuItemText = "Exportovat do...";
            // Label for a false boolean value; TrueValueText further down is its counterpart, so
            // the two are best changed together to keep the pair consistent.
            this.FalseValueText = "Ne";
            this.FindButtonText = "Najít";
            this.FindButtonToolTip = "Najít";
            this.FindNextButtonText = "Najít následující";
            this.FindNextButtonToolTip = "Najít následující";
            this.FirstPageButtonToolTip = "Přejít na první stranu";
            this.LastPageButtonToolTip = "Přejít na poslední stranu";
            this.NextPageButtonToolTip = "Přejít na následující stranu";
            // NoMoreMatches and TextNotFound carry the same sentence and differ only by the
            // trailing full stop.
            this.NoMoreMatches = "Hledaný text nenalezen.";
            this.NullCheckBoxText = "";
            this.NullCheckBoxToolTip = "";
            this.NullValueText = "";
            // A single connecting word meant to sit between the current page number and the total
            // page count, as in 3 z 10 for page three of ten.
            this.PageOf = "z";
            this.PageSetupButtonToolTip = "Vzhled stránky";
            this.PageSetupMenuItemText = "Vzhled stránky";
            this.ParameterAreaButtonToolTip = "ParameterAreaButtonToolTip";
            // Credential prompt; UserNamePrompt below completes the pair.
            this.PasswordPrompt = "Heslo";
            this.PreviousPageButtonToolTip = "Přejít na předchozí stranu";
            this.PrintButtonToolTip = "Tisk...";
            this.PrintLayoutButtonToolTip = "Náhled tisku";
            this.PrintLayoutMenuItemText = "Náhled tisku";
            this.PrintMenuItemText = "Tisk...";
            this.ProgressText = "Čekejte prosím...";
            this.RefreshButtonToolTip = "Obnovit";
            this.RefreshMenuItemText = "Obnovit";
            this.SearchTextBoxToolTip = "Najít text v reportu";
            // Texts for parameter value lists: SelectAll for the entry covering every value and
            // SelectAValue as the prompt before a choice is made.
            this.SelectAll = "Vybrat vše";
            this.SelectAValue = "Vyberte";
            this.StopButtonToolTip = "Ukončit načítání";
            this.StopMenuItemText = "Ukončit načítání";
            this.TextNotFound = "Hledaný text nenalezen";
            this.TotalPagesToolTip = "Celkový počet stran";
            this.TrueValueText = "Ano";
            this.UserNamePrompt = "Jméno";
            this.ViewReportButtonText = "ViewReportButtonText";
            this.ViewReportButtonToolTip = "ViewReportButtonToolTip";
            this.ZoomControlToolTip = "Velikost";
            this.ZoomMenuItemText = "Velikost";
            // The two zoom presets, fit to page width and whole page; ZoomControlToolTip and
            // ZoomMenuItemText above label the zoom control itself.
            this.ZoomToPageWidth = "Dle šířky stránky";
            this.ZoomToWholePage = "Celá stránka";
        }
        /// <summary>
        /// Interface property read by the viewer for the back button tooltip. Both accessors use
        /// baseControlBackButtonTextValue_, whose name says text rather than tooltip; keep getter
        /// and setter pointing at the same field, or a value set here would not come back from the
        /// getter.
        /// </summary>
        public string BackButtonToolTip
        {
            get
            {
                // Returns the stored string as is, with no fallback, so whatever a later setter
                // call stored, null included, reaches the viewer unchanged.
                return this.baseControlBackButtonTextValue_;
            }
            set
            {
                // No validation or trimming: any string, including null, replaces the current
                // text.
                this.baseControlBackButtonTextValue_ = value;
            }
        }
        /// <summary>
        /// Back menu entry with its own field, so changing BackButtonToolTip after construction
        /// leaves this text as it was even though both start equal.
        /// </summary>
        public string BackMenuItemText
        {
            get
            {
                return this.baseControlBackMenuItemTextValue_;
            }
            set
            {
                this.baseControlBackMenuItemTextValue_ = value;
            }
        }
        /// <summary>
        /// Plain pass-through to its own field; the constructor's value can be replaced by
        /// assigning this property before the instance is handed to a viewer.
        /// </summary>
        public string ChangeCredentialsText
        {
            get
            {
                return this.baseControlChangeCredentialsTextValue_;
            }
            set
            {
                this.baseControlChangeCredentialsTextValue_ = value;
            }
        }
        /// <summary>
        /// Tooltip for the box holding the current page number; the total is labelled separately by
        /// TotalPagesToolTip.
        /// </summary>
        public string CurrentPageTextBoxToolTip
        {
            get
            {
                return this.baseControlCurrentPageTextBoxToolTipValue_;
            }
            set
            {
                this.baseControlCurrentPageTextBoxToolTipValue_ = value;
            }
        }
        public string DocumentMapButtonToolTip
        {
            get
            {
                return this.baseControlDocumentMapButtonToolTipValue_;
            }
            set
            {
                this.baseControlDocumentMapButtonToolTipValue_ = value;
            }
        }
        public string DocumentMapMenuItemText
        {
            get
            {
                return this.baseControlDocumentMapMenuItemTextValue_;
            }
            set
            {
                this.baseControlDocumentMapMenuItemTextValue_ = value;
            }
        }
        public string ExportButtonToolTip
        {
            get
            {
                return this.baseControlExportButtonToolTipValue_;
            }
            set
            {
                this.baseControlExportButtonToolTipValue_ = value;
            }
        }
        public string ExportMenuItemText
        {
            get
            {
                return this.baseControlExportMenuItemTextValue_;
            }
            set
            {
                this.baseControlExportMenuItemTextValue_ = value;
            }
        }
        /// <summary>
        /// Counterpart of TrueValueText; nothing ties the two fields together, so the viewer shows
        /// whatever each one currently holds.
        /// </summary>
        public string FalseValueText
        {
            get
            {
                return this.baseControlFalseValueTextValue_;
            }
            set
            {
                this.baseControlFalseValueTextValue_ = value;
            }
        }
        public string FindButtonText
        {
            get
            {
                return this.baseControlFindButtonTextValue_;
            }
            set
            {
                this.baseControlFindButtonTextValue_ = value;
            }
        }
        public string FindButtonToolTip
        {
            get
            {
                return this.baseControlFindButtonToolTipValue_;
            }
            set
            {
                this.baseControlFindButtonToolTipValue_ = value;
            }
        }
        public string FindNextButtonText
        {
            get
            {
                return this.baseControlFindNextButtonTextValue_;
            }
            set
            {
                this.baseControlFindNextButtonTextValue_ = value;
            }
        }
        public string FindNextButtonToolTip
        {
            get
            {
                return this.baseControlFindNextButtonToolTipValue_;
            }
            set
            {
                this.baseControlFindNextButtonToolTipValue_ = value;
            }
        }
        /// <summary>
        /// The four page-navigation tooltips (first, last, next and previous) are separate
        /// properties, and each stores only its own text.
        /// </summary>
        public string FirstPageButtonToolTip
        {
            get
            {
                return this.baseControlFirstPageButtonToolTipValue_;
            }
            set
            {
                this.baseControlFirstPageButtonToolTipValue_ = value;
            }
        }
        public string LastPageButtonToolTip
        {
            get
            {
                return this.baseControlLastPageButtonToolTipValue_;
            }
            set
            {
                this.baseControlLastPageButtonToolTipValue_ = value;
            }
        }
        public string NextPageButtonToolTip
        {
            get
            {
                return this.baseControlNextPageButtonToolTipValue_;
            }
            set
            {
                this.baseControlNextPageButtonToolTipValue_ = value;
            }
        }
        /// <summary>
        /// Setting NoMoreMatches does not update TextNotFound; the two are kept in separate fields
        /// even though the constructor gives them nearly the same sentence.
        /// </summary>
        public string NoMoreMatches
        {
            get
            {
                return this.baseControlNoMoreMatchesValue_;
            }
            set
            {
                this.baseControlNoMoreMatchesValue_ = value;
            }
        }
        public string NullCheckBoxText
        {
            get
            {
                return this.baseControlNullCheckBoxTextValue_;
            }
            set
            {
                this.baseControlNullCheckBoxTextValue_ = value;
            }
        }
        public string NullCheckBoxToolTip
        {
            get
            {
                return this.baseControlNullCheckBoxToolTipValue_;
            }
            set
            {
                this.baseControlNullCheckBoxToolTipValue_ = value;
            }
        }
        public string NullValueText
        {
            get
            {
                return this.baseControlNullValueTextValue_;
            }
            set
            {
                this.baseControlNullValueTextValue_ = value;
            }
        }
        /// <summary>
        /// Holds only the connecting word of the page counter; the page numbers themselves are not
        /// part of this string.
        /// </summary>
        public string PageOf
        {
            get
            {
                return this.baseControlPageOfValue_;
            }
            set
            {
                this.baseControlPageOfValue_ = value;
            }
        }
        public string PageSetupButtonToolTip
        {
            get
            {
                return this.baseControlPageSetupButtonToolTipValue_;
            }
            set
            {
                this.baseControlPageSetupButtonToolTipValue_ = value;
            }
        }
        public string PageSetupMenuItemText
        {
            get
            {
                return this.baseControlPageSetupMenuItemTextValue_;
            }
            set
            {
                this.baseControlPageSetupMenuItemTextValue_ = value;
            }
        }
        public string ParameterAreaButtonToolTip
        {
            get
            {
                return this.baseControlParameterAreaButtonToolTipValue_;
            }
            set
            {
                this.baseControlParameterAreaButtonToolTipValue_ = value;
            }
        }
        /// <summary>
        /// Together with UserNamePrompt it labels the credential inputs; both are stored strings
        /// with no formatting applied on read.
        /// </summary>
        public string PasswordPrompt
        {
            get
            {
                return this.baseControlPasswordPromptValue_;
            }
            set
            {
                this.baseControlPasswordPromptValue_ = value;
            }
        }
        public string PreviousPageButtonToolTip
        {
            get
            {
                return this.baseControlPreviousPageButtonToolTipValue_;
            }
            set
            {
                this.baseControlPreviousPageButtonToolTipValue_ = value;
            }
        }
        /// <summary>
        /// Print button tooltip; PrintMenuItemText starts with the same text but in a separate
        /// field, while the two PrintLayout properties hold the print preview wording.
        /// </summary>
        public string PrintButtonToolTip
        {
            get
            {
                return this.baseControlPrintButtonToolTipValue_;
            }
            set
            {
                this.baseControlPrintButtonToolTipValue_ = value;
            }
        }
        public string PrintLayoutButtonToolTip
        {
            get
            {
                return this.baseControlPrintLayoutButtonToolTipValue_;
            }
            set
            {
                this.baseControlPrintLayoutButtonToolTipValue_ = value;
            }
        }
        public string PrintLayoutMenuItemText
        {
            get
            {
                return this.baseControlPrintLayoutMenuItemTextValue_;
            }
            set
            {
                this.baseControlPrintLayoutMenuItemTextValue_ = value;
            }
        }
        public string PrintMenuItemText
        {
            get
            {
                return this.baseControlPrintMenuItemTextValue_;
            }
            set
            {
                this.baseControlPrintMenuItemTextValue_ = value;
            }
        }
        /// <summary>
        /// Text shown while the viewer is busy; the getter returns whatever was set last, so
        /// replacing it later affects only reads made after the change.
        /// </summary>
        public string ProgressText
        {
            get
            {
                return this.baseControlProgressTextValue_;
            }
            set
            {
                this.baseControlProgressTextValue_ = value;
            }
        }
        public string RefreshButtonToolTip
        {
            get
            {
                return this.baseControlRefreshButtonToolTipValue_;
            }
            set
            {
                this.baseControlRefreshButtonToolTipValue_ = value;
            }
        }
        public string RefreshMenuItemText
        {
            get
            {
                return this.baseControlRefreshMenuItemTextValue_;
            }
            set
            {
                this.baseControlRefreshMenuItemTextValue_ = value;
            }
        }
        public string SearchTextBoxToolTip
        {
            get
            {
                return this.baseControlSearchTextBoxToolTipValue_;
            }
            set
            {
                this.baseControlSearchTextBoxToolTipValue_ = value;
            }
        }
        /// <summary>
        /// Paired with SelectAValue; each keeps its own field, so one can be reworded without
        /// touching the other.
        /// </summary>
        public string SelectAll
        {
            get
            {
                return this.baseControlSelectAllValue_;
            }
            set
            {
                this.baseControlSelectAllValue_ = value;
            }
        }
        public string SelectAValue
        {
            get
            {
                return this.baseControlSelectAValueValue_;
            }
            set
            {
                this.baseControlSelectAValueValue_ = value;
            }
        }
        public string StopButtonToolTip
        {
            get
            {
                return this.baseControlStopButtonToolTipValue_;
            }
            set
            {
                this.baseControlStopButtonToolTipValue_ = value;
            }
        }
        public string StopMenuItemText
        {
            get
            {
                return this.baseControlStopMenuItemTextValue_;
            }
            set
            {
                this.baseControlStopMenuItemTextValue_ = value;
            }
        }
        /// <summary>
        /// TextNotFound and NoMoreMatches are distinct fields, so when changing one message, decide
        /// whether the other needs the same wording.
        /// </summary>
        public string TextNotFound
        {
            get
            {
                return this.baseControlTextNotFoundValue_;
            }
            set
            {
                this.baseControlTextNotFoundValue_ = value;
            }
        }
        public string TotalPagesToolTip
        {
            get
            {
                return this.baseControlTotalPagesToolTipValue_;
            }
            set
            {
                this.baseControlTotalPagesToolTipValue_ = value;
            }
        }
        /// <summary>
        /// Counterpart of FalseValueText; the constructor sets the two as a yes/no pair.
        /// </summary>
        public string TrueValueText
        {
            get
            {
                return this.baseControlTrueValueTextValue_;
            }
            set
            {
                this.baseControlTrueValueTextValue_ = value;
            }
        }
        /// <summary>
        /// Second half of the credential prompt pair started by PasswordPrompt.
        /// </summary>
        public string UserNamePrompt
        {
            get
            {
                return this.baseControlUserNamePromptValue_;
            }
            set
            {
                this.baseControlUserNamePromptValue_ = value;
            }
        }
        public string ViewReportButtonText
        {
            get
            {
                return this.baseControlViewReportButtonTextValue_;
            }
            set
            {
                this.baseControlViewReportButtonTextValue_ = value;
            }
        }
        /// <summary>
        /// ViewReportButtonText and ViewReportButtonToolTip are independent; each getter reads only
        /// its own field.
        /// </summary>
        public string ViewReportButtonToolTip
        {
            get
            {
                return this.baseControlViewReportButtonToolTipValue_;
            }
            set
            {
                this.baseControlViewReportButtonToolTipValue_ = value;
            }
        }
        /// <summary>
        /// Shares its starting text with ZoomMenuItemText, but the two live in separate fields and
        /// can diverge after construction.
        /// </summary>
        public string ZoomControlToolTip
        {
            get
            {
                return this.baseControlZoomControlToolTipValue_;
            }
            set
            {
                this.baseControlZoomControlToolTipValue_ = value;
            }
        }
        public string ZoomMenuItemText
        {
            get
            {
                return this.baseControlZoomMenuItemTextValue_;
            }
            set
            {
                this.baseControlZoomMenuItemTextValue_ = value;
            }
        }
        /// <summary>
        /// First of the two zoom preset labels; stored like every other text, with no check on the
        /// value.
        /// </summary>
        public string ZoomToPageWidth
        {
            get
            {
                return this.baseControlZoomToPageWidthValue_;
            }
            set
            {
                this.baseControlZoomToPageWidthValue_ = value;
            }
        }
        /// <summary>
        /// Last of the forty-eight properties; like each of them it maps to exactly one private
        /// field declared at the top of the class.
        /// </summary>
        public string ZoomToWholePage
        {
            get
            {
                return this.baseControlZoomToWholePageValue_;
            }
            set
            {
                this.baseControlZoomToWholePageValue_ = value;
            }
        }
    }
}
