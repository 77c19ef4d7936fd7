/*
 * Provides a borderless window, 400 by 250 and centred on screen, whose content is a single
 * CYVETOProgressBar. The window starts fully transparent and fades in over one second when
 * ShowWindow is called.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.XAMLControls.Prizpusobeni
{
    public class ProgressWindow : CYVETOWindow
    {
        private CYVETOProgressBar progressBarControl;
        private DoubleAnimation animation;

        public ProgressWindow()
        {
            progressBarControl = new CYVETOProgressBar();
            WindowStyle = WindowStyle.None;
            this.Width = 400;
            this.Height = 250;
            this.VerticalAlignment = VerticalAlignment.Center;
            this.Opacity = 0;
            // WPF requires WindowStyle.None when AllowsTransparency is true, so these two settings
            // must stay together; transparency lets the zero starting opacity render.
            AllowsTransparency = true;
            this.Content = progressBarControl;
            // ProgressBar refers to the same control that is the window content, so writes through
            // it change what is shown.
            ProgressBar = progressBarControl;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            animation = new DoubleAnimation();
            animation.From = 0;
            animation.To = 1;
            animation.Duration = new Duration(TimeSpan.FromSeconds(1));
        }

        public void ShowWindow()
        {
            // Set before Show so the window appears without taking focus; the opacity animation
            // then runs from 0 to 1.
            ShowActivated = false;
            Show();
            this.BeginAnimation(UIElement.OpacityProperty, animation);
        }

        public void HideWindow()
        {
            Hide();
        }

        public void CloseWindow()
        {
            Close();
        }

        public CYVETOProgressBar ProgressBar { get; set; }
    }
}
