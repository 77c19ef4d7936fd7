using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using CYVETO.CYVETOFramework;
using CYVETO.Sestavy;
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Вызывает справочник cCiselnikUcObdobi.
    /// </summary>
    public class CiselnikUcObdobi : AvCiselnik, AvICiselnik
    {
        /// <summary>
        /// The default of 3 matches the parameterless constructor; setting the property resends the
        /// parameter.
        /// </summary>
        private int jakaObdobi = 3;

        public int JakaObdobi
        {
            get { return this.jakaObdobi; }
            set { this.jakaObdobi = value; this.PridejAdditionalParms("jakaObdobi", value); }
        }

        public override DefiniceSestavy DefiniceSestavy
        {
            get { return base.DefiniceSestavy; }
            set { base.DefiniceSestavy = value; }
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
        /// Конструктор с операторами фильтра, вызывает справочник для текущего значения JakaObdobi.
        /// </summary>
        public CiselnikUcObdobi(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni) :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni)
        {
            // Uses the field's initial value of 3, because no property can have been set yet at
            // this point.
            init(this.JakaObdobi);
        }

        /// <summary>
        /// Конструктор, вызывает справочник для "jakaObdobi=3".
        /// </summary>
        public CiselnikUcObdobi()
            : this(3)
        {
        }

        /// <summary>
        /// Конструктор, вызывает справочник для заданного вида периодов.
        /// </summary>
        public CiselnikUcObdobi(int jakaObdobi)
        {
            init(jakaObdobi);
        }

        /// <summary>
        /// Функция для заполнения параметра jakaObdobi.
        /// </summary>
        private void init(int jakaObdobi)
        {
            try
            {
                InitializeComponent();

                this.DisplayWidth = 40;

                // The entry is removed before Add, because Hashtable.Add throws on a duplicate
                // key.
                if (AdditionalParms == null)
                    AdditionalParms = new Hashtable();
                if (AdditionalParms.ContainsKey("jakaObdobi"))
                    AdditionalParms.Remove("jakaObdobi");

                AdditionalParms.Add("jakaObdobi", jakaObdobi);
                this.IDProCache = "cUcObdobi";
                this.KeyField = "id";
                this.DisplayField = "obdobi";
                // A null DetailField together with PopisekVisible false shows the period code
                // alone.
                this.DetailField = null;

                this.AddPopupColumn("obdobi", "Období", 30);

                // Sort is off so the periods keep the order returned by the server.
                this.Sort = false;
                this.PopisekVisible = false;

                this.Init("cCiselnikUcObdobi");
            }
            catch (Exception ex)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Данные справочника, перед выдачей загружаются заново.
        /// </summary>
        public override DataView DataProCiselnik
        {
            get
            {
                // The list is reloaded on every read, so a JakaObdobi change takes effect and each
                // access costs a server call.
                NactiRucneData();
                FillText = true;
                return base.DataProCiselnik;
            }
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
