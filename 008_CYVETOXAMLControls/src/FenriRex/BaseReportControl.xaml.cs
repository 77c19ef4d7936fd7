/*
 * Builds one element of a report layout as a user control with a 3x3 grid, edge grips for resizing
 * and content chosen by its report control type. The typed constructor runs init, which sets
 * default sizes, the grid's edge bands, the grip list and the mouse handlers. It then runs
 * initContent, which builds the child for that type and may override those sizes. Hovering over a
 * grip sets the public IsStretching flag and the _ReportControlStretch mode, and SetBorder shows
 * or hides the grips for each selection state. Picture bytes, font size, foreground and alignment
 * are kept in fields and pushed into the border's child, and reading _CRDFieldDefinition copies
 * the current state into the definition object through Utils.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using System.IO;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.RDReports;

namespace FenriRex
{
    /// <summary>
    /// Interaction logic for BaseReportControl.xaml
    /// </summary>
    public partial class BaseReportControl : UserControl
    {
        #region statics
        static Action<Border> lightGrayBorderAction;
        static Action<Border> blackBorderAction;
        static Action<Border> hideBorderAction;
        static Action<Border> showBorderAction;
        #endregion

        /// <summary>
        /// Read again on double-click and in UserDisable, so changing it after construction alters
        /// those handlers but not the grips or content already built.
        /// </summary>
        public Utils.ReportControlType _ReportControlType;

        public bool IsDragging = false;
        public bool IsStretching = false;
        /// <summary>
        /// Holds the grip the pointer last hovered over with the button up; a mouse leave clears
        /// IsStretching but leaves this mode as it was.
        /// </summary>
        public Utils.ReportControlStretch _ReportControlStretch = Utils.ReportControlStretch.None;
        /// <summary>
        /// okraj zabírající obě strany
        /// </summary>
        private int _okraj = Utils.Okraj * 2;

        private string _jmeno = null;
        /// <summary>
        /// Initial text for Label and Data content; it is public, but later changes are not pushed
        /// into the child.
        /// </summary>
        public string _hodnota = null;
        /// <summary>
        /// Only init fills it, so a control made with the parameterless constructor has no grips
        /// for SetBorder to toggle.
        /// </summary>
        private List<Border> _list_Border = new List<Border>(); // obsahuje odkazy na okrajové Boardery

        /// <summary>
        /// Raw image bytes; while null, createPictureFromBytes leaves the current child in place.
        /// </summary>
        private byte[] zdroj = null;
        /// <summary>
        /// The report size as set through FontSizeReport; the control's own FontSize is this value
        /// scaled by 1.33.
        /// </summary>
        private double fontSizeReport = 10;
        private SolidColorBrush foregroundColor = Brushes.Black;
        /// <summary>
        /// má nastaven border
        /// </summary>
        private bool controlBorder = false;
        /// <summary>
        /// Zarovnání textu
        /// </summary>
        private Utils.AligmentType controlAligment = Utils.AligmentType.L;
        /// <summary>
        /// Created lazily by naplncRDFieldDefinition and refilled on every read of
        /// _CRDFieldDefinition.
        /// </summary>
        cRDFieldDefinition @_cRDFieldDefinition = null;

        #region BaseReportControl, init, inicRControl
        /// <summary>
        /// Runs only InitializeComponent, so init and initContent are skipped: no grips are listed,
        /// no mouse handlers are wired and no content is built.
        /// </summary>
        public BaseReportControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent first, so the named grid, border and dock
        /// elements exist before init touches them.
        /// </summary>
        public BaseReportControl(Utils.ReportControlType _ReportControlType, string _jmeno = null, string _hodnota = null) : this()//pro vlastní init
        {
            this._ReportControlType = _ReportControlType;
            this._jmeno = _jmeno;
            this._hodnota = _hodnota;
            // init must come before initContent, because initContent overrides the default Width,
            // Height and minimums that init sets for Frame, the lines and Picture.
            init();//zde jsou centrální init, border, okraje
            initContent();//tvorba obsahu
        }

        private void init()
        {
            System.Windows.GridLength gLDefault = new GridLength(Utils.Okraj);

            // Each size adds _okraj so the inner area keeps its nominal size; for example, with
            // Utils.Okraj of 5, _okraj is 10, the width is 110 and MinHeight is 20.
            this.Width = 100 + _okraj;
            this.Height = 20 + _okraj;
            this.MinWidth = 30 + _okraj;
            this.MinHeight = 10 + _okraj;
            mainGrid.RowDefinitions[0].Height = gLDefault;//horni
            mainGrid.RowDefinitions[2].Height = gLDefault;//dolni
            mainGrid.ColumnDefinitions[0].Width = gLDefault;//levy
            mainGrid.ColumnDefinitions[2].Width = gLDefault;//pravy

            // border do list a init
            _list_Border.Add(border_E);
            _list_Border.Add(border_S);
            _list_Border.Add(border_SE);
            _list_Border.Add(border_N);
            _list_Border.Add(border_W);
            // Every grip starts Utils.Okraj square and hidden; SetBorder later shows only those
            // still in the list.
            _list_Border.ForEach(_border =>
            {
                _border.Width = Utils.Okraj;
                _border.Height = Utils.Okraj;
                _border.Visibility = Visibility.Hidden;
            });

            // Line types keep only the grips along their length: a horizontal line keeps E and W,
            // spanning all three rows, and a vertical line keeps N and S, spanning all three
            // columns.
            if (_ReportControlType == Utils.ReportControlType.HorizontalLine)
            {
                // The removed borders stay in the grid but remain hidden, because SetBorder only
                // touches listed ones.
                _list_Border.Remove(border_S);
                _list_Border.Remove(border_N);
                _list_Border.Remove(border_SE);
                Grid.SetRowSpan(border_E, 3);//pres vsechny radky
                Grid.SetRow(border_E, 0);//pres vsechny radky
                Grid.SetRowSpan(border_W, 3);//pres vsechny radky
                Grid.SetRow(border_W, 0);//pres vsechny radky
            }
            else if (_ReportControlType == Utils.ReportControlType.VerticalLine)
            {
                _list_Border.Remove(border_E);
                _list_Border.Remove(border_W);
                _list_Border.Remove(border_SE);
                Grid.SetColumnSpan(border_S, 3);
                Grid.SetColumn(border_S, 0);
                Grid.SetColumnSpan(border_N, 3);
                Grid.SetColumn(border_N, 0);
            }

            //mouse move/leave
            dock_E.MouseMove += new MouseEventHandler(dock_E_MouseMove);
            // All five dock areas share dock_MouseLeave, and the handlers are wired for every
            // type, including line types whose grips were removed from the list.
            dock_E.MouseLeave += new MouseEventHandler(dock_MouseLeave);
            dock_SE.MouseMove += new MouseEventHandler(dock_SE_MouseMove);
            dock_SE.MouseLeave += new MouseEventHandler(dock_MouseLeave);
            dock_S.MouseMove += new MouseEventHandler(dock_S_MouseMove);
            dock_S.MouseLeave += new MouseEventHandler(dock_MouseLeave);
            dock_N.MouseMove += new MouseEventHandler(dock_N_MouseMove);
            dock_N.MouseLeave += new MouseEventHandler(dock_MouseLeave);
            //-
            dock_W.MouseMove += new MouseEventHandler(dock_W_MouseMove);
            dock_W.MouseLeave += new MouseEventHandler(dock_MouseLeave);
        }

        private void initContent()
        {
            #region container inicializace
            switch (_ReportControlType)
            {
                // The text box is created disabled, so it is editable only between a double-click
                // and the control losing focus.
                case Utils.ReportControlType.Label:
                    TextBox tB = new TextBox();
                    tB.BorderThickness = new Thickness();
                    tB.IsEnabled = false;
                    tB.TextWrapping = TextWrapping.Wrap;
                    tB.AcceptsReturn = true;
                    tB.Text = _hodnota;
                    tB.ContextMenu = null;

                    border.Child = tB;
                    border.Background = Brushes.White;
                    break;

                // Data shows _hodnota as read-only Label content with no padding.
                case Utils.ReportControlType.Data:
                    Label vData = new Label();
                    vData.Padding = new Thickness();
                    vData.BorderThickness = new Thickness();
                    vData.Content = _hodnota;

                    border.Child = vData;
                    border.Background = Brushes.White;
                    break;

                // Frame gets no child and a larger default size; its look comes only from the
                // border's brush.
                case Utils.ReportControlType.Frame:
                    border.BorderBrush = Brushes.Black;
                    this.Width = 200 + _okraj;
                    this.Height = 100 + _okraj;
                    break;

                // A line is the border filled black; with _okraj of 10 the height is 12, which
                // leaves a 2-unit bar between the two edge bands, and MinHeight is raised to match
                // so it cannot shrink further.
                case Utils.ReportControlType.HorizontalLine:
                    border.BorderBrush = Brushes.Black;
                    border.Background = Brushes.Black;
                    this.Height = _okraj + 2;
                    this.MinHeight = _okraj + 2;
                    break;

                case Utils.ReportControlType.VerticalLine:
                    border.BorderBrush = Brushes.Black;
                    border.Background = Brushes.Black;
                    this.Width = _okraj + 2;
                    this.MinWidth = _okraj + 2;
                    break;

                // Picture starts empty; its image comes from Zdroj or createPicture.
                case Utils.ReportControlType.Picture:
                    this.Width = 200 + _okraj;
                    this.Height = 100 + _okraj;
                    break;

                default:
                    break;
            }
            #endregion
        }
        #endregion

        #region picture
        /// <summary>
        /// nastaví DB hodnotu obrázku = kód
        /// </summary>
        public byte[] Zdroj
        {
            get { return zdroj; }
            // Decoding happens at once and replaces the child; unlike createPicture, the setter
            // has no catch, so decoding errors reach the caller after zdroj already holds the new
            // bytes.
            set { zdroj = value; createPictureFromBytes(); }
        }

        /// <summary>
        /// Reads the chosen file whole into zdroj and decodes it; a cancelled dialog leaves
        /// FileName empty, so nothing changes.
        /// </summary>
        public void createPicture()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.ShowDialog();

            if (!string.IsNullOrEmpty(openFileDialog.FileName))
            {
                System.IO.FileStream fs = System.IO.File.OpenRead(openFileDialog.FileName);
                // The old bytes are saved so the catch below can restore them.
                byte[] predchozi = zdroj;
                zdroj = new byte[fs.Length];
                // For a file longer than int.MaxValue bytes, Convert.ToInt32 throws.
                fs.Read(zdroj, 0, Convert.ToInt32(fs.Length));
                fs.Flush();
                fs.Close();
                try
                {
                    createPictureFromBytes();
                }
                catch (Exception)
                {
                    // Not a decodable image: keep the previous bytes and picture.
                    zdroj = predchozi;
                }
            }
        }

        /// <summary>
        /// Replaces whatever child the border had, including a Label's text box, with the decoded
        /// image; a null zdroj leaves the child unchanged.
        /// </summary>
        private void createPictureFromBytes()
        {
            if (zdroj != null)
            {
                Image imPicture = new Image();
                BitmapImage bm = new BitmapImage();
                bm.BeginInit();
                bm.StreamSource = new System.IO.MemoryStream(zdroj);
                bm.EndInit();
                imPicture.Source = bm;
                border.Child = imPicture;
            }
        }
        #endregion

        /// <summary>
        /// A double-click enables a Label's text box for editing or opens the file dialog for a
        /// Picture; other types ignore it.
        /// </summary>
        private void UserControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            switch (_ReportControlType)
            {
                case Utils.ReportControlType.Label:
                    border.Child.IsEnabled = true;
                    break;

                case Utils.ReportControlType.Picture:
                    createPicture();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Only Label content is disabled; called on lost focus, it ends the editing that a
        /// double-click started.
        /// </summary>
        public void UserDisable()
        {
            switch (_ReportControlType)
            {
                case Utils.ReportControlType.Label:
                    border.Child.IsEnabled = false;
                    break;

                default:
                    break;
            }
        }

        #region resize
        /// <summary>
        /// The cursor is reset on every leave, but IsStretching is cleared only if the left button
        /// is up, so leaving a grip mid-drag keeps the stretch going.
        /// </summary>
        private void dock_MouseLeave(object sender, MouseEventArgs e)
        {
            // mouse release ověřen
            this.Cursor = null;
            if (e.LeftButton == MouseButtonState.Released)
            {
                IsStretching = false;
            }
        }

        /// <summary>
        /// Grip handlers act only while the button is up, so the mode is fixed when a press begins
        /// and moving with the button down does not switch it.
        /// </summary>
        private void dock_E_MouseMove(object sender, MouseEventArgs e)
        {
            // mouse release ověřen
            if (e.LeftButton == MouseButtonState.Released)
            {
                this.Cursor = Cursors.SizeWE;
                IsStretching = true;
                _ReportControlStretch = Utils.ReportControlStretch.Horizontal;
            }
        }

        private void dock_SE_MouseMove(object sender, MouseEventArgs e)
        {
            // mouse release ověřen
            if (e.LeftButton == MouseButtonState.Released)
            {
                this.Cursor = Cursors.SizeNWSE;
                IsStretching = true;
                _ReportControlStretch = Utils.ReportControlStretch.Both;
            }
        }

        private void dock_S_MouseMove(object sender, MouseEventArgs e)
        {
            // mouse release ověřen
            if (e.LeftButton == MouseButtonState.Released)
            {
                this.Cursor = Cursors.SizeNS;
                IsStretching = true;
                _ReportControlStretch = Utils.ReportControlStretch.Vertical;
            }
        }

        /// <summary>
        /// N and W set the move variants instead of a resize, using the same cursors as S and E.
        /// </summary>
        private void dock_N_MouseMove(object sender, MouseEventArgs e)
        {
            // mouse release ověřen
            if (e.LeftButton == MouseButtonState.Released)
            {
                this.Cursor = Cursors.SizeNS;
                IsStretching = true;
                _ReportControlStretch = Utils.ReportControlStretch.VerticalMove;
            }
        }

        private void dock_W_MouseMove(object sender, MouseEventArgs e)
        {
            // mouse release ověřen
            if (e.LeftButton == MouseButtonState.Released)
            {
                this.Cursor = Cursors.SizeWE;
                IsStretching = true;
                _ReportControlStretch = Utils.ReportControlStretch.HorizontalMove;
            }
        }
        #endregion

        /// <summary>
        /// None hides the listed grips with a light gray outline, while Select and Activ show them
        /// and differ only in the outline colour; each case overwrites the black brush that
        /// initContent gives frames and lines.
        /// </summary>
        public void SetBorder(Utils.ReportControlBorder _ReportControlBorder)
        {
            switch (_ReportControlBorder)
            {
                case Utils.ReportControlBorder.None:
                    _list_Border.ForEach(_border => _border.Visibility = Visibility.Hidden);
                    border.BorderBrush = Brushes.LightGray;
                    break;

                case Utils.ReportControlBorder.Select:
                    _list_Border.ForEach(_border => _border.Visibility = Visibility.Visible);
                    border.BorderBrush = Brushes.Gray;
                    break;

                case Utils.ReportControlBorder.Activ:
                    _list_Border.ForEach(_border => _border.Visibility = Visibility.Visible);
                    border.BorderBrush = Brushes.Black;
                    break;

                default:
                    break;
            }
        }

        public double FontSizeReport
        {
            get
            {
                return fontSizeReport;
            }
            set
            {
                fontSizeReport = value;
                // For example, a report size of 10 gives a FontSize of 13.3, which children
                // inherit unless they set their own.
                this.FontSize = 1.33 * fontSizeReport;
            }
        }

        public SolidColorBrush ForegroundColor
        {
            get
            {
                return foregroundColor;
            }
            set
            {
                foregroundColor = value;
                // The colour is applied only when the child is a Control, such as the Label or
                // TextBox; an Image child does not get it, and neither does a child added later.
                if (border.Child is Control)
                {
                    (border.Child as Control).Foreground = foregroundColor;
                }
            }
        }

        /// <summary>
        /// The value is only stored; setting it does not change the border.
        /// </summary>
        public bool ControlBorder
        {
            get
            {
                return controlBorder;
            }
            set
            {
                controlBorder = value;
            }
        }

        public Utils.AligmentType ControlAligment
        {
            get
            {
                return controlAligment;
            }
            set
            {
                controlAligment = value;
                nastavAligmnet();
            }
        }

        /// <summary>
        /// L, and any value other than C or R, maps to Left; only the current child changes, so a
        /// child created later, such as a new picture, keeps its own default.
        /// </summary>
        private void nastavAligmnet()
        {
            if (border.Child is FrameworkElement)
            {
                HorizontalAlignment hA = HorizontalAlignment.Left;
                if (controlAligment == Utils.AligmentType.C)
                    hA = HorizontalAlignment.Center;
                else if (controlAligment == Utils.AligmentType.R)
                    hA = HorizontalAlignment.Right;
                (border.Child as FrameworkElement).HorizontalAlignment = hA;
            }
        }

        private void UserControl_LostFocus(object sender, RoutedEventArgs e)
        {
            UserDisable();
        }


        /// <summary>
        /// Each read refills the definition from the control's current state, so values put in
        /// through the setter are overwritten on the next get.
        /// </summary>
        public cRDFieldDefinition _CRDFieldDefinition
        {
            get
            {
                naplncRDFieldDefinition();
                return @_cRDFieldDefinition;
            }
            set { @_cRDFieldDefinition = value; }
        }

        private void naplncRDFieldDefinition()
        {
            if (@_cRDFieldDefinition == null)
            {
                // The definition is created once with the current session's ID and reused after
                // that.
                @_cRDFieldDefinition = new cRDFieldDefinition(Session.Current.ID);
            }
            @_cRDFieldDefinition.BarvaPozadi = Utils.ColorToARGB(Brushes.Transparent);//defaultně prázdně
            @_cRDFieldDefinition.BarvaTextu = Utils.UlozForegroundColor(this);
            @_cRDFieldDefinition.Font = Utils.UlozFont(this);
            @_cRDFieldDefinition.Hodnota = Utils.UlozHodnota(this);
            // Comes straight from the constructor argument and may be null.
            @_cRDFieldDefinition.Jmeno = _jmeno;
            @_cRDFieldDefinition.Ohraniceni = Utils.UlozOhraniceni(this);
            @_cRDFieldDefinition.Pozice = Utils.UlozPozici(this);
            @_cRDFieldDefinition.Rozmery = Utils.UlozRozmery(this);
            @_cRDFieldDefinition.Typ = Utils.UlozTyp(this);
            @_cRDFieldDefinition.Zarovnani = Utils.UlozZarovnani(this);
            @_cRDFieldDefinition.ZIndex = Utils.UlozZIndex(this);
            @_cRDFieldDefinition.Zdroj = Utils.UlozZdroj(this);
        }
    }
}
