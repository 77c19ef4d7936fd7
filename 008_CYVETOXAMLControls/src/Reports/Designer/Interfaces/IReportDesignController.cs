/*
 * Contract for a report design controller that copies designs (optionally saving them) and loads
 * them. It offers undo and redo with checks for whether each is possible, and it brackets column
 * changes between BeginColumnsUpdate and EndColumnsUpdate. It also keeps the unused columns and a
 * zoom level.
 */
using System.ComponentModel;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces.Reports;

namespace CYVETO.XAMLControls.Reports.Designer.Interfaces {
	public interface IReportDesignController {
		IReportDesign GetCopyOfReportDesign(IReportDesign reportDefinition, bool save = false);
		void Load(IReportDesign loadedReportDesign);
		bool CanRedo();
		bool CanUndo();
		void Redo();
		void Undo();
		IReportDesign ReportDesign { get;}
		void BeginColumnsUpdate();
		void EndColumnsUpdate();
		NotifiableCollection<IFilterColumn> UnusedColumns { get; set; }
		void InsertToColumns(IFilterColumn columnBase);
		double Zoom { get; set; }
	}
}
