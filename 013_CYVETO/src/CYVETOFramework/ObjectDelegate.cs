namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Volani metody s jednim parametrem object (Invoke do vlakna UI).
    /// </summary>
    public delegate void ObjectDelegate(object o);
}
