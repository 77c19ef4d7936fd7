namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Účty (i neaktuální) vlastněné útvary, číslo účtu a kód banky zvlášť.
    /// </summary>
    public class CiselnikBankovniUcetUtvar : CiselnikBankovniUcet
    {
        public CiselnikBankovniUcetUtvar()
            : base(false, "cObjectName = 'cUtvar'", false)
        {
        }
    }
}
