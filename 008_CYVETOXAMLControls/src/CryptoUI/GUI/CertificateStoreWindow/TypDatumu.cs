/*
 * Two-value enumeration, NotBefore (0) and NotAfter (1), numbered by default.
 */
namespace CYVETO.XAMLControls.CryptoUI.GUI.CertificateStoreWindow {
	public enum TypDatumu {
		NotBefore,
		NotAfter
	}
}
