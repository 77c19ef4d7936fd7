/*
 * Variant of CiselnikRZStrediskoWhereWpf that adds the CoSKonciNa operator to the operators
 * allowed by the base; its constructor adds nothing.
 */
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Filtr;

namespace CYVETO.WinControls.CiselnikyWhere
{
	/// <remarks>
	/// Popis k CiselnikRZStrediskoWhereWpfStromStredisek.
	/// </remarks>
	public class CiselnikRZStrediskoWhereWpfStromStredisek : CiselnikRZStrediskoWhereWpf
	{

        #region Constructors

        public CiselnikRZStrediskoWhereWpfStromStredisek()
            : base()
        {
        }

        #endregion Constructors

        protected override XAMLControls.Filtr.CYVETOWhereOperators.OperatorsEnum vratPovoleneOperatory()
        {
            // The bitwise OR keeps every base flag and adds CoSKonciNa; if the base already
            // includes it, the result does not change.
            return base.vratPovoleneOperatory() | XAMLControls.Filtr.CYVETOWhereOperators.OperatorsEnum.CoSKonciNa;
        }

	}
}
