/*
 * Describes a table taking part in a join. It takes the table name, alias and column lists from
 * IDiagramTable and an Order from IDiagramOrder. It adds an SQL name, a join property and
 * condition, a DiagramJoinTypeEnum join type and three description strings. It also has methods to
 * find a column by name, get the highest column order, and run UhodniAlias on a table name.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using CYVETO.XAMLControls.Reports.Controls;
using CYVETO.CYVETODiagramFramework.Primitives;
namespace CYVETO.CYVETODiagramFramework.Interfaces
{
	public interface IDiagramJoinObject : IDiagramTable, IDiagramOrder
	{
		string SqlName { get; set; }
		
		string JoinProperty {get;set;}

		string JoinCondition { get; set; }

		string UhodniAlias(string _tableName);
		int GetMaxColumnOrder();
		IDiagramDataProperty FindColumn(string name);
		DiagramJoinTypeEnum JoinType { get; set; }
		string Description { get; set; }
		string FullDescription { get; set; }
		string InternalDescription { get; set; }
	}
}
