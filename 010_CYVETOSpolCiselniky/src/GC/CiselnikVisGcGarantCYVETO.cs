/*
 * After the base control setup, adds the current session's organisational-structure id to
 * AdditionalParms for this lookup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Collections;

using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.GC
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikVisGcGarantCYVETO")]
    public class CiselnikVisGcGarantCYVETO : CiselnikVisGcGarantCYVETOGen
    {
        protected override void AdjustControls()
        {
            base.AdjustControls();

            // AdditionalParms may be null here, so a new Hashtable is created first. Hashtable.Add
            // throws if cOrganizacniStruktura_id is already present.
            if (this.AdditionalParms == null) this.AdditionalParms = new Hashtable();
            this.AdditionalParms.Add("cOrganizacniStruktura_id", CYVETOFramework.Session.Current.COrganizacniStruktura_id);
        }
    }
}
