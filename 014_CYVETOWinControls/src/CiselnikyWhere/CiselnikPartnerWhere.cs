using System;

using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Trida pro selekci ciselniku partneru
    /// </summary>
    public class CiselnikPartnerWhere : ObecnyCiselnikWhere
    {

        /// <summary>
        /// konstruktor
        /// </summary>
        public  CiselnikPartnerWhere()
            : base(
            new CiselnikPartner(),
            new CiselnikPartner()) { }

        /// <summary>
        /// Only the starting end's key is exposed; the ending end gives display text only.
        /// </summary>
        public string HodnotaOd_Id
        {
            get { return this.txtOd.Key; }
        }

        /// <summary>
        /// Vraci hodnotu bez blanku. Pro ciselniky ve WHERE je to fajn.
        /// </summary>
        public string HodnotaOd_Display
        {
            get
            {
                string s = this.txtOd.Display;
                // Both null checks matter: Replace on a null string throws, and a null Blank makes
                // Replace throw ArgumentNullException. Either null returns the text unchanged.
                if (s != null && this.txtOd.Blank != null)
                    s = s.Replace(this.txtOd.Blank, "");
                return s;
            }
        }

        /// <summary>
        /// Vraci hodnotu bez blanku. Pro ciselniky ve WHERE je to fajn.
        /// </summary>
        public string HodnotaDo_Display
        {
            get
            {
                string s = this.txtDo.Display;
                // Same null guard as in HodnotaOd_Display.
                if (s != null && this.txtDo.Blank != null)
                    s = s.Replace(this.txtDo.Blank, "");
                return s;
            }
        }
    }
}
