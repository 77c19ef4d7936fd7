/*
 * Configures an AvCiselnik lookup over cCiselnikMena keyed on id, showing kod with popis as
 * detail, with the popisek hidden. Every constructor ends in the private Init(bool), which runs
 * the shared setup; the operator-string constructor passes aktual false after the base class
 * receives its settings. NastavSqlObjectName reruns the base Init with another source name.
 * FiltrMen can restrict rows: VratRowFilter appends an id condition built from the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sestavy;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Ciselnik měny.
    /// </summary>
    public class CiselnikMena : CYVETO.WinControls.Custom.AvCiselnik, Interfaces.AvICiselnik
    {

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        #region Konstruktory
        public CiselnikMena()
            : this(false)
        {

        }
        public CiselnikMena(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni)
        {
            Init(false);
        }


        public CiselnikMena(bool aktual)
        {
            Init(aktual);
        }

        /// <summary>
        /// Overloads the base Init(string) and calls it partway through with cCiselnikMena; Aktual
        /// is set after that call.
        /// </summary>
        private void Init(bool aktual)
        {
            InitializeComponent();
            KeyField = "id";
            DisplayField = "kod";
            DetailField = "popis";
            PopisekVisible = false;
            Init("cCiselnikMena");
            Aktual = aktual;
            AddPopupColumn("kod", "Kód", 30);
            AddPopupColumn("popis", "Popis", 80);
        }

        public void NastavSqlObjectName(string sqlObjectName)
        {
            Init(sqlObjectName);
        }


        public override string VratRowFilter()
        {
            string filter = base.VratRowFilter();
            // A null or empty list adds nothing, so all rows pass.
            if (FiltrMen != null && FiltrMen.Any())
            {
                string whereIn;
                filter = String.IsNullOrEmpty(filter) ? "" : filter + " and ";
                whereIn = UserFunction.VratVyrazWhereIn(FiltrMen, "id");
                // Each listed id that appears quoted as 'p' in the built expression is rewritten
                // to Convert('p', 'System.Guid'), so the DataView expression compares the id
                // column with Guid values rather than strings.
                FiltrMen.ForEach(p => whereIn = whereIn.Replace("\'" + p + "\'", "Convert(\'" + p + "\', \'System.Guid\')"));
                filter += whereIn;
            }

            return filter;
        }


        List<string> filtrMen;
        /// <summary>
        /// Filtruje id povolených měn.
        /// </summary>
        public List<string> FiltrMen
        {
            get { return filtrMen; }
            // Assigning the list does not touch CurrentDataView; it takes effect the next time
            // VratRowFilter is used.
            set { filtrMen = value; }
        }
        #endregion

        #region "Protected & Private functions & procedures"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region  Private Functions


        #endregion
    }
}
