/*
 * Identifies a diagram element by Guid and name, with a read-only designer caption and a settable
 * link to its parent element.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace CYVETO.CYVETODiagramFramework.Interfaces
{
	public interface IDiagramBaseObject
	{
		Guid UID { get; set; }

		string Name {get; set; }

		string DesignerCaption { get; }

		IDiagramBaseObject DesignParent { get; set; }

	}
}
