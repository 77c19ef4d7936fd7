namespace CYVETO.CYVETOFramework.Security
{
    /// <summary>
    /// Ktere certifikaty se nabizeji k vyberu.
    /// </summary>
    public enum CertificateSelection
    {
        /// <summary>Vsechny certifikaty.</summary>
        None,
        /// <summary>Jen platne certifikaty.</summary>
        Valid,
        /// <summary>Certifikat odeslany k prihlaseni: vybira se z platnych certifikatu (CertificateStoreForm zna None a Valid).</summary>
        OdeslanyCertifikat = Valid
    }
}
