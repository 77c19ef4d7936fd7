/*
 * Delegate type whose handlers receive one bool flag and no sender.
 */
namespace CYVETO.XAMLControls.Custom {
	public delegate void ZpusobZobrazeniEventHandler(bool zobrazenTreeView);
}
