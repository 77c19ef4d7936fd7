
/*
 * MDA-registered picker whose constructor calls UrovneArchivnichObjektu(true), which passes the
 * flag to PridejAdditionalParms under urovneArchivnichObjektu.
 */
namespace CYVETO.SpolCiselniky.ERMS
{
    /// <summary>
    /// Ukázka, jak poslat číselník do okýnka.
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikERMSVecnaSkupinaArchivniUrovne")]
	public class CiselnikERMSVecnaSkupinaArchivniUrovne : CiselnikERMSVecnaSkupinaArchivniUrovneGen
	{
        #region Constructors

        public CiselnikERMSVecnaSkupinaArchivniUrovne()
            : base()
        {
            UrovneArchivnichObjektu(true);
        }

        /// <summary>
        /// Only passes the flag to PridejAdditionalParms; it does not call Init or rerun any setup.
        /// </summary>
        public void UrovneArchivnichObjektu(bool zahrnout)
        {
            PridejAdditionalParms("urovneArchivnichObjektu", zahrnout);
        }

        #endregion Constructors
    }
}
