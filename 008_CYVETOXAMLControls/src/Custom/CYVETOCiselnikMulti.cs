/*
 * Shows a growing list of T lookup controls, one per row, stacked in a scroll viewer inside a
 * group box, so several keys can be picked. Each row is a ciselnikItem holding a T plus "-" and
 * "+" buttons. Their clicks reach buttonClicked, which adds or removes a row and then calls
 * refresh to redo button visibility, header and scroll bar. SetKeys and GetKeys write and read the
 * rows' keys, growing or shrinking the list to fit. OnCiselnikCreating handlers set up each T as
 * it is created; each handler is also run on the first row when it subscribes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.XAMLControls.Basic;
using System.Windows.Controls;
using System.Windows;
using CYVETO.XAMLControls.Utils;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Represents multiselect Ciselnik Control for CYVETO K3 Desktop Application.
    /// </summary>
    /// <typeparam name="T">Type of multiselecting Ciselnik Control.</typeparam>
    [MDAName("CYVETOCustom:CYVETOCiselnikMulti")]
    public class CYVETOCiselnikMulti<T> : CYVETOUserControl, IIsValid where T : CYVETOCiselnik
    {
        #region Variables
        
        /// <summary>
        /// The panel holds only ciselnikItem rows, and its child order is the row order that
        /// SetKeys and GetKeys use.
        /// </summary>
        private CYVETOScrollViewer scrollViewer;
        private CYVETOStackPanel panel;
        private MultiCiselnikHandler onCiselnikCreating;
        private GroupBox groupBox;
        /// <summary>
        /// Created in init and changed only through its SpatneVyplneno flag in NastavSe.
        /// </summary>
        CYVETO.XAMLControls.Basic.CYVETOIndicator ell = null;
        private bool povinne;
        
        #endregion

        #region Constructors and Public Methods

        /// <summary>
        /// Initializes a new instance of CYVETOCiselnikMulti class.
        /// </summary>
        public CYVETOCiselnikMulti()
        {
            init();
        }

        private void init()
        {
            // Rows are 28 pixels high, so about three fit under this height; refresh turns on the
            // vertical scroll bar from the fourth row.
            MaxHeight = 95;
            Margin = new Thickness(-5, 0, 0, 0);
            scrollViewer = new CYVETOScrollViewer();
            panel = new CYVETOStackPanel();
            panel.Orientation = Orientation.Vertical;
            scrollViewer.Content = panel;
          
            groupBox = new GroupBox();
            groupBox.Padding = new Thickness(0,5,0,0);
            groupBox.Content = scrollViewer;
            Content = groupBox;
            ell = new CYVETOIndicator();
            // The first row is created here, before any caller can subscribe to
            // OnCiselnikCreating, so no handler runs for it at this point; the add accessor makes
            // up for that.
            addCiselnik();
            refresh();
        }

        #endregion

        #region Events

        /// <summary>
        /// MultiCiselnikHandler event handler for Control creation. Invoked during Control construction.
        /// </summary>
        public event MultiCiselnikHandler OnCiselnikCreating
        {
            // Subscribes the handler and runs it at once on the first row's T, which was built in
            // the constructor before any handler existed. Only the first row is passed here. Rows
            // added afterwards go through createCiselnik, which runs every subscribed handler. The
            // "as T" cast holds because every row's control is created as T.
            add
            {
                onCiselnikCreating += value;
                value(getItems()[0].GetCiselnik() as T);
            }

            remove
            {
                onCiselnikCreating -= value;
            }
        }
        
        #endregion

        #region Delegates

        /// <summary>
        /// Delegate providing function for OnCiselnikCreating event.
        /// </summary>
        /// <param name="ciselnik">Multiselect control.</param>
        public delegate void MultiCiselnikHandler(T ciselnik);

        #endregion
              
        #region Keys setters/getters (public)

        /// <summary>
        /// Sets Multiselect Control.
        /// </summary>
        /// <param name="keys">String enumerator with ID's of Multiselect Control.</param>
        public void SetKeys(IEnumerable<string> keys)
        {
            // Rows are added or removed to match keys, keeping at least one row; a row without a
            // key is cleared. keys is enumerated once per row plus once for Count.
            List<ciselnikItem> items = getItems();
            int keyCount = keys.Count();
            // Example: five keys and two rows give difCount 3, so three rows are added. No keys
            // and three rows give difCount -3. The removal loop then runs i from 2 down to
            // Math.Max(0, 1) = 1, so rows 2 and 1 go and row 0 stays with a null key.
            int difCount = keyCount - items.Count;
            int i;
            if (difCount > 0)
            {
                for (i = 0; i < difCount; i++) addCiselnik();
                this.refresh();
            }
            else if (difCount < 0)
            {
                // Rows are removed from the panel, not from items, so counting down from the end
                // keeps the remaining indices in this snapshot valid.
                for (i = items.Count - 1; i >= Math.Max(keyCount, 1); i--) removeCiselnik(items[i]);
                this.refresh();
            }
            // The earlier list no longer matches the panel once rows have been added or removed,
            // so it is read again.
            items = getItems();
            // The first row's read-only flag is copied to every row only when it is true. New rows
            // then match a read-only first row, but a false value never clears a flag already set
            // on another row.
            bool readOnly = items[0].ReadOnly;
            int cnt = 0;
            foreach (var item in items)
            {
                if (readOnly == true) item.ReadOnly = readOnly;
                item.GetCiselnik().Key = cnt < keyCount ? keys.ElementAt(cnt) : null;
                cnt++;
            }
        }

        /// <summary>
        /// Gets String enumerator with ID's of Multiselect Control.
        /// </summary>
        public IEnumerable<string> GetKeys()
        {
            List<ciselnikItem> items = getItems();
            // The Select is lazy over a snapshot of the rows, so each Key is read when the result
            // is enumerated. Rows left empty give null or empty entries.
            return items.Select(p => p.GetCiselnik().Key);
        }
        
        #endregion

        #region Event handling methods (private)

        /// <summary>
        /// Add always appends a new row at the end, whichever row's "+" was clicked. Remove takes
        /// out and disposes the clicked row.
        /// </summary>
        private void buttonClicked(ciselnikItem item, ciselnikItem.ButtonType buttonType)
        {
            if (buttonType == ciselnikItem.ButtonType.Add) addCiselnik();
            if (buttonType == ciselnikItem.ButtonType.Remove) removeCiselnik(item);
            refresh();
        }

        #endregion
        
        #region Other private methods   

        /// <summary>
        /// A single row shows only "+", so the last row can't be removed by a button. With more
        /// rows, every row shows "-" and only the last shows "+". From four rows on, the group box
        /// gets a "Počet: n" header, a full border and a visible scroll bar; otherwise it has only
        /// a left border.
        /// </summary>
        private void refresh()
        {
            var items = getItems();
            if (items.Count == 1)
            {
                items.First().ShowAddButton = true;
                items.First().ShowRemoveButton = false;
            }

            if (items.Count > 1)
            {
                
                foreach (var item in items)
                {
                    item.ShowAddButton = false;
                    item.ShowRemoveButton = true;
                }
                items.Last().ShowAddButton = true;
            }

            if (items.Count > 3)
            {
                groupBox.Header = string.Format("Počet: {0}", items.Count);
                groupBox.BorderThickness = new Thickness(1);
            }
            else
            {
                groupBox.Header = null;
                groupBox.BorderThickness = new Thickness(1,0,0,0);
            }

            scrollViewer.VerticalScrollBarVisibility = items.Count > 3 ? System.Windows.Controls.ScrollBarVisibility.Visible : System.Windows.Controls.ScrollBarVisibility.Hidden;
            // Scrolls to the end so a newly appended row is in view.
            scrollViewer.ScrollToEnd();
        }

        private List<ciselnikItem> getItems()
        {
            // Returns a copy, so callers can add or remove panel children while walking it. The
            // cast holds because addCiselnik is the only code here that adds to the panel.
            List<ciselnikItem> items = new List<ciselnikItem>(panel.Children.Count);
            foreach (var child in panel.Children)
                items.Add((ciselnikItem)child);
            return items;
        }

        private ciselnikItem createCiselnik()
        {
            // T needs a public parameterless constructor; without one Activator throws
            // MissingMethodException.
            T ciselnik = Activator.CreateInstance<T>();
            // The negative bottom margin pulls each row closer to the next one.
            ciselnik.Margin = new Thickness(0,0,0,-5);
            ciselnik.VerticalContentAlignment = VerticalAlignment.Stretch;
            ciselnik.ZpusobNacteni = CYVETOCiselnik.ZpusobNacteniEnum.InteligentniNacitani;
            // The flag is true when there are no subscribers, so the handlers run only when at
            // least one is subscribed. They run before the row wraps the control.
            bool ciselnikCreating = (onCiselnikCreating == null);
            
            if (!ciselnikCreating)
            {
                onCiselnikCreating(ciselnik);
            }
            return new ciselnikItem(ciselnik, buttonClicked);
        }

        /// <summary>
        /// The row is only appended here; callers run refresh afterwards to fix the buttons and
        /// header.
        /// </summary>
        private void addCiselnik()
        {

            ciselnikItem item = createCiselnik();
            panel.Children.Add(item);
        }

        private void removeCiselnik(ciselnikItem item)
        {
            panel.Children.Remove(item);
            item.Dispose();
            item = null;
        }

        #endregion

        #region Disposing...

        /// <summary>
        /// Performs custom destructing for CYVETOCiselnikMulti class.
        /// </summary>
        public override void CYVETODispose()
        {
            // Disposes each row's buttons and control, then removes each subscribed handler one by
            // one. GetInvocationList returns a fixed array, so removing handlers during the loop
            // is allowed.
            List<ciselnikItem> items = getItems();
            foreach (var item in items)
                item.Dispose();
            bool ciselnikCreating = (onCiselnikCreating != null);
            if (ciselnikCreating)
            {
                foreach (Delegate d in onCiselnikCreating.GetInvocationList())
                    onCiselnikCreating -= (MultiCiselnikHandler)d;
            }
            base.CYVETODispose();
        }

        #endregion
        #region Private class Ciselnik Item

        /// <summary>
        /// One row of the list: a 28-pixel grid row with an Auto column for the lookup control and
        /// two 20-pixel columns for "-" and "+". Button clicks are passed to the owner's callback
        /// together with this row and the button type.
        /// </summary>
        private class ciselnikItem : CYVETOGrid, IDisposable
        {
            private CYVETOButton removeButton;
            private CYVETOButton addButton;
            private CYVETOCiselnik ciselnik;
            private ButtonClick clickMethod;
            
            public ciselnikItem(CYVETOCiselnik ciselnik, ButtonClick clickMethod)
            {
                this.clickMethod = clickMethod;
                this.ciselnik = ciselnik;
                ColumnDefinition column_1 = new ColumnDefinition();
                column_1.Width = GridLength.Auto;

                ColumnDefinition column_2 = new ColumnDefinition();
                column_2.Width = new GridLength(20);

                ColumnDefinition column_3 = new ColumnDefinition();
                column_3.Width = new GridLength(20);

                RowDefinition row_1 = new RowDefinition();
                row_1.Height = new GridLength(28);

                ColumnDefinitions.Add(column_1);
                ColumnDefinitions.Add(column_2);
                ColumnDefinitions.Add(column_3);
                RowDefinitions.Add(row_1);

                Grid.SetColumn(ciselnik, 0);
                Grid.SetRow(ciselnik, 0);
                this.Controls.Add(ciselnik);

                removeButton = new CYVETOButton("-");
                removeButton.Click += removeButton_Click;

                addButton = new CYVETOButton("+");
                addButton.Click += addButton_Click;

                Grid.SetColumn(removeButton, 1);
                Grid.SetRow(removeButton, 0);

                Grid.SetColumn(addButton, 2);
                Grid.SetRow(addButton, 0);
                this.Controls.Add(removeButton);
                this.Controls.Add(addButton);

            }

            private void removeButton_Click(object sender, EventArgs e)
            {
                clickMethod(this, ciselnikItem.ButtonType.Remove);
            }

            private void addButton_Click(object sender, EventArgs e)
            {
                clickMethod(this, ciselnikItem.ButtonType.Add);
            }

            public enum ButtonType
            {
                Add,
                Remove
            }

            public delegate void ButtonClick(ciselnikItem item, ButtonType buttonType);

            public CYVETOCiselnik GetCiselnik()
            {
                return ciselnik;
            }

            public bool ShowAddButton
            {
                get
                {
                    return addButton.Visible;
                }
                set
                {
                    addButton.Visible = value;
                }
            }

            public bool ShowRemoveButton
            {
                get
                {
                    return removeButton.Visible;
                }
                set
                {
                    removeButton.Visible = value;
                }
            }

            /// <summary>
            /// Sets both buttons to the opposite of the flag. Turning read-only off therefore shows
            /// "-" and "+" on this row whatever its position, until refresh runs again.
            /// </summary>
            public bool ReadOnly
            {
                get { return ciselnik.ReadOnly; }
                set 
                { 
                    ciselnik.ReadOnly = value;
                    this.removeButton.Visible = !value;
                    this.addButton.Visible = !value;
                }
            }

            /// <summary>
            /// Detaches the click handlers, disposes the lookup control and drops every reference.
            /// After this, GetCiselnik returns null and the Show... properties can't be used.
            /// </summary>
            public void Dispose()
            {
                if (addButton != null) addButton.Click -= addButton_Click;
                if (removeButton != null) removeButton.Click -= removeButton_Click;
                if (ciselnik != null) ciselnik.CYVETODispose();
                ciselnik = null;
                clickMethod = null;
                addButton = null;
                removeButton = null;

            }
        }

        #endregion
        #region IIsValid members
        
        /// <summary>
        /// Gets bool value indicating whether control is valid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                // Valid when any row has a key; Povinne is not consulted.
                return getItems().Any(p => !string.IsNullOrEmpty(p.GetCiselnik().Key));
            }
        }

        /// <summary>
        /// Gets or sets boll value indicating whether given control is required to be filled.
        /// </summary>
        public bool Povinne
        {
            get
            {
                return povinne;
            }
            set
            {
                povinne = value;
            }
        }
        /// <summary>
        /// Fixed text shown when no item is chosen; IsValid fails in that case.
        /// </summary>
        public string ErrorMessageProNevyplneny
        {
            get { return "Vyberte alespoň jednu položku."; }
        }

        public string ErrorMessageToolTipNadVykricnikemProNevyplneny
        {
            get { return "Nevybrali jste žádnou položku."; }
        }

        /// <summary>
        /// Maps each required state to a group box style. Vyplneno clears the indicator's flag, and
        /// Nevyplneno and SpatneVyplneno set it. Nepovinny changes only the style and leaves the
        /// flag as it was.
        /// </summary>
        public void NastavSe(StavyPovinne stav)
        {
            switch (stav)
            {
                case StavyPovinne.Nepovinny:
                     CYVETO.XAMLControls.Utils.ThemeUtils.SetStyle(groupBox, "WinControlsNepovinny");
                    break;
                case StavyPovinne.Vyplneno:
                     CYVETO.XAMLControls.Utils.ThemeUtils.SetStyle(groupBox, "WinControlsCYVETOIndicator");
                    ell.SpatneVyplneno = false;
                    break;
                case Interfaces.StavyPovinne.Nevyplneno:
                    CYVETO.XAMLControls.Utils.ThemeUtils.SetStyle(groupBox, "WinControlsCYVETOIndicatorNevyplneno");
                    ell.SpatneVyplneno = true;
                    break;
                case Interfaces.StavyPovinne.SpatneVyplneno:
                    CYVETO.XAMLControls.Utils.ThemeUtils.SetStyle(groupBox, "WinControlsCYVETOIndicatorSpatneVyplneno");
                    ell.SpatneVyplneno = true;
                    break;
            }
        }

        /// <summary>
        /// Gets or sets horizontal alignment of given control.
        /// </summary>
        HorizontalAlignment IIsValid.HorizontalAlignment
        {
            // The explicit interface member passes straight through to the control's own
            // HorizontalAlignment.
            get
            {
                return this.HorizontalAlignment;
            }
            set
            {
                this.HorizontalAlignment = value;
            }
        }

        #endregion
    }
}
