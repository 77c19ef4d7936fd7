using System;
using System.Collections;
using CYVETO.WinControls.CiselnikyWhere;

namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Prvek filtru: sestavi vyraz where (cesky pro zobrazeni nebo pro SQL), prida parametry
    /// procedury, umi vyraz rozebrat zpet a nese sve umisteni na zalozkach filtru.
    /// </summary>
    public interface IWhereAbleControl
    {
        event EventHandler AfterValueChange;
        string UID { get; set; }
        FilterRezim Rezim { get; set; }
        string VratVyrazWhere(bool cesky);
        string PridejAddParams(ref Hashtable addp, bool cesky);
        void RozeberVyraz(string vyraz);
        void Smaz();
        bool ModAddParams { get; set; }
        string DalsiWhere { get; set; }
        bool VsechnyVyrazy { get; set; }
        int TopProSimple { get; set; }
        int TabIndexProSimple { get; set; }
        int TopProDetail { get; set; }
        int TabIndexProDetail { get; set; }
    }
}
