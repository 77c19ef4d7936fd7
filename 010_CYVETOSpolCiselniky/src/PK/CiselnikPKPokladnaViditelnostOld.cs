/*
 * Builds a PKPokladna lookup on the AvCiselnik base whose constructor seeds the extra query
 * parameters from Session.Current: user, employee and centre ids, with strediskovaViditelnost on
 * and Aktual set to true.
 */
using System;
using System.Windows;


using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.CYVETOFramework;

namespace CYVETO.SpolCiselniky.PK
{
    /// <summary>
    /// Ciselnik pro PKPokladnaViditelnostOld.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikPKPokladnaViditelnostOld")]
    public class CiselnikPKPokladnaViditelnostOld : CiselnikPKPokladnaViditelnostOldGen
    {
        public CiselnikPKPokladnaViditelnostOld()
        {
            // cUcetniRok_id is sent as the empty Guid string, while the session's year goes under
            // the separate key ucetniRokIProStarouPokladnu.
            PridejAdditionalParms("cUcetniRok_id", Guid.Empty.ToString());
            PridejAdditionalParms("ucetniRokIProStarouPokladnu", Session.Current.CUcetniRok_id);
            PridejAdditionalParms("cUzivatel_id", Session.Current.CUzivatel_id);
            PridejAdditionalParms("cZamestnanec_id", Session.Current.CZamestnanec_id);
            PridejAdditionalParms("cStredisko_id", Session.Current.CStredisko_id);
            PridejAdditionalParms("strediskovaViditelnost", true);
            this.Aktual = true;
        }       
    }
}
