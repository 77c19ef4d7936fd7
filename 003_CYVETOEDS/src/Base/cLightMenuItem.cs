/*
 * Menu item that carries a UID besides its caption and click handler; the constructors take the
 * UID from the text or explicitly and can also set a shortcut.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Base
{
	/// <summary>
	/// Nahrazuje tridu, ktera by jinak musela byt definovana v kazde BusinessGlobale.cs, pokud je potreba dodefinovat nejake polozky do menu
	/// </summary>
	public class cLightMenuItem : AvMenuItem
	{
        public cLightMenuItem ()
        {
        }
        public cLightMenuItem(string text, EventHandler onClick)
            : base(text, onClick)
		{
            // The UID is the caption without access-key markers; for example, "&Uložit" gives
            // "Uložit".
            UID = text.Replace("&","");
        }
        public cLightMenuItem(string uid, string text, EventHandler onClick)
            : base(text, onClick)
        {
            UID = uid;
        }

        public cLightMenuItem(string uid, string text, EventHandler onClick, string Shortcut)
            : base(text, onClick)
        {
            UID = uid;
            // An empty string leaves the shortcut unset. Otherwise the name is parsed
            // case-insensitively, so "ctrls" gives Shortcut.CtrlS, and an unknown name makes
            // Enum.Parse throw.
            if (Shortcut != "")
                this.Shortcut = (Shortcut)(Enum.Parse(typeof(Shortcut), Shortcut, true));
        }
        public cLightMenuItem(string uid, string text, EventHandler onClick, Shortcut Shortcut)
            : base(text, onClick)
        {
            UID = uid;
            this.Shortcut = Shortcut;
        }
	}
}
