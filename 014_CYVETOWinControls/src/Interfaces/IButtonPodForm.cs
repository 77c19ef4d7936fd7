namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Poradi is a byte, so at most 255 positions counting from one.
    /// </summary>
    public interface IButtonPodForm
    {
        /// <summary>
        /// Pozice tohoto tlacitka. Cislo je vzdy typu byte, cislo i od jednicky.
        /// </summary>
        byte Poradi { get; set; }
        /// <summary>
        /// True, pokud by ma toto tlacitko byt viditelne v proste, aktualne rozbalene podhlavicce.
        /// </summary>
        bool JsemVidet { get; set; }
    }
}
