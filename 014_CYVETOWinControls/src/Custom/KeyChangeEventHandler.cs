namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Delegát pro změnu klíče číselníku; newKey je nový klíč (null = nic nevybráno).
    /// </summary>
    public delegate void KeyChangeEventHandler(object sender, string newKey);
}
