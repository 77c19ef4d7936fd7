using System;

namespace CYVETO.CYVETOFramework.Security
{
    /// <summary>
    /// Vysledek podepsani dokumentu: data, jejich podoba, zda byl dokument podepsan a casy
    /// zadosti o casove razitko, jejiho doruceni a obdrzeni razitka (DateTime.MinValue = nebylo).
    /// </summary>
    [Serializable]
    public class SignedData
    {
        public byte[] Buffer;
        public SignedDataFormat Format = SignedDataFormat.Original;
        public bool WasSigned;
        public DateTime StampRequestSent = DateTime.MinValue;
        public DateTime StampObtained = DateTime.MinValue;
        public DateTime StampReceived = DateTime.MinValue;
    }
}
