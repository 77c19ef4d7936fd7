namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Udalost prvku s identifikatorem (UID), napr. vyber spustene agendy.
    /// </summary>
    public delegate void StringClickDelegate(string uid);
}
