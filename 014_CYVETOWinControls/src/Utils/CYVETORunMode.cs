namespace CYVETO.WinControls.Utils
{
    /// <summary>
    /// Rezim behu klienta; hodnoty odpovidaji AvTrace.UserTypeEnum, na ktery se pretypovava.
    /// </summary>
    public class CYVETORunMode
    {
        public enum RunMode
        {
            Development = CYVETO.Sys.AvTrace.UserTypeEnum.Developer,
            Testing = CYVETO.Sys.AvTrace.UserTypeEnum.Tester,
            MetodaSpoustiZastupneProgramy = CYVETO.Sys.AvTrace.UserTypeEnum.Automat
        }
    }
}
