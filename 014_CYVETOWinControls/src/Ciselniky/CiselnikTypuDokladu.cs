/*
 * Configures a lookup control over document types. It is keyed by "id", shows "typDokladu" with
 * "popis" as detail, is cached under "cTypUcDokladu" and is loaded through
 * Init("cCiselnikTypuDokladu"). Three string properties and three bool properties each keep a
 * backing field and mirror their value into the shared AdditionalParms under the field's own name,
 * so setting them changes the parameters the lookup carries. The constructor sets the fields and
 * popup columns before Init, and it reports any failure in a message box instead of throwing it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;


namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Вызывает справочник типов документов.
    /// Визывает cCiselnikTypuDokladu с выбранными (AdditionalParms) параметрами предоставленными пользователю.
    /// </summary>
    public class CiselnikTypuDokladu : AvCiselnik, AvICiselnik
    {
        /// <summary>
        /// Backing field for CModul_id. It stays null, and no "cModul_id" parameter exists, until
        /// the setter runs.
        /// </summary>
        private string cModul_id = null;

        /// <summary>
        /// Идентификатор модуля.
        /// </summary>
        [DefaultValue(null)]
        public string CModul_id
        {
            get { return this.cModul_id; }
            set
            {
                this.cModul_id = value;
                // A null value goes to SmazAdditionalParms under "cModul_id" instead of being
                // passed on, so clearing the property drops the parameter. Any other string,
                // including an empty one, goes to PridejAdditionalParms. CUcOperace_id and
                // CUTOperace_id below follow the same pattern.
                if (value == null)
                    SmazAdditionalParms("cModul_id");
                else
                    PridejAdditionalParms("cModul_id", value);
            }
        }

        private string cUcOperace_id = null;

        /// <summary>
        /// Идентификатор вызываемой операции.
        /// </summary>
        [DefaultValue(null)]
        public string CUcOperace_id
        {
            get { return this.cUcOperace_id; }
            set
            {
                this.cUcOperace_id = value;
                if (value == null)
                    SmazAdditionalParms("cUcOperace_id");
                else
                    PridejAdditionalParms("cUcOperace_id", value);
            }
        }

        private string cUTOperace_id = null;

        /// <summary>
        /// Идентификатор вызываемой операции во временном справочнике.
        /// </summary>
        [DefaultValue(null)]
        public string CUTOperace_id
        {
            get { return this.cUTOperace_id; }
            set
            {
                this.cUTOperace_id = value;
                if (value == null)
                    SmazAdditionalParms("cUTOperace_id");
                else
                    PridejAdditionalParms("cUTOperace_id", value);
            }
        }

        private bool forFrmEMPredkontace = false;

        /// <summary>
        /// Показывать только типы документов, которые используются при предконтации.
        /// </summary>
        public bool ForFrmEMPredkontace
        {
            get { return this.forFrmEMPredkontace; }
            set 
            {
                this.forFrmEMPredkontace = value;
                // Unlike the string properties, the bool is passed on for both true and false, so
                // once it has been set the parameter stays present. ChciUcOperace and
                // ChciUtOperace behave the same way. If the setter is never called, the key is not
                // added at all, even though the field reads false.
                PridejAdditionalParms("forFrmEMPredkontace", value);
            }
        }

        private bool chciUcOperace = false;

        /// <summary>
        /// Вернуть id операции.
        /// </summary>
        public bool ChciUcOperace
        {
            get { return this.chciUcOperace; }
            set
            {
                this.chciUcOperace = value;
                PridejAdditionalParms("chciUcOperace", value);
            }
        }

        private bool chciUtOperace = false;

        /// <summary>
        /// Вернуть id временной операции.
        /// </summary>
        public bool ChciUtOperace
        {
            get { return this.chciUtOperace; }
            set
            {
                this.chciUtOperace = value;
                PridejAdditionalParms("chciUtOperace", value);
            }
        }

        public CiselnikTypuDokladu()
        {
            // Everything from InitializeComponent to Init runs inside one try. If a step throws,
            // the later steps are skipped and the control is left partly configured, with the
            // error shown to the user.
            try
            {
                InitializeComponent();
                
                // Key, display and detail columns are named here, before Init: "id" is the key,
                // "typDokladu" the shown text and "popis" the detail text.
                this.KeyField = "id";
                this.DisplayField = "typDokladu";
                this.DetailField = "popis";
                this.IDProCache = "cTypUcDokladu";

                // Adds popup columns "typDokladu" and "popis" with widths 30 and 80, also before
                // Init.
                this.AddPopupColumn("typDokladu", "Typ dokladu", 30);
                this.AddPopupColumn("popis", "Popis", 80);

                // Init comes last, so it sees the key, display, detail, cache id and popup columns
                // set above.
                this.Init("cCiselnikTypuDokladu");
            }
            catch (Exception ex)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Освобождение всех используемых ресурсов.
        /// </summary>
        /// <param name="disposing">Значение, указывающее, запущен ли процесс освобождения управляемых ресурсов.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true, while base.Dispose
            // runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Container created by InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
