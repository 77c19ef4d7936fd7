using System.Collections.Generic;
using CYVETO.CYVETODiagramFramework.Interfaces;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.CYVETODiagramFramework
{
    /// <summary>
    /// Tovarni metoda na datove objekty diagramu (sloupce, vlastni sloupce, pripojene tabulky) a jejich
    /// vizualni reprezentace (tvary tabulek); vsechny dostavaji uroven zkusenosti uzivatele tovarny.
    /// </summary>
    public abstract class DiagramObjectFactory
    {
        /// <summary>
        /// Typ polozky nabidky designeru, ktera vklada vlastni sloupec (vyraz).
        /// </summary>
        public const string CustomColumnMenuTypeName = "CustomColumn";

        public AccessLevelPropertyListBoxAttribute.LevelEnum UserExperienceLevel { get; set; } = AccessLevelPropertyListBoxAttribute.LevelEnum.User;

        public abstract IDiagramDataProperty CreateCollumn();

        public abstract IDiagramCustomDataProperty CreateCustomCollumn(string columnAlias, int order);

        public abstract IDiagramBaseDataProperty CreateCustomCollumn();

        public abstract IDiagramJoinObject CreateJoinTable();

        protected abstract BaseDataShapeTableJoin createDataShapeTableJoint();

        /// <summary>
        /// Vytvori tvar tabulky a preda mu tuto tovarnu.
        /// </summary>
        public BaseDataShapeTableJoin CreateDataShapeTableJoint()
        {
            BaseDataShapeTableJoin shape = createDataShapeTableJoint();
            shape.ObjectFactory = this;
            shape.UID = System.Guid.NewGuid();
            return shape;
        }

        /// <summary>
        /// Polozky nabidky ovladacich prvku designeru, ktere lze dvojklikem vlozit do diagramu.
        /// </summary>
        public virtual IList<IDiagramMenuItem> CreateMenuItems()
        {
            return new List<IDiagramMenuItem>() { new DiagramMenuItem("Vlastní sloupec (výraz)", CustomColumnMenuTypeName) };
        }
    }
}
