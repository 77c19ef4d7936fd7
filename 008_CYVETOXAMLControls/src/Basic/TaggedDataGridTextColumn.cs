/*
 * A DataGrid text column with an untyped Tag object that callers can attach to it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;

namespace CYVETO.XAMLControls.Basic
{
    internal class TaggedDataGridTextColumn : DataGridTextColumn
    {
        private object _tag;

        internal object Tag { get => _tag; set => _tag = value; }
    }
}
