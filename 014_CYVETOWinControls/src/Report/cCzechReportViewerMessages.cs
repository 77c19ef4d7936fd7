using System;
using Microsoft.Reporting.WinForms;

namespace CYVETO.WinControls.Report
{
	/// <summary>
	/// Czech texts for the Report Viewer control.
	/// </summary>
	public class cCzechReportViewerMessages : IReportViewerMessages3
	{
		/// <summary>
		/// Every field starts with its Czech text and is read through the matching interface
		/// property. A setter replaces the text for this instance only, so one viewer can override
		/// a single label without affecting others built from a new instance.
		/// </summary>
		private string _AllFilesFilter = "Všechny soubory";
		private string _BackButtonToolTip = "Zpět na nadřazený report";
		private string _BackMenuItemText = "Zpět na nadřazený report";
		private string _CancelLinkText = "CancelLinkText*****";
		private string _ChangeCredentialsText = "ChangeCredentialsText*****";
		private string _CurrentPageTextBoxToolTip = "Aktuální strana";
		/// <summary>
		/// Fields with no initializer stay null until a caller assigns one. The Report Viewer
		/// treats a null message as a request for its own built-in text, so these entries keep the
		/// control's default wording.
		/// </summary>
		private string _DateToolTip;
		private string _DocumentMapButtonToolTip = "DocumentMapButtonToolTip";
		private string _DocumentMapMenuItemText = "Zobrazit panel seskupení";
		/// <summary>
		/// This field is named _ErrorTitle but backs the ExportErrorTitle property, which is why it
		/// holds the export error caption.
		/// </summary>
		private string _ErrorTitle = "Export sestavy - chyba";
		private string _ExportButtonToolTip = "Exportovat do...";
		private string _ExportDialogCancelButton = "Zrušit";
		private string _ExportDialogStatusText = "Probíhá příprava exportu....";
		private string _ExportDialogTitle = "Export sestavy";
		private string _ExportMenuItemText = "Exportovat do...";
		/// <summary>
		/// This stays null like the other tooltip fields without an initializer, so the Boolean
		/// tooltip keeps the viewer's default text while the matching value text below is Czech.
		/// </summary>
		private string _FalseBooleanToolTip;
		/// <summary>
		/// This is the text shown for a false value, as opposed to the tooltip held in
		/// _FalseBooleanToolTip.
		/// </summary>
		private string _FalseValueText = "Ne";
		private string _FindButtonText = "Najít";
		private string _FindButtonToolTip = "Najít";
		private string _FindNextButtonText = "Najít následující";
		private string _FindNextButtonToolTip = "Najít následující";
		private string _FirstPageButtonToolTip = "Přejít na první stranu";
		private string _FloatToolTip;
		/// <summary>
		/// This stays null, so hyperlink error dialogs use the viewer's default title.
		/// </summary>
		private string _HyperlinkErrorTitle;
		private string _IntToolTip;
		private string _LastPageButtonToolTip = "Přejít na poslední stranu";
		/// <summary>
		/// This stays null, so general message dialogs use the viewer's default caption.
		/// </summary>
		private string _MessageBoxTitle;
		private string _NextPageButtonToolTip = "Přejít na následující stranu";
		private string _NoMoreMatches = "Hledaný text nenalezen.";
		private string _NullCheckBoxText = "*****";
		private string _NullCheckBoxToolTip = "*****";
		private string _NullValueText = "*****";
		/// <summary>
		/// This is only the connecting word placed between the current page number and the total
		/// page count. Spacing and the numbers come from the viewer.
		/// </summary>
		private string _PageOf = "z";
		private string _PageSetupButtonToolTip = "Vzhled stránky";
		private string _PageSetupMenuItemText = "Vzhled stránky";
		private string _ParameterAreaButtonToolTip = "ParameterAreaButtonToolTip";
		private string _PasswordPrompt = "Heslo";
		private string _PreviousPageButtonToolTip = "Přejít na předchozí stranu";
		/// <summary>
		/// The button tooltip and the menu item share the same wording but have separate fields, so
		/// editing one leaves the other unchanged.
		/// </summary>
		private string _PrintButtonToolTip = "Tisk...";
		private string _PrintLayoutButtonToolTip = "Náhled tisku";
		private string _PrintLayoutMenuItemText = "Náhled tisku";
		private string _PrintMenuItemText = "Tisk...";
		private string _ProcessingStopped = "Vytváření sestavy bylo zastaveno.";
		private string _ProgressText = "Čekejte prosím...";
		/// <summary>
		/// This stays null, so prompt area error dialogs use the viewer's default title.
		/// </summary>
		private string _PromptAreaErrorTitle;
		private string _RefreshButtonToolTip = "Obnovit";
		private string _RefreshMenuItemText = "Obnovit";
		private string _SearchTextBoxToolTip = "Najít text v reportu";
		private string _SelectAll = "Vybrat vše";
		private string _SelectAValue = "Vyberte";
		private string _StopButtonToolTip = "Ukončit načítání";
		private string _StopMenuItemText = "Ukončit načítání";
		private string _StringToolTip;
		/// <summary>
		/// This is close to _NoMoreMatches but is a separate message with its own field, so the two
		/// can differ, for example in the trailing period.
		/// </summary>
		private string _TextNotFound = "Hledaný text nenalezen";
		private string _TotalPagesToolTip = "Celkový počet stran";
		private string _TrueBooleanToolTip;
		private string _TrueValueText = "Ano";
		private string _UserNamePrompt = "Jméno";
		private string _ViewReportButtonText = "ViewReportButtonText";
		private string _ViewReportButtonToolTip = "ViewReportButtonToolTip";
		private string _ZoomControlToolTip = "Velikost";
		private string _ZoomMenuItemText = "Velikost";
		private string _ZoomToPageWidth = "Dle šířky stránky";
		private string _ZoomToWholePage = "Celá stránka";

		/// <summary>
		/// Creates a new instance of cCzechReportViewerMessages class.
		/// </summary>
		public cCzechReportViewerMessages()
		{
		}

		#region IReportViewerMessages Members

		/// <summary>
		/// Gets the localized text for the report viewer BackButton ToolTip property.
		/// </summary>
		/// <returns>The localized text for the report viewer BackButton ToolTip property.</returns>
		public string BackButtonToolTip
		{
			// The getter returns whatever was last assigned, including null or an empty string.
			// The setter does no checking.
			get { return this._BackButtonToolTip; }
            set { this._BackButtonToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer BackMenuItem Text property.
        /// </summary>
        /// <returns>The localized text for the report viewer BackMenuItem Text property.</returns>
        public string BackMenuItemText
        {
            get { return this._BackMenuItemText; }
            set { this._BackMenuItemText = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer ChangeCredentials Text property.
        /// </summary>
        /// <returns>The localized text for the report viewer ChangeCredentials Text property.</returns>
        public string ChangeCredentialsText
        {
            get { return this._ChangeCredentialsText; }
            set { this._ChangeCredentialsText = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer CurrentPageTextBox ToolTip property.
        /// </summary>
        /// <returns>The localized text for the report viewer CurrentPageTextBox ToolTip property.</returns>
        public string CurrentPageTextBoxToolTip
        {
            get { return this._CurrentPageTextBoxToolTip; }
            set { this._CurrentPageTextBoxToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer DocumentMapButton ToolTip property.
        /// </summary>
        /// <returns>The localized text for the report viewer DocumentMapButton ToolTip property.</returns>
        public string DocumentMapButtonToolTip
        {
            get { return this._DocumentMapButtonToolTip; }
            set { this._DocumentMapButtonToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer DocumentMapMenuItem Text property.
        /// </summary>
        /// <returns>The localized text for the report viewer DocumentMapMenuItem Text property.</returns>
        public string DocumentMapMenuItemText
        {
            get { return this._DocumentMapMenuItemText; }
            set { this._DocumentMapMenuItemText = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer ExportButton ToolTip property.
        /// </summary>
        /// <returns>The localized text for the report viewer ExportButton ToolTip property.</returns>
        public string ExportButtonToolTip
        {
            get { return this._ExportButtonToolTip; }
            set { this._ExportButtonToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer ExportMenuItem Text property.
        /// </summary>
        /// <returns>The localized text for the report viewer ExportMenuItem Text property.</returns>
        public string ExportMenuItemText
        {
            get { return this._ExportMenuItemText; }
            set { this._ExportMenuItemText = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer FalseValue property.
        /// </summary>
        /// <returns>The localized text for the report viewer FalseValue property.</returns>
        public string FalseValueText
        {
            get { return this._FalseValueText; }
            set { this._FalseValueText = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer FindButton Text property.
        /// </summary>
        /// <returns>The localized text for the report viewer FindButton Text property.</returns>
        public string FindButtonText
        {
            get { return this._FindButtonText; }
            set { this._FindButtonText = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer FindButton ToolTip property.
        /// </summary>
        /// <returns>The localized text for the report viewer FindButton ToolTip property.</returns>
        public string FindButtonToolTip
        {
            get { return this._FindButtonToolTip; }
            set { this._FindButtonToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer FindNextButton Text property.
        /// </summary>
        /// <returns>The localized text for the report viewer FindNextButton Text property.</returns>
        public string FindNextButtonText
        {
            get { return this._FindNextButtonText; }
            set { this._FindNextButtonText = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer FindNextButton ToolTip property.
        /// </summary>
        /// <returns>The localized text for the report viewer FindNextButton ToolTip property.</returns>
        public string FindNextButtonToolTip
        {
            get { return this._FindNextButtonToolTip; }
            set { this._FindNextButtonToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer FirstPageButton ToolTip property.
        /// </summary>
        /// <returns>The localized text for the report viewer FirstPageButton ToolTip property.</returns>
        public string FirstPageButtonToolTip
        {
            get { return this._FirstPageButtonToolTip; }
            set { this._FirstPageButtonToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer LastPageButton ToolTip property.
        /// </summary>
        /// <returns>The localized text for the report viewer LastPageButton ToolTip property.</returns>
        public string LastPageButtonToolTip
        {
            get { return this._LastPageButtonToolTip; }
            set { this._LastPageButtonToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer NextPageButton ToolTip property.
        /// </summary>
        /// <returns>The localized text for the report viewer NextPageButton ToolTip property.</returns>
        public string NextPageButtonToolTip
        {
            get { return this._NextPageButtonToolTip; }
            set { this._NextPageButtonToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer NoMoreMatches property.
        /// </summary>
        /// <returns>The localized text for the report viewer NoMoreMatches property.</returns>
        public string NoMoreMatches
        {
            get { return this._NoMoreMatches; }
            set { this._NoMoreMatches = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer NullCheckBoxText property.
        /// </summary>
        /// <returns>The localized text for the report viewer NullCheckBoxText property.</returns>
        public string NullCheckBoxText
        {
            get { return this._NullCheckBoxText; }
            set { this._NullCheckBoxText = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer NullCheckBoxToolTip property.
        /// </summary>
        /// <returns>The localized text for the report viewer NullCheckBoxToolTip property.</returns>
        public string NullCheckBoxToolTip
        {
            get { return this._NullCheckBoxToolTip; }
            set { this._NullCheckBoxToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer NullValue property.
        /// </summary>
        /// <returns>The localized text for the report viewer NullValue property.</returns>
        public string NullValueText
        {
            get { return this._NullValueText; }
            set { this._NullValueText = value; }
        }

        /// <summary>
        /// Gets the localized text for the PageOf string.
        /// </summary>
        /// <returns></returns>
        public string PageOf
        {
            get { return this._PageOf; }
            // Assigning null here makes the viewer fall back to its own connecting word for the
            // page counter.
            set { this._PageOf = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer PageSetupButton ToolTip property.
        /// </summary>
        /// <returns>The localized text for the report viewer PageSetupButton ToolTip property.</returns>
        public string PageSetupButtonToolTip
        {
            get { return this._PageSetupButtonToolTip; }
            set { this._PageSetupButtonToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer PageSetupMenuItem Text property.
        /// </summary>
        /// <returns>The localized text for the report viewer PageSetupMenuItem Text property.</returns>
        public string PageSetupMenuItemText
        {
            get { return this._PageSetupMenuItemText; }
            set { this._PageSetupMenuItemText = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer ParameterAreaButton ToolTip property.
        /// </summary>
        /// <returns>The localized text for the report viewer ParameterAreaButton ToolTip property.</returns>
        public string ParameterAreaButtonToolTip
        {
            get { return this._ParameterAreaButtonToolTip; }
            set { this._ParameterAreaButtonToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer PasswordPrompt property.
        /// </summary>
        /// <returns>The localized text for the report viewer PasswordPrompt property.</returns>
        public string PasswordPrompt
        {
            get { return this._PasswordPrompt; }
            set { this._PasswordPrompt = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer PreviousPageButton ToolTip property.
        /// </summary>
        /// <returns>The localized text for the report viewer PreviousPageButton ToolTip property.</returns>
        public string PreviousPageButtonToolTip
        {
            get { return this._PreviousPageButtonToolTip; }
            set { this._PreviousPageButtonToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer PrintButton ToolTip property.
        /// </summary>
        /// <returns>The localized text for the report viewer PrintButton ToolTip property.</returns>
        public string PrintButtonToolTip
        {
            get { return this._PrintButtonToolTip; }
            set { this._PrintButtonToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer PrintLayoutButton ToolTip property.
        /// </summary>
        /// <returns>The localized text for the report viewer PrintLayoutButton ToolTip property.</returns>
        public string PrintLayoutButtonToolTip
        {
            get { return this._PrintLayoutButtonToolTip; }
            set { this._PrintLayoutButtonToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer PrintLayoutMenuItem Text property.
        /// </summary>
        /// <returns>The localized text for the report viewer PrintLayoutMenuItem Text property.</returns>
        public string PrintLayoutMenuItemText
        {
            get { return this._PrintLayoutMenuItemText; }
            set { this._PrintLayoutMenuItemText = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer PrintMenuItem Text property.
        /// </summary>
        /// <returns>The localized text for the report viewer PrintMenuItem Text property.</returns>
        public string PrintMenuItemText
        {
            get { return this._PrintMenuItemText; }
            set { this._PrintMenuItemText = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer ProcessingStopped property.
        /// </summary>
        /// <returns>The localized text for the report viewer ProcessingStopped property.</returns>
        public string ProcessingStopped
        {
            get { return this._ProcessingStopped; }
            set { this._ProcessingStopped = value; }
        }

        /// <summary>
        /// Gets the localized text shown while the report is being processed.
        /// </summary>
        public string ProgressText
        {
            get { return this._ProgressText; }
            set { this._ProgressText = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer RefreshButton ToolTip property.
        /// </summary>
        /// <returns>The localized text for the report viewer RefreshButton ToolTip property.</returns>
        public string RefreshButtonToolTip
        {
            get { return this._RefreshButtonToolTip; }
            set { this._RefreshButtonToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer RefreshMenuItem Text property.
        /// </summary>
        /// <returns>The localized text for the report viewer RefreshMenuItem Text property.</returns>
        public string RefreshMenuItemText
        {
            get { return this._RefreshMenuItemText; }
            set { this._RefreshMenuItemText = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer SearchTextBox ToolTip property.
        /// </summary>
        /// <returns>The localized text for the report viewer SearchTextBox ToolTip property.</returns>
        public string SearchTextBoxToolTip
        {
            get { return this._SearchTextBoxToolTip; }
            set { this._SearchTextBoxToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer SelectAll property.
        /// </summary>
        /// <returns>The localized text for the report viewer SelectAll property.</returns>
        public string SelectAll
        {
            get { return this._SelectAll; }
            set { this._SelectAll = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer SelectAValue property.
        /// </summary>
        /// <returns>The localized text for the report viewer SelectAValue property.</returns>
        public string SelectAValue
        {
            get { return this._SelectAValue; }
            set { this._SelectAValue = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer StopButton ToolTip property.
        /// </summary>
        /// <returns>The localized text for the report viewer StopButton ToolTip property.</returns>
        public string StopButtonToolTip
        {
            get { return this._StopButtonToolTip; }
            set { this._StopButtonToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer StopMenuItem Text property.
        /// </summary>
        /// <returns>The localized text for the report viewer StopMenuItem Text property.</returns>
        public string StopMenuItemText
        {
            get { return this._StopMenuItemText; }
            set { this._StopMenuItemText = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer TextNotFound property.
        /// </summary>
        /// <returns>The localized text for the report viewer TextNotFound property.</returns>
        public string TextNotFound
        {
            get { return this._TextNotFound; }
            set { this._TextNotFound = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer TotalPagesTextBox ToolTip property.
        /// </summary>
        /// <returns>The localized text for the report viewer TotalPagesTextBox ToolTip property.</returns>
        public string TotalPagesToolTip
        {
            get { return this._TotalPagesToolTip; }
            set { this._TotalPagesToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer TrueValue property.
        /// </summary>
        /// <returns>The localized text for the report viewer TrueValue property.</returns>
        public string TrueValueText
        {
            get { return this._TrueValueText; }
            set { this._TrueValueText = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer UserNamePrompt property.
        /// </summary>
        /// <returns>The localized text for the report viewer UserNamePrompt property.</returns>
        public string UserNamePrompt
        {
            get { return this._UserNamePrompt; }
            set { this._UserNamePrompt = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer ViewReportButton Text property.
        /// </summary>
        /// <returns>The localized text for the report viewer ViewReportButton Text property.</returns>
        public string ViewReportButtonText
        {
            get { return this._ViewReportButtonText; }
            set { this._ViewReportButtonText = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer ViewReportButton ToolTip property.
        /// </summary>
        /// <returns>The localized text for the report viewer ViewReportButton ToolTip property.</returns>
        public string ViewReportButtonToolTip
        {
            get { return this._ViewReportButtonToolTip; }
            set { this._ViewReportButtonToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer ZoomControlToolTip property.
        /// </summary>
        /// <returns>The localized text for the report viewer ZoomControlToolTip property.</returns>
        public string ZoomControlToolTip
        {
            get { return this._ZoomControlToolTip; }
            set { this._ZoomControlToolTip = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer ZoomMenu Text property.
        /// </summary>
        /// <returns>The localized text for the report viewer ZoomMenu Text property.</returns>
        public string ZoomMenuItemText
        {
            get { return this._ZoomMenuItemText; }
            set { this._ZoomMenuItemText = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer ZoomToPageWidth property.
        /// </summary>
        /// <returns>The localized text for the report viewer ZoomToPageWidth property.</returns>
        public string ZoomToPageWidth
        {
            get { return this._ZoomToPageWidth; }
            set { this._ZoomToPageWidth = value; }
        }

        /// <summary>
        /// Gets the localized text for the report viewer ZoomToWholePage property.
        /// </summary>
        /// <returns>The localized text for the report viewer ZoomToWholePage property.</returns>
        public string ZoomToWholePage
        {
            get { return this._ZoomToWholePage; }
            set { this._ZoomToWholePage = value; }
        }

        #endregion
        #region IReportViewerMessages Methods

        /// <summary>
        /// Warning for a user name prompt left blank; not localized.
        /// </summary>
        /// <param name="dataSourcePrompt">The prompt for the data source.</param>
        /// <returns>Always null.</returns>
        public string CredentialMissingUserNameError(string dataSourcePrompt)
        {
            // Returning null lets the viewer show its built-in warning. The prompt argument is not
            // used.
            return null;
        }

        /// <summary>
        /// Name for a rendering extension; not localized.
        /// </summary>
        /// <param name="format">The format of the rendering extension.</param>
        /// <returns>Always null.</returns>
        public string GetLocalizedNameForRenderingExtension(string format)
        {
            // Returning null keeps the viewer's own name for each export format, so the export
            // menu lists formats untranslated.
            return null;
        }

        /// <summary>
        /// Error for a parameter without a selection; not localized.
        /// </summary>
        /// <param name="parameterPrompt">The parameter whose selection is missing.</param>
        /// <returns>Always null.</returns>
        public string ParameterMissingSelectionError(string parameterPrompt)
        {
            // Returning null lets the viewer use its default validation text for a parameter with
            // no selection.
            return null;
        }

        /// <summary>
        /// Error for a parameter without a value; not localized.
        /// </summary>
        /// <param name="parameterPrompt">The parameter whose value is missing.</param>
        /// <returns>Always null.</returns>
        public string ParameterMissingValueError(string parameterPrompt)
        {
            // Returning null lets the viewer use its default validation text for a parameter with
            // no value.
            return null;
        }

        #endregion
        #region IReportViewerMessages2 Members

        /// <summary>
        /// The string to use for the "All Files (*.*)" filter within the Export Save As dialog.
        /// </summary>
        public string AllFilesFilter
        {
            get { return this._AllFilesFilter; }
            set { this._AllFilesFilter = value; }
        }

        /// <summary>
        /// The tooltip for dates in a dialog.
        /// </summary>
        public string DateToolTip
        {
            get { return this._DateToolTip; }
            set { this._DateToolTip = value; }
        }

        /// <summary>
        /// The title for Export error messages.
        /// </summary>
        public string ExportErrorTitle
        {
            // This reads the field named _ErrorTitle, not a field named after the property. Rename
            // both together if either changes.
            get { return this._ErrorTitle; }
            set { this._ErrorTitle = value; }
        }

        /// <summary>
        /// The tooltip for floats in a dialog.
        /// </summary>
        public string FloatToolTip
        {
            get { return this._FloatToolTip; }
            set { this._FloatToolTip = value; }
        }

        /// <summary>
        /// The title for Hyperlink error messages.
        /// </summary>
        public string HyperlinkErrorTitle
        {
            get { return this._HyperlinkErrorTitle; }
            set { this._HyperlinkErrorTitle = value; }
        }
        /// <summary>
        /// The tooltip for integers in a dialog.
        /// </summary>
        public string IntToolTip
        {
            get { return this._IntToolTip; }
            set { this._IntToolTip = value; }
        }

        /// <summary>
        /// The title for general messages dialog.
        /// </summary>
        public string MessageBoxTitle
        {
            get { return this._MessageBoxTitle; }
            set { this._MessageBoxTitle = value; }
        }
        /// <summary>
        /// The title for Prompt area error messages.
        /// </summary>
        public string PromptAreaErrorTitle
        {
            get { return this._PromptAreaErrorTitle; }
            set { this._PromptAreaErrorTitle = value; }
        }

        /// <summary>
        /// The tooltip for strings in a dialog.
        /// </summary>
        public string StringToolTip
        {
            get { return this._StringToolTip; }
            set { this._StringToolTip = value; }
        }

        #endregion
        #region IReportViewerMessages3 Members

        /// <summary>
        /// The text for the CancelLink.
        /// </summary>
        public string CancelLinkText
        {
            get { return this._CancelLinkText; }
            set { this._CancelLinkText = value; }
        }

        /// <summary>
        /// The text for the export dialog cancel button.
        /// </summary>
        public string ExportDialogCancelButton
        {
            get { return this._ExportDialogCancelButton; }
            set { this._ExportDialogCancelButton = value; }
        }

        /// <summary>
        /// The statusText for the export dialog.
        /// </summary>
        public string ExportDialogStatusText
        {
            get { return this._ExportDialogStatusText; }
            set { this._ExportDialogStatusText = value; }
        }

        /// <summary>
        /// The title for the export dialog.
        /// </summary>
        public string ExportDialogTitle
        {
            get { return this._ExportDialogTitle; }
            set { this._ExportDialogTitle = value; }
        }

        /// <summary>
        /// The string to use for the Boolean false value tooltip.
        /// </summary>
        public string FalseBooleanToolTip
        {
            get { return this._FalseBooleanToolTip; }
            set { this._FalseBooleanToolTip = value; }
        }

        /// <summary>
        /// The string to use for the Boolean true value tooltip.
        /// </summary>
        public string TrueBooleanToolTip
        {
            get { return this._TrueBooleanToolTip; }
            set { this._TrueBooleanToolTip = value; }
        }

        /// <summary>
        /// Text for the total page count; not localized.
        /// </summary>
        /// <param name="pageCount">pageCount</param>
        /// <param name="pageCountMode">PageCountMode</param>
        /// <returns>Always null.</returns>
        public string TotalPages(int pageCount, PageCountMode pageCountMode)
        {
            // Returning null leaves the page total text to the viewer for every count and
            // PageCountMode, including estimated counts. Neither argument is read.
            return null;
        }

        #endregion
    }
}
