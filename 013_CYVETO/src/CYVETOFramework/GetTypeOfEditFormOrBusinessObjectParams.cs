namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Ucel, pro ktery agenda vraci typ editacniho formulare (GetTypeOfEditForm), a polozka menu, ze ktere se vola.
    /// </summary>
    public class GetTypeOfEditFormOrBusinessObjectParams
    {
        public enum PurposeEnum
        {
            /// <summary>
            /// Typ formulare, ktery se vytvori (napr. do detailu agendy).
            /// </summary>
            SetTypeOfForm
        }

        public GetTypeOfEditFormOrBusinessObjectParams(PurposeEnum purpose, CYVETO.XAMLControls.Agendy.MenuItemType typPolozky)
        {
            this.Purpose = purpose;
            this.TypPolozky = typPolozky;
        }

        public PurposeEnum Purpose { get; private set; }

        public CYVETO.XAMLControls.Agendy.MenuItemType TypPolozky { get; private set; }
    }
}
