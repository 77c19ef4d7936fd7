/*
 * Scroll viewer that reacts to each of its own scroll changes. It hides every descendant
 * AbsWindowsFormsHost that is not fully inside the visible height and shows the rest. Windows
 * Forms content draws in its own window above WPF, so otherwise it would show past the viewer's
 * edges.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using CYVETO.XAMLControls.Utils;
using System.Windows;

using System.Windows.Interop;
using System.Windows.Forms.Integration;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.XAMLControls.Basic
{
    public class CYVETOScrollViewer : ScrollViewer
    {
        public CYVETOScrollViewer()
        {
             
            ScrollChanged += new ScrollChangedEventHandler(cyvetoScrollChanged);
        }

        void cyvetoScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Scroll events that bubble up from nested scroll viewers are ignored.
            if (e.OriginalSource == this)
            {

                foreach (AbsWindowsFormsHost wfHost in TreeHelper.FindChildren<AbsWindowsFormsHost>(this))
                {
                    if (wfHost.Child is IFormBasedOnUserControl)
                        continue; //fromBaqody reportviewer, v nem parenthwd nefunguji a zalozka pak blika

                    try
                    {
                        GeneralTransform gt = wfHost.TransformToAncestor(this);
                        Point p = gt.Transform(new Point(0, 0));

                        double controlB = p.Y + wfHost.ActualHeight;

                        // Only the vertical extent is checked. With a viewport 400 high, a host
                        // whose top is at 350 and that is 100 high ends at 450 and is hidden.
                        if (p.Y < 0 ||
                            e.ViewportHeight < controlB
                            )
                        {
                            // Hidden rather than Collapsed keeps the host's layout size, so
                            // positions stay stable between scroll passes.
                            wfHost.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            wfHost.Visibility = Visibility.Visible;
                        }
                    }
                    catch (InvalidOperationException)
                    { //this happen only when the control is not visible, because is not attached to any window.
                    }
                }
            }
        }
    }
}
