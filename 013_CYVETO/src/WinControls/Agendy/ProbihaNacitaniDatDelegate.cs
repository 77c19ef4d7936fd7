/*
 * Signature of a callback receiving a uid, a probihaNacitaniDat flag and a text.
 */
namespace CYVETO.WinControls.Agendy
{
	public delegate void ProbihaNacitaniDatDelegate(string uid, bool probihaNacitaniDat, string text);
}
