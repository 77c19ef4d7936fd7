using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Menu agendy parametru modulu: jedina polozka OPRAV otevre okno s parametry k oprave.
    /// </summary>
    public class MenuAgParametry : AvSeznamMenu
    {
        public MenuAgParametry(PraAgenda agenda)
            : base(agenda)
        {
            this.Caption = "&Parametry";
            string ico = @"\Images\univerzalni\opravit.ico";
            Item itemOprav = new Item("OPRAV", "&Opravit", "Oprava parametrů modulu.", ico) { IcoFileNad = ico };
            this.SetItems(itemOprav);
        }
    }
}
