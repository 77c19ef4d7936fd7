/*
 * Lists arithmetic operations, with Percent as one of them and None meaning no operation.
 */
namespace CYVETO.XAMLControls.Basic {
	public enum MathOperation {
		None,
		Add,
		Subtract,
		Multiply,
		Divide,
		Percent
	}
}
