/*
 * Sets up the generic grid list form to show an object's change history. It calls the protected
 * parameterless base constructor, so Init is skipped. Instead, the constructor fills
 * sProcedureName, the column mapping, the long date-time column and the "object" additional
 * parameter directly. prestavba and Nacti read these values when the grid is first built and
 * loaded. The constructor queries the data store once to choose between a seven-column and an
 * eight-column layout.
 */
namespace CYVETO.XAMLControls.Agendy {
    using System;
    using System.Collections;
    using System.Windows.Forms;

    using CYVETO.CYVETOFramework;
    using CYVETO.WinControls.Custom;
    using CYVETO.Prizpusobeni;

    public class frmHistorieDoDetailu : frmGridSeznam {

        private string objectTable;
        private string sqlObjectName;

        /// <summary>
        /// The data set name arrays and the caption arrays run in parallel: entry i of a name array
        /// is shown under entry i of its caption array.
        /// </summary>
        private string[] mappingDataSetNamesSeZastupem = { "poradoveCisloZmeny", "property", "staraHodnota", "novaHodnota", "cas", "interniCas", "login", "loginZastupovanyUzivatel" };
        private string[] mappingDataSetNames = { "poradoveCisloZmeny", "property", "staraHodnota", "novaHodnota", "cas", "interniCas", "login"};
        private string[] mappingGridNamesSeZastupem = { "Poř. č. změny", "Vlastnost", "Původní hodnota", "Nová hodnota", "Účetní datum", "Systémové datum", "Uživatel", "Zastupovaný uživatel" };
        private string[] mappingGridNames = { "Poř. č. změny", "Vlastnost", "Původní hodnota", "Nová hodnota", "Účetní datum", "Systémové datum", "Uživatel"};

        private string[] checkBoxColumns = null;

        public frmHistorieDoDetailu(string historicObject, string historicObjectTable, string iDProHistorii = null)
            : base() {
            this.objectTable = null;
            this.sqlObjectName = "NO_TABLE_DEFINED";            
            // Nacti(uid, dr) reads the history key from this column of the detail row; when it is
            // null or empty, the passed uid is used instead.
            this.UID_fieldName = iDProHistorii;

            this.sqlObjectName = historicObject;
            this.objectTable = historicObjectTable;

            this.sProcedureName = sqlObjectName;
            // The data store is only queried when the name is not cHistoryShow in any letter case.
            // If the returned table has loginZastupovanyUzivatel, the eight-entry arrays replace
            // the seven-entry ones, adding "Zastupovaný uživatel".
            if (sqlObjectName.ToLower() == "cHistoryShow".ToLower() || CYVETODataCommunication.GetDataTableFromDataStore(sqlObjectName, Session.Current.ID, Guid.NewGuid().ToString(), null, null, null).Columns.Contains("loginZastupovanyUzivatel")) {
                mappingDataSetNames = mappingDataSetNamesSeZastupem;
                mappingGridNames = mappingGridNamesSeZastupem;
            }            
            this.sDataSetNames = mappingDataSetNames;
            this.sGridNames = mappingGridNames;
            this.LongDateTimeColumns = new string[] { "interniCas" };
            if (!string.IsNullOrEmpty(objectTable)) {
                Hashtable h = new Hashtable();
                h.Add("object", objectTable);
                // No grid exists yet, so the setter only stores the table; Nacti later copies it
                // onto the data source.
                AdditionalParams = h;
            }
            this.DocUpresneniPopisu = "obecná historie systému";
        }

        /// <summary>
        /// Setting this changes only the field; the "object" entry already placed in
        /// AdditionalParams keeps its constructor value.
        /// </summary>
        public string ObjectTable {
            get { return objectTable; }
            set {
                this.objectTable = value;
            }
        }

        public string SQLObjectName {
            get { return this.sqlObjectName; }
            set {
                // A running data source is renamed and reassigned so the next load uses the new
                // object; before the grid exists only the fields change and prestavba picks up
                // sProcedureName instead.
                if (this.sqlObjectName != value) {
                    if (seznam != null) {
                        seznam.SQLObjectName = value;
                        if (grid != null)
                            grid.ObjektProLoad = seznam;
                    }
                }
                this.sqlObjectName = value;
                this.sProcedureName = value;
            }
        }

        public string[] MappingDataSetNames {
            set { mappingDataSetNames = value; }
        }

        public string[] MappingGridNames {
            set { mappingGridNames = value; }
        }

        public string[] CheckBoxColumns {
            set { this.checkBoxColumns = value; }
        }
    }
}
