using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using CYVETO.XAMLControls.Basic;
using CYVETO.Sys.XamlPrizpusobeni;


namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Custom prvek obahujici upravene standardini prvek TextBox pro dialogove okno slouzici k ukladani souboru. 
    /// Prvek je pouzit napr. k ukladani generovane faktury. 
    /// </summary>
    [MDANameAttribute("CYVETOCustom:CYVETOTextBoxFileSaveDialog")]
    public class CYVETOTextBoxFileSaveDialog : CYVETO.XAMLControls.Basic.CYVETOTextBoxDropDown
    {
        /// <summary>
        /// One dialog instance lives as long as the control. The chosen file name, directory and
        /// filter therefore persist between clicks and back the public properties below.
        /// </summary>
        SaveFileDialog saveFileDialog = new SaveFileDialog();

        /// <summary>
        /// inicializace prvku, 
        /// nastaveni specificneho stylu a filtru pro otevreni okna, 
        /// a nastaveni toho novoho tlacika na otevreni
        /// </summary>
        public CYVETOTextBoxFileSaveDialog()
        {
            saveFileDialog.Title = "Výběr souboru";
            saveFileDialog.Filter = "All files (*.*)|*.*";
            // FilterIndex is one-based and points into the pairs of Filter. A caller that replaces
            // Filter should set FilterIndex to match.
            saveFileDialog.FilterIndex = 2;
            // RestoreDirectory makes the dialog put back the process current directory when it
            // closes. Browsing to another folder then does not change how relative paths resolve
            // in the application.
            saveFileDialog.RestoreDirectory = true;
            IsValidBaseControl.AddButtonParameters newBtn = new IsValidBaseControl.AddButtonParameters();
            newBtn.UID = "fileButton";
            newBtn.ToolTip = "Vybrat soubor";
            newBtn.ButtonType = IsValidBaseControl.AddButtonParameters.ButtonTypeEnum.ThreeDots;
            // The handler does not look at the button parameter, so any button added to this
            // control opens the dialog.
            this.AddButton(newBtn);
            this.ButtonClick += CYVETOTextBoxFileSaveDialog_ButtonClick;
        }

        /// <summary>
        /// pri kliknuti na tlacitko TextBoxFileSaveDialog otevre standardni okno pro ukladani souboru,
        /// a pokud uzivatel potvrdi vyber souboru, nastaví se nazev a cesta do aplikace
        /// </summary>
        /// <param name="param"></param>
        void CYVETOTextBoxFileSaveDialog_ButtonClick(IsValidBaseControl.AddButtonParameters param)
        {
            // ShowDialog blocks until the dialog closes. On Cancel the text box is left as it was
            // and no event is raised.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Subscribers run before the text box is updated. Inside a handler,
                // CYVETOFileName already holds the new path while the text box still shows the
                // previous one.
                onAfterDialogResultOK();
                this.txtZaklad.Text = this.CYVETOFileName;
            }
        }

        /// <summary>
        /// vlastnost pro jméno a cestu souboru pro ukladání, bere se z vlastnosti saveFileDialog
        /// </summary>
        public string CYVETOFileName
        {
            get
            { 
                return saveFileDialog.FileName;
            }
            set
            {
                // Setting the name only pre-fills the dialog. The text box is not updated; only a
                // confirmed dialog copies the path into it.
                saveFileDialog.FileName = value;
            }
        }

        /// <summary>
        /// funkce pro otevreni vybraneho souboru pro zapis
        /// </summary>
        /// <returns></returns>
        public System.IO.Stream CYVETOOpenFile()
        {
            // OpenFile creates or overwrites the file named by CYVETOFileName. The caller must
            // dispose the returned stream.
            return saveFileDialog.OpenFile();
        }

        /// <summary>
        /// vlastnost pro počáteční adresář dialogu, 
        /// hodnota se bere z vlastnosti saveFileDialog 
        /// </summary>
        public string InitialDirectory
        {
            get
            {
                return saveFileDialog.InitialDirectory;
            }
            set
            {
                saveFileDialog.InitialDirectory = value;
            }
        }

        /// <summary>
        /// vlastnost pro filtr typů souborů zobrazovaných v dialogu,
        /// hodnota se bere z vlastnosti saveFileDialog 
        /// </summary>
        public string Filter
        {
            get
            {
                return saveFileDialog.Filter;
            }
            set
            {
                saveFileDialog.Filter = value;
            }
        }

        /// <summary>
        /// vlastnost pro index vybraného filtru souborů
        /// </summary>
        public int FilterIndex
        {
            get
            {
                return saveFileDialog.FilterIndex;
            }
            set
            {
                saveFileDialog.FilterIndex = value;
            }
        }

        /// <summary>
        /// vlastnost, zda dialog vyžaduje výběr existujícího souboru
        /// </summary>
        public bool CheckFileExists
        {
            get
            {
                return saveFileDialog.CheckFileExists;
            }
            set
            {
                saveFileDialog.CheckFileExists = value;
            }
        }

        public event EventHandler AfterDialogResultOK;

        /// <summary>
        /// Raised only after the user confirms with OK, and always with empty EventArgs.
        /// </summary>
        void onAfterDialogResultOK()
        {
            if (this.AfterDialogResultOK != null)
                this.AfterDialogResultOK(this, new EventArgs());
        }


    }
}
