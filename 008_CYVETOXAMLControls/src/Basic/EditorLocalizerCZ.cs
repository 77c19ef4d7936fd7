/*
 * Gives Czech text for two DevExpress editor string ids by overriding the localizer lookup; every
 * other id falls back to the base localizer's text.
 */
using DevExpress.Xpf.Editors;

namespace CYVETO.XAMLControls.Basic
{
    public class EditorLocalizerCZ : EditorLocalizer
    {
        public override string GetLocalizedString(EditorStringId id)
        {
            switch (id)
            {
                case EditorStringId.MortgageCalculatorChartToolTipDetailsButton:
                    return "Zavřít";
                case EditorStringId.SelectAll:
                    return "hledat";
            }
            return base.GetLocalizedString(id);
        }
    }
}
