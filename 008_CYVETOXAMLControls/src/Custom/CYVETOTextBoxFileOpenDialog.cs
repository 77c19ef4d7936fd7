/*
 * Wraps a Windows Forms OpenFileDialog in a drop-down text box. The constructor adds a three-dots
 * button; clicking it shows the dialog, writes the chosen path or paths into txtZaklad and raises
 * AfterDialogResultOK. The dialog's settings are exposed as pass-through properties. FileNames
 * splits the text back into paths on MultiFilesSeparator, so joining and splitting rely on the
 * same separator.
 */
using System;
using System.Linq;
using CYVETO.XAMLControls.Basic;
using System.ComponentModel;
using static CYVETO.XAMLControls.Basic.IsValidBaseControl;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.XAMLControls.Custom
{
    [MDAName("CYVETOCustom:CYVETOTextBoxFileOpenDialog")]
    public class CYVETOTextBoxFileOpenDialog : CYVETOTextBoxDropDown
    {
        System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();

        public event EventHandler AfterDialogResultOK;

        public CYVETOTextBoxFileOpenDialog()
        {
            // '|' matches the DefaultValue attribute on the property, so designer serialization
            // treats this value as unchanged.
            this.MultiFilesSeparator = '|';

            openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Title = "Výběr souboru";
            openFileDialog.Filter = "All files (*.*)|*.*";
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;

            AddButtonParameters buttonParameters = new AddButtonParameters();
            // ReadOnly looks this button up by the same UID string, so the two must stay equal.
            buttonParameters.UID = "fileButton";
            buttonParameters.ToolTip = "Vybrat soubor";
            buttonParameters.ButtonType = AddButtonParameters.ButtonTypeEnum.ThreeDots;
            this.AddButton(buttonParameters);

            this.ButtonClick += new AddButtonParameters.ButtonClickHandler(CYVETOTextBoxFileOpenDialog_ButtonClick);
        }

        /// <summary>
        /// Only an OK result changes the text or raises the event; cancelling the dialog leaves
        /// txtZaklad as it was.
        /// </summary>
        void CYVETOTextBoxFileOpenDialog_ButtonClick(AddButtonParameters param)
        {
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // With Multiselect the paths are joined by the separator padded with spaces: a.txt
                // and b.txt give "a.txt | b.txt", which FileNames trims back into two paths.
                if(this.Multiselect)
                    txtZaklad.Text = string.Join(" "+MultiFilesSeparator+" ", openFileDialog.FileNames);
                else
                    txtZaklad.Text = openFileDialog.FileName;


                onAfterDialogResultOK();
            }
        }

        #region public properties

        /// <summary>
        /// Parses the current text rather than asking the dialog, so typed-in paths are included
        /// too. Empty pieces are dropped, so an empty box gives an empty array, and a single path
        /// without a separator gives a one-element array.
        /// </summary>
        public string[] FileNames
        {
            get
            {
                return this.txtZaklad.Text.Split(new char[]{this.MultiFilesSeparator},StringSplitOptions.RemoveEmptyEntries).Select(f => f.Trim()).ToArray();
            }
        }

        [DefaultValue('|')]
        public char MultiFilesSeparator
        {
            get;
            set;
        }

        public bool Multiselect
        {
            get
            {
                return openFileDialog.Multiselect;
            }
            set
            {
                openFileDialog.Multiselect = value;
            }
        }

        public string InitialDirectory
        {
            get
            {
                return openFileDialog.InitialDirectory;
            }
            set
            {
                openFileDialog.InitialDirectory = value;
            }
        }

        public string Filter
        {
            get
            {
                return openFileDialog.Filter;
            }
            set
            {
                openFileDialog.Filter = value;
            }
        }

        public int FilterIndex
        {
            get
            {
                return openFileDialog.FilterIndex;
            }
            set
            {
                openFileDialog.FilterIndex = value;
            }
        }

        public bool CheckFileExists
        {
            get
            {
                return openFileDialog.CheckFileExists;
            }
            set
            {
                openFileDialog.CheckFileExists = value;
            }
        }
        #endregion

        /// <summary>
        /// Raises AfterDialogResultOK with empty EventArgs, but only when a handler is attached.
        /// </summary>
        private void onAfterDialogResultOK()
        {
            if (AfterDialogResultOK != null)
                this.AfterDialogResultOK(this, new EventArgs());
        }


        public override bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                base.ReadOnly = value;
                // Keeps the file button enabled only while the text is editable.
                this.GetButtonParameters("fileButton").ButtonEnabled = !value;
            }
        }
    }
}
