/*
 * Turns a data source column into a computed one whose value comes from an expression rather than
 * a stored field. Its name is its alias, setting the alias also rewrites the wrapped column's
 * SqlName, the designer shows only the caption, and ColumnExpression exposes the base Expression
 * under its own change name.
 */
using CYVETO.XAMLControls.Reports.Controls;
using CYVETO.CYVETODiagramFramework.PropertyEditorControls;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;
using System.Windows;
using System.Xml.Serialization;
using CYVETO.CYVETOFramework.RD.Data;

namespace CYVETO.CYVETOFramework.RD.Data
{
    /// <summary>
    /// Vlastnost datoveoho zdroje, jenz urujuje druh hodnoty, kterou uerati jeti: vyraz - expression nebo realna hodnota
    /// </summary>
    public class ExpressionProperty : DataProperty, CYVETO.CYVETODiagramFramework.Interfaces.IDiagramCustomDataProperty
    {
        public ExpressionProperty()
            : base()
        {
        }
        #region overridings

        #region Name
        /// <summary>
        /// Nazev sloupce
        /// </summary>
        [IgnorePropertyListBox]
        public override string Name
        {
            get
            {
                // The name follows ColumnAlias, which falls back to the SQL name when no alias is
                // set; assignments are discarded, so the name field filled by the base class goes
                // unused here.
                return this.Alias;
            }
            set
            {

            }
        }
        #endregion

        #region ColumnAlias
        /// <summary>
        /// Alias sloupce
        /// </summary>
        [CaptionPropertyListBox("Alias sloupce")]
        [AccessLevelPropertyListBox(AccessLevelPropertyListBoxAttribute.LevelEnum.Developer)]
        public override string ColumnAlias
        {
            get
            {
                return base.ColumnAlias;
            }
            set
            {
                base.ColumnAlias = value;
                // Keeps the wrapped column's SqlName equal to the alias; this write runs on every
                // assignment, even when the base setter saw no change and raised nothing.
                this.RDDataSourceColumn.SqlName = value;
            }
        }
        #endregion

        #region DesignerCaption
        /// <summary>
        /// Nadpis
        /// </summary>
        [IgnorePropertyListBox]
        public override string DesignerCaption
        {
            get
            {
                return this.Caption;
            }
        }
        #endregion

        #region ColumnExpression

        /// <summary>
        /// Nazev property Columnexpression
        /// </summary>
        public const string ColumnExpressionPropertyName = "ColumnExpression";

        /// <summary>
        /// Vyraz
        /// </summary>
        [ReadOnlyPropertyListBox(isInheritedPropertyName)]
        [CaptionPropertyListBox("Výraz")]
        [EditControlPropertyListBox(typeof(MultiLineTextBox))]
        public string ColumnExpression
        {
            get
            {
                return this.Expression;
            }
            set
            {
                if (this.Expression != value)
                {
                    this.Expression = value;
                    // The Expression setter has already raised "Expression"; this adds the
                    // ColumnExpression notification for editors bound to that name, again only on
                    // a real change.
                    this.onPropertyChanged(ColumnExpressionPropertyName);
                }
            }
        }

        #endregion

        #endregion

    }
}
