using System.Collections.Generic;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Interface pro controly, které mají nějaký ddBox jako SsCiselnik a jejich hodnoty budu používat ve čtečce.
    /// </summary>
    public interface ISupportDDAvGridView
    {
        /// <summary>
        /// Získá hodnotu Integer z SsIntegerBox.
        /// </summary>
        object IntBoxValue { get; }

        /// <summary>
        /// Získá popis z SsDDBox.
        /// </summary>
        object DDBoxValuePopis { get; }

        /// <summary>
        /// Získá nebo nastaví vnitřní identifikátor SsDDBoxu.
        /// </summary>
        object DDKey { get; set; }

        /// <summary>
        /// Získá hodnotu kód z SsDDBox na daném indexu.
        /// </summary>
        object DDBoxValueKod(int indexOfItem);

        /// <summary>
        /// Slovník položek SsDDBox.
        /// </summary>
        Dictionary<string, string> DDDItems { get; }

        /// <summary>
        /// Vrátí string s formátem pro vložení do FOR&lt;,&gt; pro SsDDBoxy.
        /// </summary>
        /// <param name="kod">Kod položky.</param>
        /// <param name="popis">Popis položky.</param>
        string GetForValue(string kod, string popis);
    }
}
