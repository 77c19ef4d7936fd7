/*
 * Holds an array of other implementers and a PrenactiSe method that takes one of them.
 */
namespace CYVETO.WinControls.Interfaces
{
    public interface IZavisleCiselniky
    {
        IZavisleCiselniky[] CiselnikyKPrenacteni { set; get; }
        void PrenactiSe(IZavisleCiselniky zavislak);
    }
}
