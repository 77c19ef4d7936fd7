/*
 * Subclasses ObecnyCiselnikWhere and adds nothing except a constructor that passes its base two
 * separate new CiselnikZamestnanec instances.
 */
using CYVETO.WinControls.Custom;

namespace CYVETO.SpolCiselniky.RZ
{
    public class DDCiselnikZamWhereTODOJinak : CYVETO.WinControls.CiselnikyWhere.ObecnyCiselnikWhere
    {
        public DDCiselnikZamWhereTODOJinak() : base(new CiselnikZamestnanec(), new CiselnikZamestnanec()) 
        { 
        }
    }
}
