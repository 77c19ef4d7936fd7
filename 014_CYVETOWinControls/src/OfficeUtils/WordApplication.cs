/*
 * Drives Word through COM interop to show one document, either created from a template or opened
 * from a file. After opening, it fills the document's variables, runs macros and applies
 * protection. ShowDocument reports its result as a string: "0" on success, otherwise error text,
 * and it passes on any non-"0" result from RunWord unchanged. Closing is tracked by the
 * DocumentBeforeClose and DocumentBeforeSave handlers: probehSave records that a save happened.
 * The close handler may ask the user whether to save, then quits Word and raises ZavreniDokumentu
 * with the outcome, the file path, PuvodniJmenoSouboru and Tag.
 */
using System;
using Word = Microsoft.Office.Interop.Word;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace OfficeUtils
{
	/// <summary>
	/// word
	/// </summary>
	public partial class WordApplication
	{

	    #region Fields
	    /// <summary>
	    /// Every document, macro and quit call goes through this object, so it must be non-null
	    /// before ShowDocument reaches its try block.
	    /// </summary>
	    private Microsoft.Office.Interop.Word.Application wordApp;
		/// <summary>
		/// The single document shown by this wrapper. SetVariables, ProtectDocument, Save and the
		/// close handler all act on it, and a later ShowDocument replaces it.
		/// </summary>
		private Microsoft.Office.Interop.Word.Document oDocumentWord;
		private String returnValue;
		/// <summary>
		/// Passed by reference for every optional COM parameter that should keep Word's default.
		/// </summary>
		private object objMissing = System.Reflection.Missing.Value;
        /// <summary>
        /// The close handler shows this question when the document has unsaved changes;
        /// TextDotazuNaUlozeniPriZavirani can replace it.
        /// </summary>
        private string textDotazuNaUlozeniPriZavirani = "Přejete si provedené změny uložit?";
        private string puvodniJmenoSouboru = null;
        private object tag = null;
        /// <summary>
        /// Holds the path from the last ShowDocument call. ZavreniDokumentu receives it so
        /// listeners know which file was closed.
        /// </summary>
        private string cestaKFajlu = null;
        private ProtectTypes protectType;

        /// <summary>
        /// While this is false the close handler does nothing: no question is asked and
        /// ZavreniDokumentu is not raised.
        /// </summary>
        private bool ptatSeNaUlozeni = false;
        /// <summary>
        /// Set by the before-save handler and by Save. When the document has no unsaved changes,
        /// the close handler reports this value as dokumentUlozen.
        /// </summary>
        private bool probehSave = false;

		#endregion

		#region Constructor
		public WordApplication() 
		{

}
		#endregion
		
		#region Methods
		/// <summary>
		/// Opens the document editable and visible, with no macros and no variables.
		/// </summary>
		public string ShowDocument( string FileOpen, bool Template, ProtectTypes protect) {
			return ShowDocument(FileOpen, Template, false, true, null, null, protect);
		}
		public string ShowDocument( string FileOpen, bool Template, object readOnly, ProtectTypes protect) {
			return ShowDocument(FileOpen, Template, readOnly, true, null, null, protect);
		}
		/// <summary>
		/// If Template is true, Documents.Add creates a new document based on FileOpen; if false,
		/// FileOpen itself is opened with readOnly. Variables and macros are applied once the new
		/// document is active.
		/// </summary>
		public string ShowDocument( string FileOpen, bool Template, object readOnly, object isVisible, string[] MacroName, string[,] oVariables, ProtectTypes protect) {
			this.cestaKFajlu = FileOpen;
			this.protectType = protect;
			returnValue = RunWord();
			// A non-"0" value from RunWord is error text and is returned before any document work
			// starts.
			if (returnValue !="0" ) return returnValue;
			if ( !wordApp.Visible) wordApp.Visible = true;
			object oFileName = FileOpen;
			object oTrue = true;
			try {
				if ( !wordApp.Visible ) {
					wordApp.Visible = true;
				}
				if (Template )
					oDocumentWord = wordApp.Documents.Add(ref oFileName,ref oTrue, ref objMissing, ref isVisible) ;
				else
					oDocumentWord = wordApp.Documents.OpenOld( ref oFileName, ref objMissing, ref readOnly, ref objMissing, ref objMissing, ref objMissing, ref objMissing, ref objMissing, ref objMissing,ref objMissing);
				
				oDocumentWord.Activate();
                
				SetVariables(oVariables);
				RunMacro(MacroName);
				// Protection is applied after the variables and macros, so they run on an
				// unprotected document.
				ProtectDocument();
				wordApp.Activate();
				oDocumentWord.Activate();
			}
			catch (COMException ombg) {
					// A COM error with the first code is ignored, and the method still returns
					// "0". The second code starts Word again through RunWord and repeats the open,
					// variable, macro and protection steps, but without the Activate calls. Any
					// other COM error returns its message.
					if (ombg.ErrorCode !=unchecked((int)0x800A140C ))
						if ( ombg.ErrorCode == unchecked((int)0x800706BA )) {
								returnValue = RunWord();
								if (returnValue !="0" ) return returnValue;
								if (Template ) 
									oDocumentWord = wordApp.Documents.Add(ref oFileName,ref oTrue, ref objMissing, ref isVisible);
								else
									oDocumentWord = wordApp.Documents.OpenOld( ref oFileName, ref objMissing, ref readOnly, ref objMissing, ref objMissing, ref objMissing, ref objMissing, ref objMissing, ref objMissing,ref objMissing);
								SetVariables(oVariables);
								RunMacro(MacroName);
								ProtectDocument();
						} else return ombg.Message.ToString();
			}
			catch  (Exception e){
				// Any failure that is not a COM error is returned as its message text instead of
				// being rethrown.
				return e.Message.ToString();
			}	
			return "0";
		}
		/// <summary>
		/// Closes the word document and cleans up the Word Application
		/// </summary>
		public void Quit() {
			// Does nothing when wordApp is null, and swallows any exception Quit throws.
			if (wordApp !=null ) {
				try {
						wordApp.Quit(ref objMissing, ref objMissing, ref objMissing );
				}
				catch {}
			}
		}

		#endregion

		#region Helper Methods
		/// <summary>
		/// Row 0 holds the names and row 1 the values, one column per variable. For example,
		/// {{"A","B"},{"1","2"}} first deletes every existing document variable, then adds A=1 and
		/// B=2. A null array leaves the existing variables untouched.
		/// </summary>
		private void SetVariables(string[,] oVariables) {
			int i;
			if (oVariables!=null) {
				foreach (Microsoft.Office.Interop.Word.Variable oVariable in oDocumentWord.Variables) {
					oVariable.Delete();
				}
				for (i=0;i<oVariables.GetLength(1);i++) {
					object oVariablesValue = oVariables[1,i].ToString();
					oDocumentWord.Variables.Add(oVariables[0,i].ToString(),ref oVariablesValue);
				}
			}
		}
		/// <summary>
		/// Runs one macro by name with all 30 optional arguments left missing; a null name does
		/// nothing.
		/// </summary>
		public void RunMacro (string MacroName) {
			if (MacroName!=null) wordApp.Run(MacroName,
									ref objMissing,  ref objMissing,  ref objMissing,
									ref objMissing,  ref objMissing,  ref objMissing,
									ref objMissing,  ref objMissing,  ref objMissing,
									ref objMissing,  ref objMissing,  ref objMissing,
									ref objMissing,  ref objMissing,  ref objMissing,
									ref objMissing,  ref objMissing,  ref objMissing,
									ref objMissing,  ref objMissing,  ref objMissing,
									ref objMissing,  ref objMissing,  ref objMissing,
									ref objMissing,  ref objMissing,  ref objMissing,
									ref objMissing,  ref objMissing,  ref objMissing);
		}
		/// <summary>
		/// Runs the named macros one by one in array order; a null array runs none.
		/// </summary>
		private void RunMacro(string[] MacroName) {
			if (MacroName!=null)
				for (int i=0;i<MacroName.Length;i++) {
					wordApp.Run(MacroName[i],
						ref objMissing,  ref objMissing,  ref objMissing,
						ref objMissing,  ref objMissing,  ref objMissing,
						ref objMissing,  ref objMissing,  ref objMissing,
						ref objMissing,  ref objMissing,  ref objMissing,
						ref objMissing,  ref objMissing,  ref objMissing,
						ref objMissing,  ref objMissing,  ref objMissing,
						ref objMissing,  ref objMissing,  ref objMissing,
						ref objMissing,  ref objMissing,  ref objMissing,
						ref objMissing,  ref objMissing,  ref objMissing,
						ref objMissing,  ref objMissing,  ref objMissing);
				}
		}

		/// <summary>
		/// These members mirror Word's protection kinds; ProtectDocument maps each one to the
		/// WdProtectionType of the same name.
		/// </summary>
		public enum ProtectTypes { wdNoProtection = 0, wdAllowOnlyComments = 1, wdAllowOnlyFormFields = 2, wdAllowOnlyRevisions = 3 };
		public ProtectTypes ProtectType { get { return protectType; } set { protectType = value; } }
		/// <summary>
		/// Protect gets only missing optional arguments, so no password is set. A value outside the
		/// four members applies no protection.
		/// </summary>
		private void ProtectDocument () {
			switch (protectType) {
				case ProtectTypes.wdNoProtection:
					oDocumentWord.Protect(Microsoft.Office.Interop.Word.WdProtectionType.wdNoProtection,
													ref objMissing, ref objMissing, ref objMissing, ref objMissing);
					break;
				case ProtectTypes.wdAllowOnlyComments:
					oDocumentWord.Protect(Microsoft.Office.Interop.Word.WdProtectionType.wdAllowOnlyComments,
						ref objMissing, ref objMissing, ref objMissing, ref objMissing);
					break;
				case ProtectTypes.wdAllowOnlyFormFields:
					oDocumentWord.Protect(Microsoft.Office.Interop.Word.WdProtectionType.wdAllowOnlyFormFields,
						ref objMissing, ref objMissing, ref objMissing, ref objMissing);
					break;
				case ProtectTypes.wdAllowOnlyRevisions:
					oDocumentWord.Protect(Microsoft.Office.Interop.Word.WdProtectionType.wdAllowOnlyRevisions,
						ref objMissing, ref objMissing, ref objMissing, ref objMissing);
					break;
			}            
		}

        /// <summary>
        /// Sets probehSave around a direct call of the close handler. With asking enabled and a
        /// listener attached, the now-saved document is therefore reported to ZavreniDokumentu as
        /// saved. The Cancel value is discarded, and probehSave is cleared again afterwards.
        /// </summary>
        public void Save()
        {
            oDocumentWord.Save();
            probehSave = true;
            bool cancel = false;
            wordApp_DocumentBeforeClose(this.oDocumentWord, ref cancel);
			probehSave = false;
        }

        /// <summary>
        /// The parameters are: whether the document was saved, the path given to ShowDocument,
        /// PuvodniJmenoSouboru and Tag.
        /// </summary>
        public delegate void ZavreniDokumentuEvent(bool dokumentUlozen, string cestSoubor, string puvodniJmenoSouboru, object tag);

        public event ZavreniDokumentuEvent ZavreniDokumentu;

        public bool PtatSeNaUlozeni
        {
            get { return ptatSeNaUlozeni; }
            set { ptatSeNaUlozeni = value; }
        }

        public string TextDotazuNaUlozeniPriZavirani
        {
          get { return textDotazuNaUlozeniPriZavirani; }
          set { textDotazuNaUlozeniPriZavirani = value; }
        }
        /// <summary>
        /// This class never uses PuvodniJmenoSouboru or Tag itself; it only passes them unchanged
        /// to ZavreniDokumentu.
        /// </summary>
        public string PuvodniJmenoSouboru
        {
            get { return puvodniJmenoSouboru; }
            set { puvodniJmenoSouboru = value; }
        }
	
        public object Tag{
            get { return tag; }
            set { tag = value; }
        }
	
        /// <summary>
        /// Acts only when asking is enabled and ZavreniDokumentu has a listener. With unsaved
        /// changes the user chooses Yes, No or Cancel; otherwise the listener simply receives
        /// probehSave.
        /// </summary>
        private void wordApp_DocumentBeforeClose(Microsoft.Office.Interop.Word.Document Doc, ref bool Cancel)     {

            if (ptatSeNaUlozeni)
            {
                if (ZavreniDokumentu != null)
                {
                    if (this.oDocumentWord.Saved == false)
                    {
                        switch (MessageBox.Show(textDotazuNaUlozeniPriZavirani, "Info", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification))
                        {
                            // Yes saves the document, hides Word, quits it and reports true.
                            // DoEvents lets pending messages run around the quit.
                            case DialogResult.Yes:
                                this.oDocumentWord.Save();
                                wordApp.Visible = false;
                                Application.DoEvents();
                                wordApp.Quit(ref objMissing, ref objMissing, ref objMissing);
                                Application.DoEvents();
                                ZavreniDokumentu.Invoke(true, this.cestaKFajlu, puvodniJmenoSouboru, tag);
                                break;
                            case DialogResult.No:
                                // Closing from here raises DocumentBeforeClose again; unhooked, the No answer stands.
                                wordApp.DocumentBeforeClose -= new Word.DocumentBeforeCloseEventHandler(wordApp_DocumentBeforeClose);
                                // Closing with wdDoNotSaveChanges discards the edits without
                                // another prompt; the listener then receives false.
                                object doNotSave = Word.WdSaveOptions.wdDoNotSaveChanges;
                                this.oDocumentWord.Close(ref doNotSave, ref objMissing, ref objMissing);
                                wordApp.Visible = false;
                                Application.DoEvents();
                                wordApp.Quit(ref objMissing, ref objMissing, ref objMissing);
                                Application.DoEvents();
                                ZavreniDokumentu.Invoke(false, cestaKFajlu, puvodniJmenoSouboru, tag);
                                break;
                            // Setting Cancel makes Word abort the close and keep the document
                            // open.
                            case DialogResult.Cancel:
                                Cancel = true;
                                break;
                        }
                    }
                    else
                        ZavreniDokumentu.Invoke(probehSave, cestaKFajlu, puvodniJmenoSouboru, tag);
                }
            }
        }

        /// <summary>
        /// Only records that a save happened; SaveAsUI and Cancel are left as Word set them.
        /// </summary>
        private void wordApp_DocumentBeforeSave(Microsoft.Office.Interop.Word.Document Doc, ref bool SaveAsUI, ref bool Cancel)
        {
            this.probehSave = true;
        }

        #endregion
    }
}
