/*
 * Turns mouse input that callers forward into a WPF drag of the data item under the pointer.
 * Callers must pass on mouse down, move and up. A drag starts once the pointer moves past the
 * system drag thresholds. It can carry an optional visual that is added to MainFrame and follows
 * the pointer during drag-over. Subscribers hear when a drag starts, and drop targets call CanDrop
 * and OnEndDrop to consult and notify subscribers. A dispatcher timer and mouse up both end the
 * drag by removing the visual and clearing the dragging flag.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace CYVETO.XAMLControls.Utils
{
public class DragDropHelper
{
  public delegate void GlobalDragDropDelegate(ItemsControl owner, Object draggedObject);
  public delegate bool GlobaCanDropDelegate(object destinationTag, Object draggedObject);
  public delegate FrameworkElement StartDrag<T> (T draggedObject);

  /// <summary>
  /// Set on mouse down and cleared by endDrag; OnMouseMove acts only while it is set.
  /// </summary>
  bool isDragging = false;
  FrameworkElement flyingObject;
  Grid mainFrame;
  Point startPoint;
  GlobalDragDropDelegate draggingDelegate;
  GlobalDragDropDelegate dropDelegate;
  GlobaCanDropDelegate canDropDelegate;

  public Grid MainFrame
  {
    get { return mainFrame; }
    set
    {
      mainFrame = value;
      mainFrame.AllowDrop = true;
      // A handler is attached each time the setter runs.
      mainFrame.PreviewDragOver += (sender, e) =>
                                     {
                                         if (flyingObject != null)
                                         {
                                             flyingObject.Visibility = Visibility.Visible;
                                             Point p = e.GetPosition(mainFrame);
                                             // Top-left alignment makes this margin an absolute
                                             // position; the visual's corner sits 5 px up and left
                                             // of the pointer.
                                             flyingObject.Margin = new Thickness(p.X - 5, p.Y - 5, 0, 0);
                                         }
                                     };
    }
  }

  public void OnMouseDown(MouseButtonEventArgs e)
  {
    // The position is taken against the same null reference as in OnMouseMove, so the two points
    // can be subtracted.
    startPoint = e.GetPosition(null);
    isDragging = true;
  }

  public void OnMouseUp(MouseButtonEventArgs e)
  {
    endDrag();
  }

  public event GlobalDragDropDelegate StartGlobalDrag
  {
    add { draggingDelegate += value; }
    remove { draggingDelegate -= value; }
  }

  public event GlobalDragDropDelegate EndGlobalDrop
  {
    add { dropDelegate += value; }
    remove { dropDelegate -= value; }
  }

  public event GlobaCanDropDelegate GlobaCanDrop
  {
    add { canDropDelegate += value; }
    remove { canDropDelegate -= value; }
  }

  /// <summary>
  /// With no subscribers a drop is allowed; with several, a multicast delegate returns the last
  /// subscriber's result.
  /// </summary>
  public bool CanDrop(Object destinationTag, Object draggedObject)
  {
    bool result = true;
    if (canDropDelegate != null)
      result = canDropDelegate(destinationTag, draggedObject);

    return result;
  }

  public void OnEndDrop(ItemsControl owner, Object draggedObject)
  {
    if (dropDelegate != null)
      dropDelegate(owner, draggedObject);
  }

  public void OnMouseMove<TVisual, TData>(MouseEventArgs e, ItemsControl owner, StartDrag<TData> action = null)
    where TVisual : DependencyObject
  {
    if ((isDragging) && (e.LeftButton == MouseButtonState.Pressed))
    {
      Point position = e.GetPosition(null);
      Vector diff = startPoint - position;
      // For example, with a 4 px threshold, a 5 px horizontal move starts the drag.
      if ((Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance) ||
          (Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance))
      {
        // Finds the nearest TVisual ancestor of the element under the pointer; the owner then maps
        // that container back to its data item.
        TVisual treeViewItem = TreeHelper.TryFindParent<TVisual>(e.OriginalSource as DependencyObject);

        if (treeViewItem != null)
        {
          TData draggedObject = (TData)owner.ItemContainerGenerator.ItemFromContainer(treeViewItem);

          var data = new DataObject(typeof(TData), draggedObject);

          if (draggingDelegate != null)
            draggingDelegate(owner, draggedObject);

          if (action != null)
            flyingObject = action(draggedObject);

          prepareFlyingObject();
          // DoDragDrop runs the whole drag and returns only once it has ended.
          DragDrop.DoDragDrop(treeViewItem, data, DragDropEffects.Move);
        }
        // The timer is created even when no item was found. Its interval is 5000 ticks, half a
        // millisecond, so it checks on almost every dispatcher pass.
        DispatcherTimer t = new DispatcherTimer();
        t.Interval = new TimeSpan(5000);
        t.Tick += timer_Tick;
        t.Start();
      }
    }
  }

  void timer_Tick(object sender, EventArgs e)
  {
    var dt = sender as DispatcherTimer;

    // The timer keeps running until the left button is released; then it ends the drag and stops
    // itself.
    if (Mouse.LeftButton == MouseButtonState.Released)
    {
      endDrag();
      dt.Stop();
    }
  }

  void endDrag()
  {
    if (flyingObject != null)
    {
      mainFrame.Children.Remove(flyingObject);
    }
    flyingObject = null;
    // Clearing the flag means no new drag starts until the next mouse down.
    isDragging = false;
  }

  void prepareFlyingObject()
  {
    if (flyingObject != null)
    {
      flyingObject.VerticalAlignment = VerticalAlignment.Top;
      flyingObject.HorizontalAlignment = HorizontalAlignment.Left;
      // The highest Z index keeps the visual above its siblings. Turning hit testing off lets
      // drag-over and drop reach the elements beneath it.
      flyingObject.SetValue(Panel.ZIndexProperty, int.MaxValue);
      flyingObject.IsHitTestVisible = false;
      // MainFrame must be set before a drag that carries a visual.
      mainFrame.Children.Add(flyingObject);
    }
  }
}
}
