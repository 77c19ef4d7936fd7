using System;

namespace CYVETO.CYVETOFramework.Exceptions
{
    /// <summary>
    /// Transakce nebyla ukoncena; nese obsah transakce pro ulozeni do souboru.
    /// </summary>
    [Serializable]
    public class NeukoncenaTransakceException : Exception
    {
        private byte[] innerXmlOfTransaction;

        public NeukoncenaTransakceException(string message, byte[] innerXmlOfTransaction)
            : base(message)
        {
            this.innerXmlOfTransaction = innerXmlOfTransaction;
        }

        public byte[] InnerXmlOfTransaction
        {
            get { return innerXmlOfTransaction; }
        }
    }
}
