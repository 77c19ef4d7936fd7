/*
 * One toolbox entry for the diagram designer: a shown caption plus a fixed type key that the
 * designer compares with the factory's menu type names on double-click.
 */
using System;
using CYVETO.CYVETODiagramFramework.Interfaces;

namespace CYVETO.CYVETODiagramFramework
{
    /// <summary>
    /// Polozka nabidky ovladacich prvku designeru diagramu.
    /// </summary>
    public class DiagramMenuItem : BaseObject, IDiagramMenuItem
    {
        private readonly string menuTypeName;

        public DiagramMenuItem(string caption, string menuTypeName)
        {
            // Each item gets a new UID. Name holds the type key, while Caption is what the list
            // and ToString show.
            UID = Guid.NewGuid();
            Name = menuTypeName;
            Caption = caption;
            this.menuTypeName = menuTypeName;
        }

        public string Caption { get; set; }

        public string MenuTypeName
        {
            get { return menuTypeName; }
        }

        public override string DesignerCaption
        {
            get { return Caption; }
        }

        public override string ToString()
        {
            return Caption;
        }
    }
}
