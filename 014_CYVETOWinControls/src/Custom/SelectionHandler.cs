namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Delegát pro události tykající se změny vybraného záznamu/ů v gridu.
    /// </summary>
    /// <param name="sender">Objekt, který událost vyvolal.</param>
    /// <param name="args">Argumenty obsahující seznam vybraných záznamů z gridu.</param>
    public delegate void SelectionHandler(object sender, SelectionChangedArgs args);
}
