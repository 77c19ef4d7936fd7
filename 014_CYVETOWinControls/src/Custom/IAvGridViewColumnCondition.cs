using System;
using System.Drawing;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Pravidlo AvGridView: sloupec, podminka s hodnotami a styl (barva radku nebo read only bunka).
    /// </summary>
    public interface IAvGridViewColumnCondition
    {
        /// <summary>
        /// Sloupec (DataPropertyName), jehoz hodnota se porovnava.
        /// </summary>
        string ISloupec { get; }

        /// <summary>
        /// Sloupec, jehoz bunka bude read only.
        /// </summary>
        string IROSloupec { get; }

        object IHodnotaProAvGridView1 { get; }

        object IHodnotaProAvGridView2 { get; }

        AvGridViewColumnCondition AbstractColumnCondition { get; }

        /// <summary>
        /// Id stylu: barva radku nebo read only bunka.
        /// </summary>
        Guid ISortStyleId { get; }

        Color IColor { get; }
    }
}
