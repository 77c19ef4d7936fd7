/*
 * A WPF report-layout editor: it places report controls on a canvas, lets the user select, move,
 * stretch, align and format them, and turns them back into field definitions for saving. Controls
 * come from loaded field definitions, from the context menu at the last right-click point, or from
 * a dropped data-source column. A selection list and one active control drive every edit. The
 * shared _startPosition holds the last rounded mouse point, so each drag or stretch step works on
 * a small delta. Each toolbar handler writes to the selection only while its flag is true, and the
 * show* methods clear that flag while copying the selection's values back into the toolbar, so the
 * refresh does not write back.
 */
namespace FenriRex {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;

    public partial class ReportPanel : UserControl {

        /// <summary>
        /// The active control. It is the one given the Activ border, its stretch mode decides how
        /// Stretch resizes the whole selection, and the alignment and size menu items use it as the
        /// reference. It is null when nothing is active.
        /// </summary>
        private BaseReportControl _BaseReportControl_current = null;
        /// <summary>
        /// The selected controls, in the order they were clicked. Moving, stretching, aligning,
        /// deleting and every toolbar change apply to each entry, so an empty list turns those
        /// actions into no-ops.
        /// </summary>
        private List<BaseReportControl> _list_BaseReportControl = new List<BaseReportControl>();
        /// <summary>
        /// The last mouse position on the canvas, rounded by Utils.Zaokrouhli. It is set on
        /// right-click, on drop and on selection, and calculateMove advances it on each drag or
        /// stretch step. New controls from the menu or a drop are placed here.
        /// </summary>
        private Point _startPosition = new Point();

        /// <summary>
        /// Definitions loaded by NactiDataDoEditoru. UlozDataZEditoru compares them with what is on
        /// the canvas to find deletions.
        /// </summary>
        private List<CYVETO.CYVETOFramework.RDReports.cRDFieldDefinition> _list_cRDFieldDefinition = new List<CYVETO.CYVETOFramework.RDReports.cRDFieldDefinition>();
        /// <summary>
        /// Counter appended to generated control names. It is incremented before use, so with
        /// nothing loaded the first new control gets suffix 2. nactiPoradoveCislo raises it to the
        /// largest suffix found among loaded names, so new names follow the loaded ones.
        /// </summary>
        private int _poradoveCislo = 1;

        /// <summary>
        /// These flags gate the toolbar handlers. Each show* method sets its flag false while it
        /// updates the toolbar control and then sets it back to true, so the selection is not
        /// rewritten from its own displayed values.
        /// </summary>
        private Boolean menitFontFamily = true;
        private Boolean menitBold = true;
        private Boolean menitItalic = true;
        private Boolean _menitFontSize = true;
        private Boolean _menitColor = true;
        private Boolean _menitBorder = true;
        private Boolean _menitAligment = true;

        /// <summary>
        /// Sets the toolbar defaults, wires the color, border and alignment events in code, and
        /// sizes the canvas and the page frame. SetReportSize(true, true) starts with an A4
        /// portrait frame.
        /// </summary>
        public ReportPanel() {
            InitializeComponent();
            this.cbFontFamily.SelectedItem = Utils.FontFamilyDefault();

            // The handler is attached before the default color is selected, but the selection is
            // still empty here, so the resulting ForEach changes nothing.
            this.cbColor.cbProjectColor.SelectionChanged += cboProjectColor_SelectionChanged;
            this.cbColor.cbProjectColor.SelectedItem = Utils.GetRowColor(Brushes.Black);

            // The same handler serves both events because it reads IsChecked instead of the event
            // kind.
            this.chbBorder.Checked += chbBorder_Checked;
            this.chbBorder.Unchecked += chbBorder_Checked;

            // rbLeft is checked before the alignment handlers are attached, so the default does
            // not raise rbAlignment_Checked.
            this.rbLeft.IsChecked = true;
            this.rbLeft.Checked += rbAlignment_Checked;
            this.rbCenter.Checked += rbAlignment_Checked;
            this.rbRight.Checked += rbAlignment_Checked;

            SetEditorSize();
            SetReportSize(true, true);
        }

        /// <summary>
        /// A null or empty id does nothing. Otherwise it loads, for the current session, the field
        /// definitions whose CRDReportDefinition_id matches, using a parameterized filter. It
        /// replaces the stored list and creates one control per definition. The Label/"Popisek"
        /// arguments are overridden inside createReportControl by the definition's own type and
        /// value. Controls already on the canvas are not removed.
        /// </summary>
        public void NactiDataDoEditoru(String _cRDReportDefinition_id) {
            if (!String.IsNullOrEmpty(_cRDReportDefinition_id)) {
                this._list_cRDFieldDefinition = CYVETO.CYVETOFramework.RDReports.cRDFieldDefinition.LoadToList(CYVETO.CYVETOFramework.Session.Current.ID, "CRDReportDefinition_id=?CRDReportDefinition_id;", new CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters("?CRDReportDefinition_id", _cRDReportDefinition_id));
                _list_cRDFieldDefinition.ForEach(o => createReportControl(Utils.ReportControlType.Label, "Popisek", o));
            }
        }

        /// <summary>
        /// Fills the two caller-supplied lists. Save receives the definition of every
        /// BaseReportControl on the canvas; other children, such as the page frame, fail the type
        /// check. Delete receives each originally loaded definition whose ID is not in the save
        /// list. Entries the caller put in the save list beforehand count as kept too.
        /// </summary>
        public void UlozDataZEditoru(List<CYVETO.CYVETOFramework.RDReports.cRDFieldDefinition> _list_cRDFieldDefinition_save, List<CYVETO.CYVETOFramework.RDReports.cRDFieldDefinition> _list_cRDFieldDefinition_delete) {
            foreach (UIElement o in _canvas.Children) {
                if (o is BaseReportControl) {
                    _list_cRDFieldDefinition_save.Add(((BaseReportControl)o)._CRDFieldDefinition);
                }
            }
            List<String> _list_cRDFieldDefinition_save_id = _list_cRDFieldDefinition_save.Select(o => o.ID).ToList();
            foreach (CYVETO.CYVETOFramework.RDReports.cRDFieldDefinition o in _list_cRDFieldDefinition) {
                if (!_list_cRDFieldDefinition_save_id.Contains(o.ID)) {
                    _list_cRDFieldDefinition_delete.Add(o);
                }
            }
        }

        /// <summary>
        /// The menu handlers all create their control at _startPosition, which is the point of the
        /// right-click that opened the context menu.
        /// </summary>
        private void MenuItem_label_Click(object sender, RoutedEventArgs e) {
            createReportControl(Utils.ReportControlType.Label);
        }

        private void MenuItem_frame_Click(object sender, RoutedEventArgs e) {
            createReportControl(Utils.ReportControlType.Frame);
        }

        private void MenuItem_lineH_Click(object sender, RoutedEventArgs e) {
            createReportControl(Utils.ReportControlType.HorizontalLine);
        }

        private void MenuItem_lineV_Click(object sender, RoutedEventArgs e) {
            createReportControl(Utils.ReportControlType.VerticalLine);
        }

        private void MenuItem_picture_Click(object sender, RoutedEventArgs e) {
            createReportControl(Utils.ReportControlType.Picture);
        }

        /// <summary>
        /// Has two paths. With a definition, position, size, font, z-index, color, border and
        /// alignment all come from it, the definition is kept on the control for saving, and the
        /// control is not selected. Without one, the control gets a generated name, takes its
        /// formatting from the toolbar, is placed at _startPosition and is then selected.
        /// </summary>
        private void createReportControl(Utils.ReportControlType _ReportControlType = Utils.ReportControlType.Label, String _hodnota = "Popisek", CYVETO.CYVETOFramework.RDReports.cRDFieldDefinition _cRDFieldDefinition = null) {
            BaseReportControl _BaseReportControl = null;

            if (_cRDFieldDefinition != null) {
                // The same helper returns the position when passed true and the size when passed
                // false.
                Point _PosisjonControl = Utils.NactiPoziceRozmery(_cRDFieldDefinition, true);
                Point _RozmeryControl = Utils.NactiPoziceRozmery(_cRDFieldDefinition, false);
                String _jmeno = _cRDFieldDefinition.Jmeno.ToString();
                _hodnota = _cRDFieldDefinition.Hodnota.ToString();
                _ReportControlType = Utils.NactiReportControlType(_cRDFieldDefinition);

                // These locals are passed by reference to Utils.NactiFont, which fills them from
                // the definition.
                FontFamily _FontFamily = new FontFamily();
                Double _FontSize = 10;
                FontWeight _FontWeight = FontWeights.Normal;
                FontStyle _FontStyle = FontStyles.Normal;

                Utils.NactiFont(_cRDFieldDefinition, ref _FontFamily, ref _FontSize, ref _FontWeight, ref _FontStyle);
                Int32 _ZIndex = Utils.NactiZIndex(_cRDFieldDefinition);

                _BaseReportControl = new BaseReportControl(_ReportControlType, _jmeno, _hodnota);
                _BaseReportControl.MouseLeftButtonDown += BaseReportControl_MouseLeftButtonDown;
                _BaseReportControl.FontFamily = _FontFamily;
                _BaseReportControl.FontWeight = _FontWeight;
                _BaseReportControl.FontStyle = _FontStyle;
                _BaseReportControl.FontSizeReport = _FontSize;
                _BaseReportControl.Width = _RozmeryControl.X;
                _BaseReportControl.Height = _RozmeryControl.Y;
                _BaseReportControl.ForegroundColor = Utils.ColorFromARGB(_cRDFieldDefinition.BarvaTextu.ToString());
                _BaseReportControl._CRDFieldDefinition = _cRDFieldDefinition;
                _BaseReportControl.Zdroj = _cRDFieldDefinition.Zdroj;
                // The border is on whenever the definition's Ohraniceni value is not null,
                // whatever that value holds.
                _BaseReportControl.ControlBorder = !_cRDFieldDefinition.Ohraniceni.IsNull;
                _BaseReportControl.ControlAligment = Utils.NactiZarovnani(_cRDFieldDefinition);

                _canvas.Children.Add(_BaseReportControl);
                Canvas.SetLeft(_BaseReportControl, _PosisjonControl.X);
                Canvas.SetTop(_BaseReportControl, _PosisjonControl.Y);
                Panel.SetZIndex(_BaseReportControl, _ZIndex);

                // Keeps the name counter above any numeric suffix already loaded, so new names do
                // not repeat loaded ones.
                this.nactiPoradoveCislo(_jmeno);
            } else {
                _poradoveCislo++;
                _BaseReportControl = new BaseReportControl(_ReportControlType, Utils.GetTypKontrolky(_ReportControlType) + _poradoveCislo, _hodnota);
                _BaseReportControl.MouseLeftButtonDown += BaseReportControl_MouseLeftButtonDown;

                // A null font selection means showFontFamily found mixed or no text fonts. The
                // default is then put back into the combo box so the new control gets a concrete
                // family.
                if (this.cbFontFamily.SelectedItem == null) {
                    this.cbFontFamily.SelectedItem = Utils.FontFamilyDefault();
                }
                _BaseReportControl.FontFamily = (FontFamily)this.cbFontFamily.SelectedItem;
                // A null color selection means mixed colors were shown. In that case the control
                // keeps its own default foreground.
                if (this.cbColor.cbProjectColor.SelectedItem != null) {
                    _BaseReportControl.ForegroundColor = ((Utils.RowColor)this.cbColor.cbProjectColor.SelectedItem).FillColor;
                }
                if (this.btnBold.Selected) {
                    _BaseReportControl.FontWeight = FontWeights.Bold;
                }
                if (this.btnItalic.Selected) {
                    _BaseReportControl.FontStyle = FontStyles.Italic;
                }
                _BaseReportControl.FontSizeReport = this.txtFontSize.ReportFontSize;
                // An indeterminate (null) checkbox, shown for a mixed selection, counts as no
                // border.
                _BaseReportControl.ControlBorder = chbBorder.IsChecked.HasValue ? chbBorder.IsChecked.Value : false;
                _BaseReportControl.ControlAligment = this.nastavAlignment();

                _canvas.Children.Add(_BaseReportControl);
                // The control is shifted up and left by Utils.Okraj from the click point.
                Canvas.SetLeft(_BaseReportControl, this._startPosition.X - Utils.Okraj);
                Canvas.SetTop(_BaseReportControl, this._startPosition.Y - Utils.Okraj);
                // The default z-index is 9. Below, frames drop to 1 and pictures to 3, so frames
                // sit under pictures and pictures sit under the other controls.
                Panel.SetZIndex(_BaseReportControl, 9);

                switch (_ReportControlType) {
                    case Utils.ReportControlType.Label:
                        // A label is sized to its caption, measured with the control's typeface
                        // and its FontSize. For example, with a text block of 40 by 13 and Okraj
                        // of 2, the height is Zaokrouhli(17) and the width is Zaokrouhli(46).
                        var _FormattedText = new FormattedText(_hodnota, System.Globalization.CultureInfo.CurrentUICulture,
                            System.Windows.FlowDirection.LeftToRight, new Typeface(_BaseReportControl.FontFamily, _BaseReportControl.FontStyle, _BaseReportControl.FontWeight, _BaseReportControl.FontStretch),
                            _BaseReportControl.FontSize, Brushes.Black);
                        _BaseReportControl.Height = Utils.Zaokrouhli(_FormattedText.Height + 2 * Utils.Okraj);
                        _BaseReportControl.Width = Utils.Zaokrouhli(_FormattedText.Width + (3 * Utils.Okraj));
                        break;

                    case Utils.ReportControlType.Frame:
                        Panel.SetZIndex(_BaseReportControl, 1);
                        break;

                    case Utils.ReportControlType.Picture:
                        Panel.SetZIndex(_BaseReportControl, 3);
                        _BaseReportControl.createPicture();
                        break;

                    case Utils.ReportControlType.HorizontalLine:
                        // Lines get a default length of 200 or 100 plus a margin of Okraj at each
                        // end.
                        _BaseReportControl.Width = 200 + (2 * Utils.Okraj);
                        break;

                    case Utils.ReportControlType.VerticalLine:
                        _BaseReportControl.Height = 100 + (2 * Utils.Okraj);
                        break;
                }
                // Selects the new control as if it had been clicked. Passing null event args skips
                // setting Handled and starting a drag, because no mouse button is being held on
                // it.
                BaseReportControl_MouseLeftButtonDown(_BaseReportControl, null);
            }
        }

        /// <summary>
        /// Removes every JmenoType enum name from the string and parses what is left. If the rest
        /// is not an integer, TryParse yields 0, and the counter only ever grows. For example, if
        /// stripping leaves "7" and the counter is 3, the counter becomes 7 and the next new
        /// control gets suffix 8.
        /// </summary>
        private void nactiPoradoveCislo(String _jmeno) {
            foreach (String o in Enum.GetNames(typeof(Utils.JmenoType))) {
                _jmeno = _jmeno.Replace(o, "");
            }
            Int32 _poradoveCislo_new = 0;
            Int32.TryParse(_jmeno, out _poradoveCislo_new);
            _poradoveCislo = Math.Max(_poradoveCislo, _poradoveCislo_new);
        }

        /// <summary>
        /// Acts only when the dropped data is a data-source column. It creates a Data control at
        /// the rounded drop point, captioned with the column's alias or, when the alias is null,
        /// its SQL name.
        /// </summary>
        protected override void OnDrop(System.Windows.DragEventArgs e) {
            Object _data = e.Data.GetData(typeof(CYVETO.CYVETOFramework.RD.cRDDatovyZdrojSloupec));
            if (_data is CYVETO.CYVETOFramework.RD.cRDDatovyZdrojSloupec) {
                CYVETO.CYVETOFramework.RD.cRDDatovyZdrojSloupec _cRDDatovyZdrojSloupec = (CYVETO.CYVETOFramework.RD.cRDDatovyZdrojSloupec)_data;

                this._startPosition = Utils.Zaokrouhli(e.GetPosition(this._canvas));
                String _popisek = _cRDDatovyZdrojSloupec.Alias.IsNull ? _cRDDatovyZdrojSloupec.NazevSql.ToString() : _cRDDatovyZdrojSloupec.Alias.ToString();
                createReportControl(Utils.ReportControlType.Data, _popisek);
            }
        }

        private void MenuItem_Smazat_Click(object sender, RoutedEventArgs e) {
            this.SmazKontrolky();
        }

        /// <summary>
        /// Removes the selected controls from the canvas and empties the selection. Returns true
        /// only if something was selected.
        /// </summary>
        public Boolean SmazKontrolky() {
            Boolean _return = this._list_BaseReportControl != null && this._list_BaseReportControl.Count > 0;
            this._list_BaseReportControl.ForEach(o => this._canvas.Children.Remove(o));
            this._list_BaseReportControl.Clear();
            return _return;
        }

        /// <summary>
        /// Records where the context menu was opened, so menu-created controls appear there.
        /// </summary>
        protected override void OnMouseRightButtonDown(System.Windows.Input.MouseButtonEventArgs e) {
            base.OnMouseRightButtonDown(e);
            this._startPosition = Utils.Zaokrouhli(e.GetPosition(this._canvas));
        }

        /// <summary>
        /// Only a click on the bare canvas clears the selection. Clicks that start on a report
        /// control skip both the base preview handling and the deselect, so the control's own
        /// handler can select it.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e) {
            if (e.OriginalSource == this._canvas) {
                base.OnPreviewMouseLeftButtonDown(e);
                this.OdOznacVybraneKontrolky();
            }
        }

        /// <summary>
        /// Resets the borders of all selected controls, empties the list, calls UserDisable on the
        /// active control and forgets it.
        /// </summary>
        public void OdOznacVybraneKontrolky() {
            Utils.SetBorderControls(_list_BaseReportControl, Utils.ReportControlBorder.None);
            this._list_BaseReportControl.Clear();
            if (this._BaseReportControl_current != null) {
                this._BaseReportControl_current.UserDisable();
            }
            this._BaseReportControl_current = null;
        }

        /// <summary>
        /// Releasing the left button anywhere on the panel ends dragging and stretching on the
        /// active control and restores the cursor.
        /// </summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e) {
            base.OnMouseLeftButtonUp(e);
            this.Cursor = null;
            if (this._BaseReportControl_current != null) {
                this._BaseReportControl_current.IsDragging = false;
                this._BaseReportControl_current.IsStretching = false;
                this._BaseReportControl_current._ReportControlStretch = Utils.ReportControlStretch.None;
            }
        }

        /// <summary>
        /// Runs only while the left button is held. It drags or stretches the selection according
        /// to the active control's flags.
        /// </summary>
        private void Canvas_MouseMove(object sender, MouseEventArgs e) {
            if (e.LeftButton == MouseButtonState.Pressed) {
                if (this._BaseReportControl_current != null) {
                    if (this._BaseReportControl_current.IsDragging) this.Drag(sender);
                    if (this._BaseReportControl_current.IsStretching) this.Stretch(sender);
                }
            }
        }

        /// <summary>
        /// Updates the selection for a click. With Ctrl held, the clicked control is toggled in or
        /// out of the list. Without Ctrl, clicking a control that is already selected keeps the
        /// whole group, so the group can be dragged; otherwise the selection is replaced by that
        /// one control. Borders are then reapplied, the drag origin is reset and the toolbar is
        /// refreshed to match.
        /// </summary>
        private void BaseReportControl_MouseLeftButtonDown(System.Object sender, MouseButtonEventArgs e) {
            BaseReportControl _BaseReportControl_Sender = (BaseReportControl)sender;
            // Only the previously active control is disabled, and only when a different control is
            // clicked.
            if (this._BaseReportControl_current != null && this._BaseReportControl_current != _BaseReportControl_Sender) {
                this._BaseReportControl_current.UserDisable();
            }
            this._BaseReportControl_current = _BaseReportControl_Sender;

            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) {
                if (this._list_BaseReportControl.Contains(_BaseReportControl_Sender)) {
                    // Borders are cleared on the whole list before the removal, so the removed
                    // control loses its highlight. The remaining controls get theirs back a few
                    // lines below. The last remaining control becomes active, or null if none
                    // remain.
                    Utils.SetBorderControls(this._list_BaseReportControl, Utils.ReportControlBorder.None);
                    this._list_BaseReportControl.Remove(_BaseReportControl_Sender);
                    this._BaseReportControl_current = this._list_BaseReportControl.LastOrDefault();
                } else {
                    this._list_BaseReportControl.Add(_BaseReportControl_Sender);
                }
            } else {
                if (!this._list_BaseReportControl.Contains(_BaseReportControl_Sender)) {
                    Utils.SetBorderControls(this._list_BaseReportControl, Utils.ReportControlBorder.None);
                    this._list_BaseReportControl.Clear();
                    this._list_BaseReportControl.Add(_BaseReportControl_Sender);
                }
            }

            // Every selected control gets the Select border, and then the active control is raised
            // to Activ.
            Utils.SetBorderControls(this._list_BaseReportControl, Utils.ReportControlBorder.Select);
            if (this._BaseReportControl_current != null) {
                this._BaseReportControl_current.SetBorder(Utils.ReportControlBorder.Activ);
                // Resetting the origin to the click point stops the first drag step from jumping
                // by the distance from an older position.
                this._startPosition = Utils.Zaokrouhli(Mouse.GetPosition(this._canvas));
            }
            if (e != null) {
                e.Handled = true;
                // A drag starts only if the click did not already begin a stretch on the active
                // control.
                if (this._BaseReportControl_current != null && !this._BaseReportControl_current.IsStretching) {
                    this._BaseReportControl_current.IsDragging = true;
                }
            }

            // Refreshes every toolbar control from the new selection, with the write-back flags
            // off.
            this.showFontFamily();
            this.showBold();
            this.showItalic();
            this.showFontSize();
            this.showColor();
            this.showBorder();
            this.showAligment();
        }

        /// <summary>
        /// Moves every selected control by the same delta. For example, with origin (100,50) and
        /// the mouse now at (104,48), each control's Left grows by 4 and its Top shrinks by 2.
        /// </summary>
        private void Drag(object sender) {
            this.Cursor = Cursors.Hand;

            Point _NewPosition = calculateMove();
            foreach (BaseReportControl o in this._list_BaseReportControl) {
                Canvas.SetLeft(o, _NewPosition.X + Canvas.GetLeft(o));
                Canvas.SetTop(o, _NewPosition.Y + Canvas.GetTop(o));
            }
        }

        /// <summary>
        /// Returns the rounded mouse movement since the last call and moves the origin to the
        /// current point, so successive calls give small increments rather than a running total.
        /// </summary>
        private Point calculateMove() {
            Point _NewPosition = Utils.Zaokrouhli(Mouse.GetPosition(this._canvas));
            Point _Move = new Point(_NewPosition.X - this._startPosition.X, _NewPosition.Y - this._startPosition.Y);
            this._startPosition = _NewPosition;
            return _Move;
        }

        /// <summary>
        /// Resizes every selected control in the mode set on the active control. Horizontal,
        /// Vertical and Both move the right or bottom edge, with the size held at or above its
        /// minimum. HorizontalMove and VerticalMove move the left or top edge: the size shrinks by
        /// the delta while the position moves by it, so the opposite edge stays put. For example,
        /// with Width 50, MinWidth 20 and a delta of -10, the width becomes 60 and Left moves 10 to
        /// the left. With a delta of +35 the new width would be 15, so that control is left
        /// unchanged even though the origin has already advanced.
        /// </summary>
        private void Stretch(object sender) {
            Point _NewPosition = calculateMove();
            foreach (BaseReportControl o in this._list_BaseReportControl) {
                if (this._BaseReportControl_current._ReportControlStretch == Utils.ReportControlStretch.Horizontal || this._BaseReportControl_current._ReportControlStretch == Utils.ReportControlStretch.Both) {
                    o.Width = Math.Max(o.Width + _NewPosition.X, o.MinWidth);
                }
                if (this._BaseReportControl_current._ReportControlStretch == Utils.ReportControlStretch.Vertical || this._BaseReportControl_current._ReportControlStretch == Utils.ReportControlStretch.Both) {
                    o.Height = Math.Max(o.Height + _NewPosition.Y, o.MinHeight);
                }

                if (this._BaseReportControl_current._ReportControlStretch == Utils.ReportControlStretch.HorizontalMove) {
                    Double _noveSirka = o.Width - _NewPosition.X;
                    if (_noveSirka >= o.MinWidth) {
                        o.Width = _noveSirka;
                        Canvas.SetLeft(o, _NewPosition.X + Canvas.GetLeft(o));
                    }
                }
                if (this._BaseReportControl_current._ReportControlStretch == Utils.ReportControlStretch.VerticalMove) {
                    Double _novaVyska = o.Height - _NewPosition.Y;
                    if (_novaVyska >= o.MinHeight) {
                        o.Height = _novaVyska;
                        Canvas.SetTop(o, _NewPosition.Y + Canvas.GetTop(o));
                    }
                }
            }
        }

        /// <summary>
        /// Gives every other selected control the same Left as the active control.
        /// </summary>
        private void MenuItem_Align_Left(object sender, RoutedEventArgs e) {
            if (this._BaseReportControl_current != null) {
                Double _left = Canvas.GetLeft(this._BaseReportControl_current);
                this._list_BaseReportControl.Where(o => o != this._BaseReportControl_current)
                    .ToList().ForEach(o => Canvas.SetLeft(o, _left));
            }
        }

        /// <summary>
        /// Lines up right edges. For example, with the active control at Left 100 and Width 80, the
        /// right edge is 180, so a selected control 30 wide is placed at Left 150.
        /// </summary>
        private void MenuItem_Align_Right(object sender, RoutedEventArgs e) {
            if (this._BaseReportControl_current != null) {
                Double _right = Canvas.GetLeft(this._BaseReportControl_current) + this._BaseReportControl_current.Width;
                this._list_BaseReportControl.Where(o => o != this._BaseReportControl_current)
                    .ToList().ForEach(o => Canvas.SetLeft(o, _right - o.Width));
            }
        }

        /// <summary>
        /// Gives every other selected control the same Top as the active control.
        /// </summary>
        private void MenuItem_Align_Top(object sender, RoutedEventArgs e) {
            if (this._BaseReportControl_current != null) {
                Double _top = Canvas.GetTop(this._BaseReportControl_current);
                this._list_BaseReportControl.Where(o => o != this._BaseReportControl_current)
                    .ToList().ForEach(o => Canvas.SetTop(o, _top));
            }
        }

        /// <summary>
        /// Lines up bottom edges by setting each other control's Top to the active bottom minus its
        /// own height.
        /// </summary>
        private void MenuItem_Align_Bottom(object sender, RoutedEventArgs e) {
            if (this._BaseReportControl_current == null) return;
            Double _bottom = Canvas.GetTop(this._BaseReportControl_current) + this._BaseReportControl_current.Height;
            this._list_BaseReportControl.Where(o => o != this._BaseReportControl_current)
                .ToList().ForEach(o => Canvas.SetTop(o, _bottom - o.Height));
        }

        /// <summary>
        /// Matches vertical centers. For example, with the active control at Top 40 and Height 20
        /// the center is 50, so a control 10 high goes to Top 45.
        /// </summary>
        private void MenuItem_Align_Horizontal(object sender, RoutedEventArgs e) {
            if (this._BaseReportControl_current == null) return;
            Double _center = Canvas.GetTop(this._BaseReportControl_current) + (this._BaseReportControl_current.Height / 2);
            this._list_BaseReportControl.Where(o => o != this._BaseReportControl_current)
                .ToList().ForEach(o => Canvas.SetTop(o, _center - (o.Height / 2)));
        }

        /// <summary>
        /// Matches horizontal centers by setting Left to the active center minus half of each
        /// control's width.
        /// </summary>
        private void MenuItem_Align_Vertikal(object sender, RoutedEventArgs e) {
            if (this._BaseReportControl_current == null) return;
            Double _center = Canvas.GetLeft(this._BaseReportControl_current) + (this._BaseReportControl_current.Width / 2);
            this._list_BaseReportControl.Where(o => o != this._BaseReportControl_current)
                .ToList().ForEach(o => Canvas.SetLeft(o, _center - (o.Width / 2)));
        }

        /// <summary>
        /// Copies the active control's width to the other selected controls.
        /// </summary>
        private void MenuItem_Size_Width(object sender, RoutedEventArgs e) {
            if (this._BaseReportControl_current != null) {
                this._list_BaseReportControl.Where(o => o != this._BaseReportControl_current)
                    .ToList().ForEach(o => o.Width = this._BaseReportControl_current.Width);
            }
        }

        /// <summary>
        /// Copies the active control's height to the other selected controls.
        /// </summary>
        private void MenuItem_Size_Height(object sender, RoutedEventArgs e) {
            if (this._BaseReportControl_current != null) {
                this._list_BaseReportControl.Where(o => o != this._BaseReportControl_current)
                    .ToList().ForEach(o => o.Height = this._BaseReportControl_current.Height);
            }
        }

        /// <summary>
        /// Applies both the width and the height of the active control.
        /// </summary>
        private void MenuItem_Size(object sender, RoutedEventArgs e) {
            this.MenuItem_Size_Width(sender, e);
            this.MenuItem_Size_Height(sender, e);
        }

        /// <summary>
        /// Applies the chosen family to every selected control, not only the text ones. A null
        /// selection, which is how a mixed selection is shown, changes nothing.
        /// </summary>
        private void cbFontFamily_SelectionChanged(System.Object sender, SelectionChangedEventArgs e) {
            if (this.menitFontFamily) {
                if (this.cbFontFamily.SelectedItem != null) {
                    this._list_BaseReportControl.ForEach(o => o.FontFamily = (FontFamily)this.cbFontFamily.SelectedItem);
                }
            }
        }

        /// <summary>
        /// Looks only at Label and Data controls. The family is shown only when they share exactly
        /// one; otherwise, including when there are no text controls, the combo box is cleared.
        /// </summary>
        private void showFontFamily() {
            this.menitFontFamily = false;
            IEnumerable<FontFamily> _druhyPisma = this._list_BaseReportControl.Where(o => o._ReportControlType == Utils.ReportControlType.Label || o._ReportControlType == Utils.ReportControlType.Data)
                .Select(o => o.FontFamily).Distinct();
            if (_druhyPisma.Count() == 1) {
                this.cbFontFamily.SelectedItem = _druhyPisma.First();
            } else {
                this.cbFontFamily.SelectedItem = null;
            }
            this.menitFontFamily = true;
        }

        /// <summary>
        /// Toggles the button's own Selected state, then sets every selected control to Bold or to
        /// Normal to match.
        /// </summary>
        private void btnBold_Click(System.Object sender, System.Windows.RoutedEventArgs e) {
            if (this.menitBold) {
                this.btnBold.Selected = !this.btnBold.Selected;
                if (this.btnBold.Selected) {
                    this._list_BaseReportControl.ForEach(o => o.FontWeight = FontWeights.Bold);
                } else {
                    this._list_BaseReportControl.ForEach(o => o.FontWeight = FontWeights.Normal);
                }
            }
        }

        /// <summary>
        /// All() returns true for an empty sequence, so with no selection the bold button shows as
        /// selected.
        /// </summary>
        private void showBold() {
            this.menitBold = false;
            btnBold.Selected = _list_BaseReportControl.Select(o => o.FontWeight).All(o => o == FontWeights.Bold);
            this.menitBold = true;
        }

        /// <summary>
        /// Toggles the button's own Selected state, then sets every selected control to Italic or
        /// to Normal to match.
        /// </summary>
        private void btnItalic_Click(System.Object sender, System.Windows.RoutedEventArgs e) {
            if (this.menitItalic) {
                this.btnItalic.Selected = !this.btnItalic.Selected;
                if (this.btnItalic.Selected) {
                    this._list_BaseReportControl.ForEach(o => o.FontStyle = FontStyles.Italic);
                } else {
                    this._list_BaseReportControl.ForEach(o => o.FontStyle = FontStyles.Normal);
                }
            }
        }

        /// <summary>
        /// As with bold, an empty selection makes All() true, so the italic button shows as
        /// selected.
        /// </summary>
        private void showItalic() {
            this.menitItalic = false;
            btnItalic.Selected = _list_BaseReportControl.Select(o => o.FontStyle).All(o => o == FontStyles.Italic);
            this.menitItalic = true;
        }

        /// <summary>
        /// Every text edit immediately pushes the parsed size to all selected controls.
        /// </summary>
        private void txtFontSize_TextChanged(System.Object sender, System.Windows.Controls.TextChangedEventArgs e) {
            if (this._menitFontSize) {
                double _size = this.txtFontSize.ReportFontSize;
                this._list_BaseReportControl.ForEach(o => o.FontSizeReport = _size);
            }
        }

        /// <summary>
        /// One shared size is shown. Mixed sizes, or none, clear the text; the TextChanged this
        /// raises is ignored because the flag is off.
        /// </summary>
        private void showFontSize() {
            this._menitFontSize = false;
            IEnumerable<Double> _druhyPisma = this._list_BaseReportControl.Select(o => o.FontSizeReport).Distinct();
            if (_druhyPisma.Count() == 1) {
                this.txtFontSize.ReportFontSize = _druhyPisma.First();
            } else {
                this.txtFontSize.Text = "";
            }
            this._menitFontSize = true;
        }

        /// <summary>
        /// Copies the picked color's fill to every selected control.
        /// </summary>
        private void cboProjectColor_SelectionChanged(System.Object sender, SelectionChangedEventArgs e) {
            if (this._menitColor) {
                this._list_BaseReportControl.ForEach(o => o.ForegroundColor = ((Utils.RowColor)this.cbColor.cbProjectColor.SelectedItem).FillColor);
            }
        }

        /// <summary>
        /// Shows the matching color entry only when all selected controls share one foreground
        /// brush. Otherwise the selection is cleared, which the flag keeps from reaching the
        /// handler.
        /// </summary>
        private void showColor() {
            this._menitColor = false;
            IEnumerable<SolidColorBrush> _druhyPisma = this._list_BaseReportControl.Select(o => o.ForegroundColor).Distinct();
            if (_druhyPisma.Count() == 1) {
                this.cbColor.cbProjectColor.SelectedItem = Utils.GetRowColor(_druhyPisma.First());
            } else {
                this.cbColor.cbProjectColor.SelectedItem = null;
            }
            this._menitColor = true;
        }

        /// <summary>
        /// An indeterminate (null) state is applied as no border.
        /// </summary>
        private void chbBorder_Checked(object sender, RoutedEventArgs e) {
            if (this._menitBorder) {
                Boolean _checked = false;
                if (chbBorder.IsChecked.HasValue) {
                    _checked = chbBorder.IsChecked.Value;
                }
                this._list_BaseReportControl.ForEach(o => o.ControlBorder = _checked);
            }
        }

        /// <summary>
        /// A mixed selection sets the checkbox to indeterminate (null).
        /// </summary>
        private void showBorder() {
            this._menitBorder = false;
            IEnumerable<bool> _druhyPisma = this._list_BaseReportControl.Select(o => o.ControlBorder).Distinct();
            if (_druhyPisma.Count() == 1) {
                this.chbBorder.IsChecked = _druhyPisma.First();
            } else {
                this.chbBorder.IsChecked = null;
            }
            this._menitBorder = true;
        }

        /// <summary>
        /// The new alignment is taken from the state of all three radio buttons through
        /// nastavAlignment, not from which sender fired.
        /// </summary>
        private void rbAlignment_Checked(object sender, RoutedEventArgs e) {
            if (this._menitAligment) {
                if (sender is RadioButton) {
                    RadioButton _radioButton_radioButton_current = (RadioButton)sender;
                    Utils.AligmentType _Alignment = this.nastavAlignment();
                    this._list_BaseReportControl.ForEach(o => o.ControlAligment = _Alignment);
                }
            }
        }

        /// <summary>
        /// A single shared alignment checks its radio button. A mixed or empty selection sets
        /// rbLeft to null.
        /// </summary>
        private void showAligment() {
            this._menitAligment = false;
            IEnumerable<Utils.AligmentType> _druhyPisma = this._list_BaseReportControl.Select(o => o.ControlAligment).Distinct();
            if (_druhyPisma.Count() == 1) {
                Utils.AligmentType _aligment = _druhyPisma.First();
                if (_aligment == Utils.AligmentType.L) this.rbLeft.IsChecked = true;
                else if (_aligment == Utils.AligmentType.C) this.rbCenter.IsChecked = true;
                else if (_aligment == Utils.AligmentType.R) this.rbRight.IsChecked = true;
            } else {
                this.rbLeft.IsChecked = null;
            }
            this._menitAligment = true;
        }

        /// <summary>
        /// Center is checked first, then right. Anything else, including no checked button, means
        /// left.
        /// </summary>
        private Utils.AligmentType nastavAlignment() {
            Utils.AligmentType _Alignment = Utils.AligmentType.L;
            if (this.rbCenter.IsChecked.HasValue && this.rbCenter.IsChecked.Value) _Alignment = Utils.AligmentType.C;
            else if (this.rbRight.IsChecked.HasValue && this.rbRight.IsChecked.Value) _Alignment = Utils.AligmentType.R;
            return _Alignment;
        }

        /// <summary>
        /// The canvas is sized for the largest page, A3 landscape width by A3 portrait height plus
        /// margins, converted from centimeters by CM2Pixel, so every page frame fits inside it.
        /// </summary>
        private void SetEditorSize() {
            this._canvas.Width = Utils.CM2Pixel(CYVETO.CYVETOFramework.RDReports.RdlcConstant.ReportLeftMargin + CYVETO.CYVETOFramework.RDReports.RdlcConstant.ReportWidthLandscapeA3 + CYVETO.CYVETOFramework.RDReports.RdlcConstant.ReportRightMargin);
            this._canvas.Height = Utils.CM2Pixel(CYVETO.CYVETOFramework.RDReports.RdlcConstant.ReportTopMargin + CYVETO.CYVETOFramework.RDReports.RdlcConstant.ReportHeightPortraitA3 + CYVETO.CYVETOFramework.RDReports.RdlcConstant.ReportBottomMargin);
        }

        /// <summary>
        /// Places the page frame at the left and top margins and sizes it to the chosen page minus
        /// both margins on each axis. For example, a width constant of 21 with margins of 2 and 2
        /// gives a frame width of CM2Pixel(17).
        /// </summary>
        public void SetReportSize(Boolean pageSizeA4, Boolean pageOrientationPortrait) {
            Canvas.SetLeft(this.okraj, Utils.CM2Pixel(CYVETO.CYVETOFramework.RDReports.RdlcConstant.ReportLeftMargin));
            Canvas.SetTop(this.okraj, Utils.CM2Pixel(CYVETO.CYVETOFramework.RDReports.RdlcConstant.ReportTopMargin));
            double _marginLeftTop = (CYVETO.CYVETOFramework.RDReports.RdlcConstant.ReportLeftMargin + CYVETO.CYVETOFramework.RDReports.RdlcConstant.ReportRightMargin);
            double _marginTopBottom = (CYVETO.CYVETOFramework.RDReports.RdlcConstant.ReportTopMargin + CYVETO.CYVETOFramework.RDReports.RdlcConstant.ReportBottomMargin);

            if (pageSizeA4) {
                if (pageOrientationPortrait) {
                    this.okraj.Width = Utils.CM2Pixel(CYVETO.CYVETOFramework.RDReports.RdlcConstant.ReportWidthPortraitA4 - _marginLeftTop);
                    this.okraj.Height = Utils.CM2Pixel(CYVETO.CYVETOFramework.RDReports.RdlcConstant.ReportHeightPortraitA4 - _marginTopBottom);
                } else {
                    this.okraj.Width = Utils.CM2Pixel(CYVETO.CYVETOFramework.RDReports.RdlcConstant.ReportWidthLandscapeA4 - _marginLeftTop);
                    this.okraj.Height = Utils.CM2Pixel(CYVETO.CYVETOFramework.RDReports.RdlcConstant.ReportHeightLandscapeA4 - _marginTopBottom);
                }
            } else {
                if (pageOrientationPortrait) {
                    this.okraj.Width = Utils.CM2Pixel(CYVETO.CYVETOFramework.RDReports.RdlcConstant.ReportWidthPortraitA3 - _marginLeftTop);
                    this.okraj.Height = Utils.CM2Pixel(CYVETO.CYVETOFramework.RDReports.RdlcConstant.ReportHeightPortraitA3 - _marginTopBottom);
                } else {
                    this.okraj.Width = Utils.CM2Pixel(CYVETO.CYVETOFramework.RDReports.RdlcConstant.ReportWidthLandscapeA3 - _marginLeftTop);
                    this.okraj.Height = Utils.CM2Pixel(CYVETO.CYVETOFramework.RDReports.RdlcConstant.ReportHeightLandscapeA3 - _marginTopBottom);
                }
            }
        }
    }
}
