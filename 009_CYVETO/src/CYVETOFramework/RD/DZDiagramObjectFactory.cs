/*
 * Creates the visual objects of the data-source diagram (plain columns, expression columns, join
 * tables and table shapes) and passes the factory's UserExperienceLevel to every object except the
 * table shape. It also supplies the data sources available for joining. They are loaded once per
 * factory instance and then served from memory, optionally filtered by the table each source is
 * based on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.CYVETODiagramFramework;
using CYVETO.CYVETOFramework.RD.Data;
using CYVETO.CYVETOFramework.RDReports;
using CYVETO.CYVETODiagramFramework.Interfaces;
using CYVETO.CYVETOFramework.Interfaces.Reports;

namespace CYVETO.CYVETOFramework.RD
{
    /// <summary>
    /// Třída Tovární metoda na vizuální reprezentace datových objektů.
    /// </summary>
    public class DZDiagramObjectFactory : DiagramObjectFactory
    {

        public override IDiagramDataProperty CreateCollumn()
        {
            return new DataProperty() { UserExperienceLevel = this.UserExperienceLevel };
        }

        /// <summary>
        /// Builds an expression column with a new column object, a fresh GUID as its ID, the
        /// user-defined data type and the given alias and order.
        /// </summary>
        public override IDiagramCustomDataProperty CreateCustomCollumn(string columnAlias, int order)
        {
            var ep = new ExpressionProperty();
            ep.RDDataSourceColumn = new cRDDatovyZdrojSloupec(Session.Current.ID);
            ep.RDDataSourceColumn.ID = Guid.NewGuid();
            ep.DataType = DataTypeEnum.Uzivatelska;
            ep.ColumnAlias = columnAlias;
            ep.Order = order;
            ep.UserExperienceLevel = this.UserExperienceLevel;
            return ep;
        }
        public override IDiagramBaseDataProperty CreateCustomCollumn()
        {
            return new ExpressionProperty() { UserExperienceLevel = this.UserExperienceLevel };
        }

        public override IDiagramJoinObject CreateJoinTable()
        {
            // The join object keeps a reference to this factory.
            return new JoinObject() { UserExperienceLevel = this.UserExperienceLevel, ObjectFactory = this};
        }

        protected override BaseDataShapeTableJoin createDataShapeTableJoint()
        {
            return new DataShapeTableJoin();
        }

        /// <summary>
        /// Both caches are filled on first use and are not reset anywhere in this class; a new
        /// factory instance starts with both empty.
        /// </summary>
        private IEnumerable<IRDDatovyZdrojBussiness> datovyZdrojs = null;
        private List<ZdrojWithIdBasedOnTable> zdrojWithIdBasedOnTableCache = null;

        /// <summary>
        /// Vrací všechny dostupné datové zdroje.
        /// </summary>
        /// <returns>Enumerace všech datových zdrojů.</returns>
        public IEnumerable<IRDDatovyZdrojBussiness> GetAvailableRDDatovyZdrojs(DBGuid sessionId, string basedOnTableName = null, string noDescendantOfId = null)
        {
            if (this.datovyZdrojs == null)
            {
                var st = System.Diagnostics.Stopwatch.StartNew();
                this.datovyZdrojs = cRDDatovyZdroj.LoadToList(sessionId).Cast<IRDDatovyZdrojBussiness>();
                st.Stop();
            }
            if (string.IsNullOrWhiteSpace(basedOnTableName))
                return this.datovyZdrojs;
            else
            {
                // The table-based list is fetched with the noDescendantOfId of the first filtered
                // call, and later calls reuse it whatever ID they pass.
                if (this.zdrojWithIdBasedOnTableCache == null)
                {
                    this.zdrojWithIdBasedOnTableCache = cRDDatovyZdrojSingl_Proxy.GetZdrojsWithIdBasedOnTable(sessionId, noDescendantOfId);
                }

                // The requested name is trimmed and lower-cased before an exact match, so " Orders
                // " matches a stored "orders"; stored names are compared as they are.
                basedOnTableName= basedOnTableName.Trim().ToLower();
                return this.zdrojWithIdBasedOnTableCache.Where(pair => pair.BasedOnTableName == basedOnTableName).Select(pair => pair.RDDatovyZdroj).ToArray();
            }
        }
    }
}
