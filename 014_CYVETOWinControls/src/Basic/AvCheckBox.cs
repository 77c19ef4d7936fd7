/*
 * Check box with an identifier, a label looked up through GuidProText, enabling by access right
 * and a simple left/right choice for the label. Setting GuidProPravo or GuidProText triggers a
 * lookup, and TextAlignCYVETO drives the base CheckAlign and TextAlign together. The remaining
 * properties only store values for other code.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// CheckBox aplikace: UID, text z texty.xml a umisteni popisku vuci zaskrtavatku.
    /// </summary>
    public class AvCheckBox : CheckBox, IUID, IDynamicText, IDeveloperToolTip
    {
        private string uid;
        private string guidProText;
        private bool ignore;
        private string textProDeveloperToolTip;
        private int selectionLength;
        /// <summary>
        /// The default matches the base CheckBox layout (box left, text left-aligned), so the
        /// setter need not run to get it.
        /// </summary>
        private ContentAlignment textAlignCYVETO = ContentAlignment.MiddleRight;
        private CYVETO.Sys.XamlPrizpusobeni.ISSWWinFormsHost cyvetoWinFormHost;

        private string guidProPravo;

        /// <summary>
        /// Klic prava k hodnote; pri nastaveni je vyber pristupny jen s pravem zapisu.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        public string GuidProPravo
        {
            get { return guidProPravo; }
            set
            {
                guidProPravo = value;
                // A null key skips the lookup. Enabled is then left as it is, just as when the
                // lookup returns null.
                CYVETO.CYVETOFramework.Security.Pristupnosti? p = value == null ? null : CYVETO.WinControls.Utils.Utils.VratPristup(value, null);
                if (p != null)
                    Enabled = p.Value == CYVETO.CYVETOFramework.Security.Pristupnosti.Write;
            }
        }

        [DefaultValue(null)]
        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }

        [DefaultValue(null)]
        public string GuidProText
        {
            get { return guidProText; }
            set
            {
                guidProText = value;
                // Ignore must already be true when GuidProText is set to suppress the lookup.
                // Setting Ignore later does not restore the previous text.
                if (guidProText != null && !ignore)
                {
                    string text = Utils.Texty.VratText(this);
                    // An empty or null result keeps the current Text.
                    if (!string.IsNullOrEmpty(text))
                        Text = text;
                }
            }
        }

        [DefaultValue(false)]
        public bool Ignore
        {
            get { return ignore; }
            set { ignore = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string TextProDeveloperToolTip
        {
            get { return textProDeveloperToolTip; }
            set { textProDeveloperToolTip = value; }
        }

        /// <summary>
        /// Kde je popisek: MiddleRight = vpravo od zaskrtavatka, MiddleLeft = vlevo od nej.
        /// </summary>
        [DefaultValue(ContentAlignment.MiddleRight)]
        public ContentAlignment TextAlignCYVETO
        {
            get { return textAlignCYVETO; }
            set
            {
                textAlignCYVETO = value;
                // Only MiddleLeft puts the label left of the box, right-aligned. Every other
                // value, e.g. TopCenter, puts the box on the left with a left-aligned label.
                CheckAlign = value == ContentAlignment.MiddleLeft ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
                TextAlign = value == ContentAlignment.MiddleLeft ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }

        [DefaultValue(0)]
        public int SelectionLength
        {
            get { return selectionLength; }
            // Only stored here; nothing in this class reads it.
            set { selectionLength = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CYVETO.Sys.XamlPrizpusobeni.ISSWWinFormsHost CYVETOWinFormHost
        {
            get { return cyvetoWinFormHost; }
            set { cyvetoWinFormHost = value; }
        }

    }
}
