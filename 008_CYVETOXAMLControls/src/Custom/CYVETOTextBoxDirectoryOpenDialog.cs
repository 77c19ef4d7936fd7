/*
 * Extends CYVETOTextBoxDropDown with a three-dots button that opens a Windows Forms
 * FolderBrowserDialog and copies the chosen path into the inner txtZaklad box. Text, Description
 * and RootFolder pass straight through to txtZaklad and to the dialog. They can therefore be set
 * before the button is first clicked.
 */
using System;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Basic;
using System.Windows;
using System.Windows.Controls;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using System.ComponentModel;
using System.Windows.Forms;

namespace CYVETO.XAMLControls.Custom
{
	/// <summary>
	/// TextBox s tlačítkem pro výběr adresáře pomocí dialogu.
	/// </summary>
	[MDANameAttribute("CYVETOCustom:CYVETOTextBoxDirectoryOpenDialog")]	
	public class CYVETOTextBoxDirectoryOpenDialog : CYVETOTextBoxDropDown
	{

		#region Properties

        private CYVETOTextBox txtDetail = null;

        private System.Windows.Forms.FolderBrowserDialog openDirectoryDialog = new System.Windows.Forms.FolderBrowserDialog();
		#endregion

		public CYVETOTextBoxDirectoryOpenDialog()
		{
			this.openDirectoryDialog = new System.Windows.Forms.FolderBrowserDialog();
			IsValidBaseControl.AddButtonParameters addButtonParameters = new IsValidBaseControl.AddButtonParameters();
			addButtonParameters.UID = "directoryButton";
			addButtonParameters.ToolTip = "Vybrat adresář";
			addButtonParameters.ButtonType = IsValidBaseControl.AddButtonParameters.ButtonTypeEnum.ThreeDots;
			this.AddButton(addButtonParameters);
			// The handler does not check param, so every button that raises ButtonClick opens the
			// same dialog.
			this.ButtonClick += new IsValidBaseControl.AddButtonParameters.ButtonClickHandler(CYVETOTextBoxDirectoryOpenDialog_ButtonClick);
		}

		void CYVETOTextBoxDirectoryOpenDialog_ButtonClick(IsValidBaseControl.AddButtonParameters param)
		{
			// ShowDialog blocks until the dialog closes; on Cancel or close the text stays
			// unchanged.
			if (this.openDirectoryDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.txtZaklad.Text = this.openDirectoryDialog.SelectedPath;
			}
		}


		/// <summary>
		/// Text s adresářem pro načítání a ukládání dat
		/// </summary>
		public string Text
		{
			get {
				return this.txtZaklad.Text;
			}
			set {
				this.txtZaklad.Text = value;
			}
		}

        /// <summary>
        /// Popisek dialogového okna pro výběr adresáře
        /// </summary>
		public string Description
		{
			get {
				return this.openDirectoryDialog.Description;
			}
			set {
				this.openDirectoryDialog.Description = value;
			}
		}

        /// <summary>
        /// Kořenový podadresář, ve kterém se bude choovat dialogové okno při výběru podadresáře
        /// </summary>
		public System.Environment.SpecialFolder RootFolder
		{
			get {
				return this.openDirectoryDialog.RootFolder;
			}
			// The dialog starts browsing at this special folder and shows only folders beneath it.
			set {
				this.openDirectoryDialog.RootFolder = value;
			}
		}
	}
}
