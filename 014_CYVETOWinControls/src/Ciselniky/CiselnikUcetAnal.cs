using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;

using CYVETO.CYVETOFramework;
using CYVETO.Sestavy;
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Вызывает справочник cCiselnikUcetAnal.
    /// Визывает cCiselnikUcetAnal с выбранными (AdditionalParms) параметрами предоставленными пользователю.
    /// </summary>
    public class CiselnikUcetAnal : AvCiselnik, AvICiselnik
    {
        /// <summary>
        /// Null removes the module parameter; any other value replaces it.
        /// </summary>
        private string cModul_id = null;

        /// <summary>
        /// Параметр для идентификатор модуля.
        /// </summary>
        [DefaultValue(null)]
        public string CModul_id
        {
            get { return this.cModul_id; }
            set 
            { 
                this.cModul_id = value;
                if (value == null)
                    SmazAdditionalParms("cModul_id");
                else
                    PridejAdditionalParms("cModul_id", value); 
            }
        }

        /// <summary>
        /// Zero means no filter: the parameter is removed rather than sent as 0.
        /// </summary>
        private int jenEMU = 0;

        /// <summary>
        /// Параметр для EnergieManagementu.
        /// </summary>
        public int JenEMU
        {
            get { return this.jenEMU; }
            set
            {
                this.jenEMU = value;
                if (value == 0)
                    SmazAdditionalParms("jenEMU");
                else
                    PridejAdditionalParms("jenEMU", value);
            }
        }

        /// <summary>
        /// Zero removes the DPH parameter; any nonzero value is sent as is.
        /// </summary>
        private int dph = 0;

        /// <summary>
        /// Параметр для получения информации с признаком DPH.
        /// </summary>
        public int DPH
        {
            get { return this.dph; }
            set
            {
                this.dph = value;
                if (value == 0)
                    SmazAdditionalParms("DPH");
                else
                    PridejAdditionalParms("DPH", value);
            }
        }

        #region Код, автоматически созданный конструктором компонентов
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

        /// <summary>
        /// Конструктор, вызывающий справочник без ограничения на актуальные записи.
        /// </summary>
        public CiselnikUcetAnal() 
            : this(false)
        {
        }

        /// <summary>
        /// Конструктор, вызывающий справочник с учетом ключевого поля.
        /// </summary>
        public CiselnikUcetAnal(string keyFieldColumn, bool aktual)
        {
            // Any column can serve as key, so Key and the stored value come from keyFieldColumn,
            // for example "id" in the single-argument constructor.
            try
            {
                InitializeComponent();

                this.KeyField = keyFieldColumn;
                this.DisplayField = "cisloUctu";
                this.DetailField = "nazevUctu";
                this.IDProCache = "cUcet";

                // Aktual is set only after Init, so the first load runs with the base class
                // default and the flag applies to later loads.
                this.Init("cCiselnikUcetAnal");
                this.Aktual = aktual;

                this.AddPopupColumn("cisloUctu", "Číslo účtu", 120);
                this.AddPopupColumn("stredisko", "Středisko", 80);
                this.AddPopupColumn("nazevUctu", "Název účtu", 150);

                this.UseMaskBox = true;
                this.MaskType = MaskTypes.Regular;
                // The mask expects 3 digits, a space and 14 digits, the same format as the other
                // account lookups.
                this.EditMask = "\\d{3} \\d{14}";
                this.Blank = "_";
                this.SaveLiteral = true;
            }
            catch (Exception ex)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Конструктор, вызывающий справочник.
        /// </summary>
        public CiselnikUcetAnal(bool aktual)
            : this("id", aktual)
        {
        }

        /// <summary>
        /// Функция для заполнения параметра zobrazeniRP.
        /// </summary>
        public void NastavPouzeRP(bool pouzeRegenerace)
        {
            // Sends "R" when only regeneration accounts are wanted and "V" otherwise; both values
            // are always sent, never removed.
            string zobrazeni = "V";
            if (pouzeRegenerace) zobrazeni = "R";

            this.PridejAdditionalParms("zobrazeniRP", zobrazeni);
        }

        /// <summary>
        /// Функция для заполнения параметра cRPOpatreniDefinice_id.
        /// </summary>
        public void NastavViditelnostPodleRPOpatreniDefinice(string cRPOpatreniDefinice_id)
        {
            // The id is passed as given; a null id reaches the parameter table unchanged.
            this.PridejAdditionalParms("cRPOpatreniDefinice_id", cRPOpatreniDefinice_id);
        }

        /// <summary>
        /// Настраивает фильтр, ключ и доступность справочника по счетам операции.
        /// </summary>
        public void NastavSePodleOperace(DBGuid CUcet_id, DBGuid CUcet2_id, DBBool IsAnal)
        {
            // With no account, or when the operation is analytic, only the base filter applies and
            // the given account becomes the selected key.
            if (CUcet_id.IsNull || (bool)IsAnal)
            {
                this.CurrentDataView.RowFilter = VratRowFilter();
                this.Key = CUcet_id.ToString();
            }
            else
            {
                // Otherwise the list shows only analytic accounts under the synthetic account, and
                // the selection is cleared.
                string filter = VratRowFilter();
                if (!string.IsNullOrEmpty(filter)) filter += " AND ";

                // The filter compares the string form of the guid as a quoted literal, for example
                // cUcet_id_Syntetika = '…'.
                this.CurrentDataView.RowFilter = filter + " cUcet_id_Syntetika = '" + CUcet_id.ToString() + "'";
                this.Key = null;
            }

            // The control stays editable when both accounts are null or when the operation is
            // known to be non-analytic; && binds before ||.
            this.Enabled = CUcet_id.IsNull && CUcet2_id.IsNull || (!IsAnal.IsNull && (!(bool)IsAnal));
            // Input is required only when IsAnal is known and false; a null IsAnal leaves the
            // field optional.
            this.Povinne = !IsAnal.IsNull && !(bool)IsAnal;
        }
  
        /// <summary>
        /// Исключает из фильтра заданные счета.
        /// </summary>
        public void VynechUcty(string[] cUcty_id)
        {
            // An empty array leaves the filter unchanged, because no trailing " and " is added
            // that needs removing.
            string filtr = "";
            foreach (string id in cUcty_id)
                filtr += "id <> '" + id + "' and ";
            if (filtr.Length > 0)
            {
                // Drops the trailing " and " so that {a, b} gives "id <> 'a' and id <> 'b'".
                filtr = filtr.Remove(filtr.Length - " and ".Length, " and ".Length);
                // The current filter is wrapped in parentheses so its own OR terms cannot bind
                // with the new conditions.
                CurrentDataView.RowFilter = string.IsNullOrEmpty(CurrentDataView.RowFilter) ? filtr : "(" + CurrentDataView.RowFilter + ") and " + filtr;
            }
        }

        /// <summary>
        /// Ограничивает фильтр заданными счетами.
        /// </summary>
        public void VyberJenUcty(string[] cUcty_id)
        {
            // The terms are joined with OR in parentheses, so {a, b} gives "(old) and (id = 'a' or
            // id = 'b')" and each listed account is shown.
            string filtr = "";
            foreach (string id in cUcty_id)
                filtr += "id = '" + id + "' or ";
            if (filtr.Length > 0)
            {
                filtr = filtr.Remove(filtr.Length - " or ".Length, " or ".Length);
                CurrentDataView.RowFilter = string.IsNullOrEmpty(CurrentDataView.RowFilter) ? "(" + filtr + ")" : "(" + CurrentDataView.RowFilter + ") and (" + filtr + ")";
            }
        }

        /// <summary>
        /// Ограничивает фильтр счетами заданных синтетических счетов.
        /// </summary>
        public void NastavSePodleSyntetiky(string[] cUcty_id_Syntetika)
        {
            // Built from VratRowFilter rather than the current view filter, so earlier VynechUcty
            // or VyberJenUcty restrictions are replaced.
            string filter = VratRowFilter();
            if (!string.IsNullOrEmpty(filter)) filter += " AND ";

            if (cUcty_id_Syntetika != null && cUcty_id_Syntetika.Length > 0)
            {
                string vice = "";

                foreach (string id in cUcty_id_Syntetika)
                    vice += string.Format(" or cUcet_id_Syntetika = '{0}' ", id);

                // Substring(3) strips the leading " or", so {a, b} gives "( cUcet_id_Syntetika =
                // 'a'  or cUcet_id_Syntetika = 'b' )".
                vice = "(" + vice.Substring(3) + ")";

                this.CurrentDataView.RowFilter = filter + vice;
            }
            else this.CurrentDataView.RowFilter = filter + " 1=2 ";
        }

        /// <summary>
        /// Освобождение всех используемых ресурсов.
        /// </summary>
        /// <param name="disposing">Значение, указывающее, запущен ли процесс освобождения управляемых ресурсов.</param>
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
    }
}
