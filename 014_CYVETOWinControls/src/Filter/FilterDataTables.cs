/*
 * Builds an in-memory DataSet of eight related DataTables, links them with foreign keys, and loads
 * three of them from the database. Each table class defines its columns in its constructor,
 * starting with the Guid primary key that AddId adds, and most of them add a multi-column unique
 * key. The FilterDataset constructor keeps a fixed order: create the tables, add them to Tables,
 * add the cross-table foreign keys, then call FillCounters to merge server rows into CControlType,
 * COperator and CControlTypeOperator. The other five tables start empty.
 */
using System;
using System.Data;

namespace CYVETO.WinControls.Filter
{
    public class FilterDataset : DataSet
    {
        /// <summary>
        /// These fields are the same instances that are added to Tables, so rows reached through a
        /// field or through Tables are the same rows.
        /// </summary>
        public CAvSeznamSCudly _CAvSeznamSCudly;
        public CColumn _CColumn;
        public CControlType _CControlType;
        public CCriteria _CCriteria;
        public CCriteriaCondition _CCriteriaCondition;
        public CControlTypeOperator _CControlTypeOperator;
        public CMnozina _CMnozina;
        public COperator _COperator;

        /// <summary>
        /// The tables join Tables before setConstraints runs because each foreign key links columns
        /// of two tables, and ADO.NET requires both tables to be in the same DataSet. Constraints
        /// are added before FillCounters so that merged rows are checked against them.
        /// </summary>
        public FilterDataset()
        {
            this._CAvSeznamSCudly = new CAvSeznamSCudly();
            this._CColumn = new CColumn();
            this._CControlType = new CControlType();
            this._COperator = new COperator();
            this._CControlTypeOperator = new CControlTypeOperator();
            this._CCriteria = new CCriteria();
            this._CCriteriaCondition = new CCriteriaCondition();
            this._CMnozina = new CMnozina();
            this.Tables.AddRange(new DataTable[] {
                this._CAvSeznamSCudly,
                this._CColumn,
                this._CControlType,
                this._COperator,
                this._CControlTypeOperator,
                this._CCriteria,
                this._CCriteriaCondition,
                this._CMnozina
            });
            this.setConstraints();
            this.FillCounters();
        }

        #region statistic tables

        /// <summary>
        /// CControlTypeOperator references both CControlType and COperator, and a Merge ends by
        /// checking the dataset's constraints, so both parent tables are filled first. Because
        /// every table has an id primary key, calling this again updates rows with matching ids
        /// instead of duplicating them.
        /// </summary>
        public void FillCounters()
        {
            FillDataTable(_CControlType);
            FillDataTable(_COperator);
            FillDataTable(_CControlTypeOperator);
        }

        #endregion

        #region constraints

        private void setConstraints()
        {
            this.setForeignKeyConstraints();
        }

        /// <summary>
        /// Each call Constraints.Add(name, parentColumn, childColumn) on a child table creates a
        /// ForeignKeyConstraint, whose delete and update rules default to Cascade. Names follow
        /// FK_child_parent$column; for example, the first name built here is
        /// FK_cCorColumn_cCorAvSeznamSCudly$cAvSeznamSCudly_id.
        /// </summary>
        private void setForeignKeyConstraints()
        {
            _CColumn.Constraints.Add("FK_" + _CColumn.TableName + "_" + _CAvSeznamSCudly.TableName + "$cAvSeznamSCudly_id",
                _CAvSeznamSCudly.Columns["id"],
                _CColumn.Columns["cCorAvSeznamSCudly_id"]
            );

            // cCorControlType_id in CColumn allows null, and a foreign key does not check a row
            // whose child value is null, so a CColumn row can exist without a control type.
            _CColumn.Constraints.Add("FK_" + _CColumn.TableName + "_" + _CControlType.TableName + "$cControlType_id",
                _CControlType.Columns["id"],
                _CColumn.Columns["cCorControlType_id"]
            );

            _CControlTypeOperator.Constraints.Add("FK_" + _CControlTypeOperator.TableName + "_" + _CControlType.TableName + "$cControlType_id",
                _CControlType.Columns["id"],
                _CControlTypeOperator.Columns["cCorControlType_id"]
            );

            _CControlTypeOperator.Constraints.Add("FK_" + _CControlTypeOperator.TableName + "_" + _COperator.TableName + "$cOperator_id",
                _COperator.Columns["id"],
                _CControlTypeOperator.Columns["cCorOperator_id"]
            );



            _CCriteria.Constraints.Add("FK_" + _CCriteria.TableName + "_" + _CAvSeznamSCudly.TableName + "$cAvSeznamSCudly_id",
                _CAvSeznamSCudly.Columns["id"],
                _CCriteria.Columns["cCorAvSeznamSCudly_id"]
            );

            _CCriteria.Constraints.Add("FK_" + _CCriteria.TableName + "_" + _COperator.TableName + "$cOperator_id_logic",
                _COperator.Columns["id"],
                _CCriteria.Columns["cCorOperator_id_logic"]
            );

            
            _CCriteriaCondition.Constraints.Add("FK_" + _CCriteriaCondition.TableName + "_" + _CCriteria.TableName + "$cCriteria_id",
                _CCriteria.Columns["id"],
                _CCriteriaCondition.Columns["cCorCriteria_id"]
            );
            
            _CCriteriaCondition.Constraints.Add("FK_" + _CCriteriaCondition.TableName + "_" + _CColumn.TableName + "$cColumn_id",
                _CColumn.Columns["id"],
                _CCriteriaCondition.Columns["cCorColumn_id"]
            );

            _CCriteriaCondition.Constraints.Add("FK_" + _CCriteriaCondition.TableName + "_" + _COperator.TableName + "$cOperator_id",
                _COperator.Columns["id"],
                _CCriteriaCondition.Columns["cCorOperator_id"]
            );

            // This key completes the chain CAvSeznamSCudly → CCriteria → CCriteriaCondition →
            // CMnozina. Under the default Cascade rule, deleting a CCriteria row also deletes its
            // conditions and their CMnozina rows.
            _CMnozina.Constraints.Add("FK_" + _CMnozina.TableName + "_" + _CCriteriaCondition.TableName + "$cCriteriaCondition_id",
                _CCriteriaCondition.Columns["id"],
                _CMnozina.Columns["cCorCriteriaCondition_id"]
            );

            
        }

        #endregion

        #region description and content

        /// <summary>
        /// Adds a non-null Guid column named id and makes it the primary key through the final true
        /// argument, which also makes its values unique. The column has no default value, so every
        /// new row needs an id before it is added. The foreign keys and Merge both depend on this
        /// column being present in every table.
        /// </summary>
        public static void AddId(DataTable dt)
        {
            DataColumn col_id = new DataColumn("id", Type.GetType("System.Guid"));
            col_id.AllowDBNull = false;
            dt.Columns.Add(col_id);
            dt.Constraints.Add("PK_" + dt.TableName, col_id, true);
        }

        /// <summary>
        /// Passes the table's own name and the current session ID to VratTabulkuZSQL, then merges
        /// the result into dt. Merge matches incoming rows to existing rows by the id primary key,
        /// overwrites the matches and adds the rest.
        /// </summary>
        public static void FillDataTable(DataTable dt)
        {
            
            DataTable loaded = CYVETOFramework.cBaseDataCommunication.VratTabulkuZSQL(null, dt.TableName, CYVETOFramework.Session.Current.ID, null, null);
            dt.Merge(loaded);
        }

        #endregion
    }

    /// <summary>
    /// Root parent table cCorAvSeznamSCudly, which holds one row for each distinct, non-null
    /// appPath. CColumn and CCriteria rows reference its id.
    /// </summary>
    public class CAvSeznamSCudly : DataTable
    {
        public CAvSeznamSCudly()
            : base("cCorAvSeznamSCudly")
        {
            FilterDataset.AddId(this);

            DataColumn col_appPath = new DataColumn("appPath", Type.GetType("System.String"));
            col_appPath.AllowDBNull = false;
            col_appPath.Unique = true;
            this.Columns.Add(col_appPath);
        }
    }

    /// <summary>
    /// Only id, cCorAvSeznamSCudly_id and column are required in cCorColumn. The other text columns
    /// and cCorControlType_id may be null.
    /// </summary>
    public class CColumn : DataTable
    {
        public CColumn()
            : base("cCorColumn")
        {
            FilterDataset.AddId(this);

            DataColumn col_CCorAvSeznamSCudly_id = new DataColumn("cCorAvSeznamSCudly_id", Type.GetType("System.Guid"));
            col_CCorAvSeznamSCudly_id.AllowDBNull = false;
            this.Columns.Add(col_CCorAvSeznamSCudly_id);

            DataColumn col_column = new DataColumn("column", Type.GetType("System.String"));
            col_column.AllowDBNull = false;
            this.Columns.Add(col_column);

            DataColumn col_columnCS = new DataColumn("columnCS", Type.GetType("System.String"));
            this.Columns.Add(col_columnCS);

            DataColumn col_CCorControlType_id = new DataColumn("cCorControlType_id", Type.GetType("System.Guid"));
            this.Columns.Add(col_CCorControlType_id);

            DataColumn col_sqlDefinition = new DataColumn("sqlDefinition", Type.GetType("System.String"));
            this.Columns.Add(col_sqlDefinition);

            DataColumn col_sqlPrevodniTabulkaDefinition = new DataColumn("sqlPrevodniTabulkaDefinition", Type.GetType("System.String"));
            this.Columns.Add(col_sqlPrevodniTabulkaDefinition);

            DataColumn col_columnPrevodniTabulka = new DataColumn("columnPrevodniTabulka", Type.GetType("System.String"));
            this.Columns.Add(col_columnPrevodniTabulka);

            // Unique key on the pair: a parent id can list a given column text only once, but the
            // same column text is allowed under different parents.
            this.Constraints.Add("AK_" + this.TableName + "$cAvSeznamSCudly_id$column", new DataColumn[] {
                    this.Columns["cCorAvSeznamSCudly_id"],
                    this.Columns["column"]
                },
                false
            );
        }
    }

    /// <summary>
    /// Lookup table holding a unique, required type string. It is filled by FillCounters and
    /// referenced by CColumn and CControlTypeOperator.
    /// </summary>
    public class CControlType : DataTable
    {
        public CControlType()
            : base("cCorControlType")
        {
            FilterDataset.AddId(this);

            DataColumn col_type = new DataColumn("type", Type.GetType("System.String"));
            col_type.AllowDBNull = false;
            col_type.Unique = true;
            this.Columns.Add(col_type);
        }
    }

    /// <summary>
    /// Link table between control types and operators. Both ids are required and must exist in
    /// their parent tables.
    /// </summary>
    public class CControlTypeOperator : DataTable
    {
        public CControlTypeOperator()
            : base("cCorControlTypeOperator")
        {
            FilterDataset.AddId(this);

            DataColumn col_cCorControlType_id = new DataColumn("cCorControlType_id", Type.GetType("System.Guid"));
            col_cCorControlType_id.AllowDBNull = false;
            this.Columns.Add(col_cCorControlType_id);

            DataColumn col_cCorOperator_id = new DataColumn("cCorOperator_id", Type.GetType("System.Guid"));
            col_cCorOperator_id.AllowDBNull = false;
            this.Columns.Add(col_cCorOperator_id);

            // An operator can be linked to a given control type only once.
            this.Constraints.Add("AK_" + this.TableName + "$cControlType_id$cOperator_id", new DataColumn[] {
                this.Columns["cCorControlType_id"],
                this.Columns["cCorOperator_id"]
            },
            false
            );
        }
    }

    /// <summary>
    /// Lookup table in which operator is unique and required, operatorCS is optional, and logic is
    /// a required Boolean. CControlTypeOperator, CCriteria and CCriteriaCondition all reference its
    /// id.
    /// </summary>
    public class COperator : DataTable
    {
        public COperator()
            : base("cCorOperator")
        {
            FilterDataset.AddId(this);

            DataColumn col_operator = new DataColumn("operator", Type.GetType("System.String"));
            col_operator.AllowDBNull = false;
            col_operator.Unique = true;
            this.Columns.Add(col_operator);

            DataColumn col_operatorCS = new DataColumn("operatorCS", Type.GetType("System.String"));
            this.Columns.Add(col_operatorCS);

            DataColumn col_logic = new DataColumn("logic", Type.GetType("System.Boolean"));
            col_logic.AllowDBNull = false;
            this.Columns.Add(col_logic);
        }
    }

    /// <summary>
    /// A named criterion under one CAvSeznamSCudly row. Every column is required, including both
    /// Boolean flags and the operator id in cCorOperator_id_logic.
    /// </summary>
    public class CCriteria : DataTable
    {
        public CCriteria()
            : base("cCorCriteria")
        {
            FilterDataset.AddId(this);

            DataColumn col_cCorAvSeznamSCudly_id = new DataColumn("cCorAvSeznamSCudly_id", Type.GetType("System.Guid"));
            col_cCorAvSeznamSCudly_id.AllowDBNull = false;
            this.Columns.Add(col_cCorAvSeznamSCudly_id);

            DataColumn col_sqlKriterium = new DataColumn("sqlKriterium", Type.GetType("System.Boolean"));
            col_sqlKriterium.AllowDBNull = false;
            this.Columns.Add(col_sqlKriterium);

            DataColumn col_Name = new DataColumn("name", Type.GetType("System.String"));
            col_Name.AllowDBNull = false;
            this.Columns.Add(col_Name);

            DataColumn col_flag = new DataColumn("implicit", Type.GetType("System.Boolean"));
            col_flag.AllowDBNull = false;
            this.Columns.Add(col_flag);

            DataColumn col_cCorOperator_id_logic = new DataColumn("cCorOperator_id_logic", Type.GetType("System.Guid"));
            col_cCorOperator_id_logic.AllowDBNull = false;
            this.Columns.Add(col_cCorOperator_id_logic);

            DataColumn col_cUzivatel_id = new DataColumn("cUzivatel_id", Type.GetType("System.Guid"));
            col_cUzivatel_id.AllowDBNull = false;
            this.Columns.Add(col_cUzivatel_id);

            // The key spans all four columns, so a name may repeat under another cUzivatel_id,
            // another parent or another sqlKriterium value, but not with all four values equal.
            // cUzivatel_id has no foreign key in this dataset.
            this.Constraints.Add("AK_" + this.TableName + "$cAvSeznamSCudly_id$sqlKriterium&name&cUzivatel_id", new DataColumn[] {
                this.Columns["cCorAvSeznamSCudly_id"],
                this.Columns["sqlKriterium"],
                this.Columns["name"],
                this.Columns["cUzivatel_id"]
               
            },
            false
            );
        }
    }


    /// <summary>
    /// One condition of a criterion, which names a CColumn row and a COperator row and has two
    /// optional string values.
    /// </summary>
    public class CCriteriaCondition : DataTable
    {
        public CCriteriaCondition()
            : base("cCorCriteriaCondition")
        {
            FilterDataset.AddId(this);

            DataColumn col_cCorCriteria_id = new DataColumn("cCorCriteria_id", Type.GetType("System.Guid"));
            col_cCorCriteria_id.AllowDBNull = false;
            this.Columns.Add(col_cCorCriteria_id);


            DataColumn col_cColumn_id = new DataColumn("cCorColumn_id", Type.GetType("System.Guid"));
            col_cColumn_id.AllowDBNull = false;
            this.Columns.Add(col_cColumn_id);

            DataColumn col_cOperator_id = new DataColumn("cCorOperator_id", Type.GetType("System.Guid"));
            col_cOperator_id.AllowDBNull = false;
            this.Columns.Add(col_cOperator_id);

            DataColumn col_value_1 = new DataColumn("value_1", Type.GetType("System.String"));
            this.Columns.Add(col_value_1);

            DataColumn col_value_2 = new DataColumn("value_2", Type.GetType("System.String"));
            this.Columns.Add(col_value_2);

            
            

            // Within one criterion, a given column–operator pair may appear only once. The same
            // column with a different operator is allowed.
            this.Constraints.Add("AK_" + this.TableName + "$cCriteria_id$cColumn_id&cOperator_id", new DataColumn[] {
                    this.Columns["cCorCriteria_id"],
                    this.Columns["cCorColumn_id"],
                    this.Columns["cCorOperator_id"]
                },
                false
            );
        }
    }

    /// <summary>
    /// Holds individual string values attached to a condition. A value may be null, but the
    /// condition id is required.
    /// </summary>
    public class CMnozina : DataTable
    {
        public CMnozina()
            : base("cCorMnozina")
        {
            FilterDataset.AddId(this);

            DataColumn col_value = new DataColumn("value", Type.GetType("System.String"));
            this.Columns.Add(col_value);

            DataColumn col_cCorCriteriaCondition_id = new DataColumn("cCorCriteriaCondition_id", Type.GetType("System.Guid"));
            col_cCorCriteriaCondition_id.AllowDBNull = false;
            this.Columns.Add(col_cCorCriteriaCondition_id);


            // A condition cannot hold the same value twice.
            this.Constraints.Add("AK_" + this.TableName + "$value$cCriteriaCondition_id", new DataColumn[] {
                    this.Columns["value"],
                    this.Columns["cCorCriteriaCondition_id"]
                },
                false
            );
        }
    }
}
