namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Zjisteny stav zamku prenosu dat: stav a poznamka (kdo a proc zamkl).
    /// </summary>
    public class SemaforResult
    {
        public SemaforResult(SemaforState state, string note)
        {
            State = state;
            Note = note;
        }

        public SemaforState State { get; private set; }

        public string Note { get; private set; }
    }
}
