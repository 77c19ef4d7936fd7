/*
 * Passes two separate, newly created CiselnikPKPokladnaViditelnostOld instances to the
 * ObecnyCiselnikWhere base constructor.
 */
namespace CYVETO.SpolCiselniky.PK {

    /// <summary>
    /// Declares nothing besides that constructor, so all its behaviour is inherited.
    /// </summary>
    public class CiselnikPKPokladnaViditelnostOldWhere : CYVETO.WinControls.CiselnikyWhere.ObecnyCiselnikWhere {

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikPKPokladnaViditelnostOldWhere()
            : base(new CiselnikPKPokladnaViditelnostOld(),
            new CiselnikPKPokladnaViditelnostOld())
        {
        }
    }
}
