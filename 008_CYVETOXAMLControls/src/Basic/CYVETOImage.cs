/*
 * Image control that loads its picture either from a string key, through
 * ImageUtils.LoadImageSourceFromDll at DefaultIcoSize, or from a byte buffer wrapped in a
 * BitmapImage. CYVETOStretch adds IfBiggerOnly modes to WPF's Stretch. While one is active, size
 * and layout handlers keep checking whether the image exceeds its space, applying the matching WPF
 * stretch when it does and Stretch.None when it fits. A flag tracks whether those handlers are
 * attached, so the setter and Dispose add and remove them once. Dispose also clears the image.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Media;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Utils;

namespace CYVETO.XAMLControls.Basic
{
    [MDANameAttribute("CYVETOBasic:CYVETOImage")]
    public class CYVETOImage:System.Windows.Controls.Image, IDisposable
    {
        #region Fields

        /// <summary>
        /// Key last given to CYVETOImageSource; it is compared first, so assigning the same key
        /// again does nothing.
        /// </summary>
        private string cyvetoImageSource;
        /// <summary>
        /// Passed to the loader, so it must be set before CYVETOImageSource; changing it later does
        /// not reload the image.
        /// </summary>
        private int defaultIcoSize = 32;
        private int tabIndex;
        /// <summary>
        /// True while the size and layout handlers are attached, so they are added and removed
        /// exactly once.
        /// </summary>
        private bool cyvetoStretch_pridanoDoEventu = false;
        #endregion

        #region Constructors

        public CYVETOImage()
        {
        }

        /// <summary>
        /// Lets XAML and bindings set the key; the callback copies it into the CLR property, which
        /// never writes this dependency property back.
        /// </summary>
        public static DependencyProperty CYVETOImageSourceProperty =
                DependencyProperty.Register("CYVETOImageSource", typeof(string), typeof(CYVETOImage), new PropertyMetadata(new PropertyChangedCallback(OnSourcePropertyChange)));

        public static void OnSourcePropertyChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CYVETOImage img = (CYVETOImage)d;
            // A null new value is not forwarded, so clearing the dependency property leaves the
            // current image in place.
            if (e.NewValue != null)
                img.CYVETOImageSource = e.NewValue.ToString();
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// pokud bude velikost ikony chybět, použije se nastavená velikost
        /// </summary>
        public int DefaultIcoSize
        {
            get
            {
                return defaultIcoSize;
            }
            set
            {
                defaultIcoSize = value;
            }
        }

        public string CYVETOImageSource
        {
            get
            {
                return this.cyvetoImageSource;
            }
            set
            {
                if (this.cyvetoImageSource != value)
                {
                    this.cyvetoImageSource = value;
                    
                    // Null, empty or whitespace keys clear Source; any other key is loaded and
                    // then checked against the available space.
                    if(!string.IsNullOrWhiteSpace(value))
                    {
                        this.Source = ImageUtils.LoadImageSourceFromDll(value, DefaultIcoSize);
                        resizeIfBigger();
                    }

                    else this.Source= null;
                }
            }
        }

        /// <summary>
        /// Each IfBiggerOnly member must name a WPF Stretch value once the suffix is removed,
        /// because setWPFStretch parses the name.
        /// </summary>
        public enum CYVETOStretchEnum
        {
            None,
            Fill,
            Uniform,
            UniformToFill,
            FillIfBiggerOnly,
            UniformIfBiggerOnly,
            UniformToFillIfBiggerOnly
        }

        CYVETOStretchEnum _CYVETOStretch = CYVETOStretchEnum.Uniform;
        [DefaultValue(CYVETOStretchEnum.Uniform)]
        public CYVETOStretchEnum CYVETOStretch
        {
            get
            {
                return _CYVETOStretch;
            }
            set
            {

                // Runs even when the value is unchanged, so the WPF Stretch is reapplied from the
                // chosen mode on every assignment.
                setWPFStretch(value);

                if (_CYVETOStretch != value)
                {
                    _CYVETOStretch = value;

                    if (value == CYVETOStretchEnum.FillIfBiggerOnly || value == CYVETOStretchEnum.UniformIfBiggerOnly || value == CYVETOStretchEnum.UniformToFillIfBiggerOnly)
                    {
                        if (!cyvetoStretch_pridanoDoEventu)
                        {
                            cyvetoStretch_pridanoDoEventu = true;
                            // LayoutUpdated also goes to self_Initialized, so the size check
                            // repeats after every layout pass while an IfBiggerOnly mode is
                            // active.
                            this.SizeChanged += new SizeChangedEventHandler(self_SizeChanged);
                            this.Initialized += new EventHandler(self_Initialized);
                            this.LayoutUpdated += new EventHandler(self_Initialized);
                        }
                        resizeIfBigger();
                    }
                    else
                    {
                        if (cyvetoStretch_pridanoDoEventu)
                        {
                            cyvetoStretch_pridanoDoEventu = false;
                            this.SizeChanged -= new SizeChangedEventHandler(self_SizeChanged);
                            this.Initialized -= new EventHandler(self_Initialized);
                            this.LayoutUpdated -= new EventHandler(self_Initialized);
                        }
                    }
                }
            }
        }

        void self_Initialized(object sender, EventArgs e)
        {
            // Exceptions raised during these layout callbacks are reported through UserErrors and
            // do not escape into WPF's layout.
            try
            {
                resizeIfBigger();
            }
            catch (Exception ex) { CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex); }
        }

        void self_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                resizeIfBigger();
            }
            catch (Exception ex) { CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex); }
        }

        private void setWPFStretch(CYVETOStretchEnum value)
        {
            // Strips the IfBiggerOnly suffix and parses the rest, so UniformToFillIfBiggerOnly
            // becomes Stretch.UniformToFill; the other members map to themselves.
            Stretch = (Stretch)Enum.Parse(typeof(Stretch), value.ToString().Replace("IfBiggerOnly", ""));
        }

        private void resizeIfBigger()
        {
            if (CYVETOStretch == CYVETOStretchEnum.FillIfBiggerOnly || CYVETOStretch == CYVETOStretchEnum.UniformIfBiggerOnly || CYVETOStretch == CYVETOStretchEnum.UniformToFillIfBiggerOnly)
                ZmensiObrazekNaVelikostKontejneru();
        }

        public void ZmensiObrazekNaVelikostKontejneru()
        {
            if (Source != null)
            {
                // Before layout ActualHeight and ActualWidth are 0, so the explicit Height and
                // Width are used; if these are NaN too, nothing changes below.
                double height = Double.IsNaN(ActualHeight) || ActualHeight == 0d ? Height : ActualHeight;
                double width = Double.IsNaN(ActualWidth) || ActualWidth == 0d ? Width : ActualWidth;
                // With Stretch.None the actual size is the image's natural size, so the layout
                // slot minus margins gives the real space available.
                if (Stretch == Stretch.None)
                {
                    Rect slot = System.Windows.Controls.Primitives.LayoutInformation.GetLayoutSlot(this);
                    if (slot.Width > 0 && slot.Height > 0)
                    {
                        height = Math.Min(height, slot.Height - Margin.Top - Margin.Bottom);
                        width = Math.Min(width, slot.Width - Margin.Left - Margin.Right);
                    }
                }

                if (!Double.IsNaN(height) && height > 0 && !Double.IsNaN(width) && width > 0)
                {
                    // With UniformIfBiggerOnly, a 64 by 64 source in a space 48 high and 100 wide
                    // is too tall, so Stretch.Uniform shrinks it. A 16 by 16 source in 48 by 48
                    // gets Stretch.None and stays 16 by 16.
                    if (Source.Height > height || Source.Width > width) //jsou větší než kontejner
                        setWPFStretch(CYVETOStretch);
                    else
                        Stretch = Stretch.None; //jsou menší než vnější kontejner					
                }
            }
        }

        /// <summary>
        /// Returns the bytes of the MemoryStream behind a BitmapImage source, or null when there is
        /// no source; any other kind of source or stream throws.
        /// </summary>
        public byte[] CYVETOImageBuffer
        {
            get
            {
                byte[] b = null;

                if (Source != null)
                {
                    if (Source is System.Windows.Media.Imaging.BitmapImage)
                    {

                        if (((System.Windows.Media.Imaging.BitmapImage)Source).StreamSource != null)
                        {
                            if (((System.Windows.Media.Imaging.BitmapImage)Source).StreamSource is MemoryStream)
                                b = ((MemoryStream)((System.Windows.Media.Imaging.BitmapImage)Source).StreamSource).ToArray();
                            else
                                throw new System.Exception("StreamSource of BitmapImage is " + ((System.Windows.Media.Imaging.BitmapImage)Source).StreamSource.GetType().ToString() + ", only MemoryStream is supported.");
                        }
                        else
                            throw new System.Exception("StreamSource of BitmapImage can not be null.");
                    }
                    else
                        throw new System.Exception("Source is " + Source.GetType().ToString() + ", only BitmapImage is supported.");
                }

                return b;
            }
            set
            {
                System.Windows.Media.Imaging.BitmapImage result = null;

                if (value != null)
                {
                    result = new System.Windows.Media.Imaging.BitmapImage();
                    result.BeginInit();
                    // OnLoad decodes the whole image during EndInit, so the image does not depend
                    // on reading the stream later, and the getter can still find the stream as
                    // StreamSource.
                    result.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                    result.StreamSource = new MemoryStream(value);

                    result.EndInit();
                }

                this.Source = result;

                resizeIfBigger();
            }
        }

        public new bool Visible
        {
            get
            {
                return (this.Visibility == System.Windows.Visibility.Visible);
            }
            set
            {
                if (value)
                    this.Visibility = System.Windows.Visibility.Visible;
                else
                    this.Visibility = System.Windows.Visibility.Hidden;

            }
        }

        new public int TabIndex
        {
            get
            {
                return tabIndex;
            }
            set
            {
                tabIndex = value;
            }
        }
        #endregion

        #region Public Methods

        public void Dispose()
        {
            // kvůli odpojení pro garbage collector v editaci blizkych sb - zabraňuje zobrazení 2 výkřičníků v editaci blízkých sb, když se nejdříve upraví místo ID
            if (cyvetoStretch_pridanoDoEventu)
            {
                cyvetoStretch_pridanoDoEventu = false;
                this.SizeChanged -= new SizeChangedEventHandler(self_SizeChanged);
                this.Initialized -= new EventHandler(self_Initialized);
                this.LayoutUpdated -= new EventHandler(self_Initialized);
            }
            // Clearing the buffer first sets Source to null. Clearing the key next empties
            // cyvetoImageSource, so a later assignment of the same key loads the image again.
            CYVETOImageBuffer = null;
            CYVETOImageSource = null;
        }
        #endregion
    }
}
