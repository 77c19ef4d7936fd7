using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Splash screen window showing an image and a text. 
    /// The layout is defined in the XAML file.
    /// </summary>
    public partial class SplashScreen : Window
    {
        private DoubleAnimation animation;

        public SplashScreen(CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum applicationIdentifier = 
            CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.SSWE) //constructor
        {

            InitializeComponent(); //initialize XAML elements
            animation = new DoubleAnimation(); //initialize animation
            animation.From = 0.50;
            animation.To = 1;
            animation.Duration = new Duration(TimeSpan.FromSeconds(1));
            // Must run after InitializeComponent, because it resizes the window element named
            // MyWindow in XAML.
            upravVzhledDleAplikace(applicationIdentifier);
        }

        public SplashScreen(String text, CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum applicationIdentifier =
            CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.SSWE) : this(applicationIdentifier)
        {
            NastavText(text);
        }

        /// <summary>
        /// Function to set new text 
        /// </summary>
        /// <param name="text">Text to set</param>
        public void NastavText(string text) 
        {
            SplashText.Text = text; 
            // While the UI thread is busy loading, a new text would not appear until the thread is
            // free. Refresh forces it onto the screen now.
            Refresh(SplashText); 
        } 

		/// <summary>
        /// Funkce pro nastaveni noveho obrazku
        /// </summary>
        /// <param name="_imageSource">Obrazek</param>
        public void NastavImage(String _imageSource)
        {
            // A null or empty source keeps the current image.
            if (!String.IsNullOrEmpty(_imageSource))
                this.MainImage.CYVETOImageSource = _imageSource;
        }

        /// <summary>
        /// Funkce pro zobrazeni okenka.
        /// </summary> 
        public void Zobraz()
        {
            // The splash is shown without activation so it does not take focus from the window the
            // user is working in.
            ShowActivated = false;
            Show();
        }

        delegate void NoArgDelegate();

        /// <summary>
        /// Refreshes the given element on the splash screen
        /// </summary>
        /// <param name="obj">Element to refresh</param>
        public static void Refresh(DependencyObject obj) 
        { 
            // Invoking an empty delegate synchronously at Loaded priority makes the dispatcher
            // first finish all pending work of higher priority, including layout and render.
            // Called from another thread, it blocks until the element's thread runs it.
            obj.Dispatcher.Invoke(DispatcherPriority.Loaded, new NoArgDelegate(delegate { }));
        } 

        /// <summary>
        /// Adjusts the appearance according to the application
        /// </summary>
        private void upravVzhledDleAplikace(CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum applicationIdentifier)
        {
            // Only SSWDD changes the size. Every other application keeps the size from XAML.
            switch (applicationIdentifier)
            {
                case CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.SSWDD:
                    this.MyWindow.Width = 656;
                    this.MyWindow.Height = 306;
                    break;
            }
        }
    }
}
