/*
 * Label whose text can be replaced from a texts store. Setting GuidProText immediately asks
 * Utils.Texty.VratText for a text, and a non-empty result overwrites the designer text. UID,
 * Ignore and TextProDeveloperToolTip are plain stored values.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Popisek; s GuidProText si text muze nacist z texty.xml (viz Utils.Texty).
    /// </summary>
    public class AvLabel : Label, IUID, IDynamicText, IDeveloperToolTip
    {
        private string uid;
        private string guidProText;
        private bool ignore;
        private string textProDeveloperToolTip;

        [DefaultValue(null)]
        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }

        /// <summary>
        /// Guid popisku v texty.xml; je-li tam pro nej text, zobrazi se misto textu z navrhare.
        /// </summary>
        [DefaultValue(null)]
        public string GuidProText
        {
            get { return guidProText; }
            set
            {
                guidProText = value;
                // The lookup runs only here, so Ignore must already be true before GuidProText is
                // set if it is to stop the replacement; setting Ignore later changes nothing.
                nactiText();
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


        private void nactiText()
        {
            if (guidProText == null || ignore)
                return;
            string text = Utils.Texty.VratText(this);
            // A null or empty result keeps the current Text.
            if (!string.IsNullOrEmpty(text))
                Text = text;
        }
    }
}
