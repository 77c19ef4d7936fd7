namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Udalost prvku s identifikatorem (UID), napr. zavreni rozbalovaciho okna ciselniku.
    /// </summary>
    public delegate void StringClickDelegate(string uid);
}
