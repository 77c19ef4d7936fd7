/*
 * Lists the two join types a joined table can use, LeftJoin and InnerJoin, each tagged with a
 * caption for list-box display.
 */
using Xceed.Zip;
using Xceed.FileSystem;
using System.Windows.Controls;
using CYVETO.XAMLControls.Reports.Controls;
namespace CYVETO.CYVETODiagramFramework.Primitives
{
	public enum DiagramJoinTypeEnum
	{
		[CaptionPropertyListBox("Zobrazovací (0..1)")]
		LeftJoin,
		[CaptionPropertyListBox("Filtrující (1)")]
		InnerJoin
	}
}
