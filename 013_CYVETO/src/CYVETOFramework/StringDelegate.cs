namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Obsluha s jednim textovym parametrem (napr. zmena nadpisu agendy).
    /// </summary>
    public delegate void StringDelegate(string text);
}
