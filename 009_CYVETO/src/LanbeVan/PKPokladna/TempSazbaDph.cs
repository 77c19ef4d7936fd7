namespace CYVETO.LanbeVan.PKPokladna
{
    /// <summary>
    /// Docasna trida pro ulozeni castek po sazbach
    /// </summary>
    public class TempSazbaDph
    {
        /// <summary>
        /// Promenna pro castku s DPH
        /// </summary>
        private decimal _castka;
        /// <summary>
        /// Castka s DPH
        /// </summary>
        public decimal Castka
        {
            // Nothing ties Castka to CastkaBezDph. Neither value is derived from the other, so the
            // caller must set both to match for each VAT rate.
            get { return _castka; }
            set { _castka = value; }
        }
        /// <summary>
        /// Promenna pro castku bez DPH
        /// </summary>
        private decimal _castkaBezDph;
        /// <summary>
        /// Castka bez DPH
        /// </summary>
        public decimal CastkaBezDph
        {
            get { return _castkaBezDph; }
            set { _castkaBezDph = value; }
        }
    }
}
