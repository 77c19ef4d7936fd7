/*
 * Builds a two-column grid in which each dictionary entry becomes one auto-height row, with the
 * left control in an auto-width column and the right control in a star-width column. Rows are
 * appended after any existing ones, and each entry is stored by key in dicControls. Later, the
 * text setters use that key to find the row's right-hand control and set its text according to its
 * concrete type.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Mrizka o dvou sloupcich: kazda polozka slovniku je jeden radek (popisek vlevo, hodnota vpravo).
    /// Klic polozky slouzi k pozdejsimu nalezeni jejich kontrolek.
    /// </summary>
    public class AbsGridTwoControls : Grid
    {
        /// <summary>
        /// Maps a key to its (left, right) control pair. A repeated key in a later call replaces
        /// the stored pair, but the earlier row's controls remain in the grid.
        /// </summary>
        private readonly Dictionary<string, KeyValuePair<UIElement, UIElement>> dicControls = new Dictionary<string, KeyValuePair<UIElement, UIElement>>();

        public AbsGridTwoControls(Dictionary<string, KeyValuePair<UIElement, UIElement>> controls)
        {
            // The auto column fits the widest left control, and the star column takes all
            // remaining width.
            ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            AddNewControlsFromDic(controls);
        }

        public Dictionary<string, KeyValuePair<UIElement, UIElement>> DicControls
        {
            get { return dicControls; }
        }

        /// <summary>
        /// Prida na konec mrizky radek pro kazdou polozku slovniku.
        /// </summary>
        public void AddNewControlsFromDic(Dictionary<string, KeyValuePair<UIElement, UIElement>> controls)
        {
            foreach (KeyValuePair<string, KeyValuePair<UIElement, UIElement>> item in controls)
            {
                // The new row index equals the current row count. For example, with two rows
                // present, the next entry goes to row 2, so repeated calls keep appending.
                int radek = RowDefinitions.Count;
                RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                pridej(item.Value.Key, radek, 0);
                pridej(item.Value.Value, radek, 1);
                dicControls[item.Key] = item.Value;
            }
        }

        private void pridej(UIElement control, int radek, int sloupec)
        {
            // A null control leaves its cell empty, while the row is still created.
            if (control == null)
                return;
            SetRow(control, radek);
            SetColumn(control, sloupec);
            Children.Add(control);
        }

        /// <summary>
        /// Nastavi text hodnote (prave kontrolce) radku s danym klicem.
        /// </summary>
        public void SetTextBoxControlText(string key, string text)
        {
            // Both public setters share one implementation, so either works for any control type.
            nastavText(key, text);
        }

        /// <summary>
        /// Nastavi text hodnote (prave kontrolce) radku s danym klicem.
        /// </summary>
        public void SetLabelControlText(string key, string text)
        {
            nastavText(key, text);
        }

        private void nastavText(string key, string text)
        {
            KeyValuePair<UIElement, UIElement> radek;
            // An unknown key is ignored.
            if (!dicControls.TryGetValue(key, out radek))
                return;
            UIElement control = radek.Value;
            // The first matching type wins, and ContentControl is the last fallback, receiving the
            // string as Content. Any other control is left unchanged.
            if (control is CYVETOLabel)
                ((CYVETOLabel)control).Text = text;
            else if (control is CYVETOTextBox)
                ((CYVETOTextBox)control).Text = text;
            else if (control is TextBox)
                ((TextBox)control).Text = text;
            else if (control is TextBlock)
                ((TextBlock)control).Text = text;
            else if (control is ContentControl)
                ((ContentControl)control).Content = text;
        }
    }
}
