/*
 * Keeps the base sectoral picker and sets its size from two static fields, which every other FS
 * picker also reads.
 */
using System;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Ciselniky
{
    [MDANameAttribute("CYVETOCiselniky:CiselnikFSKodyOdvetvoveTrideni")]
    public class CiselnikFSKodyOdvetvoveTrideni : CiselnikRSPKodyOdvetvoveTrideni
    {
        /// <summary>
        /// Public and mutable; each control copies the value in its constructor, so a later change
        /// affects only controls created after it.
        /// </summary>
        public static Int32 ciselnikyWidth = 400;
        public static Int32 ciselnikyDisplayWidth = 90;

        public CiselnikFSKodyOdvetvoveTrideni()
        {
            this.Width = ciselnikyWidth;
            this.DisplayWidth = ciselnikyDisplayWidth;
        }
    }
}
