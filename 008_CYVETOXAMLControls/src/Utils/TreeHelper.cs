/*
 * Walks WPF element trees upward and downward. GetParentObject takes one step up, preferring the
 * visual parent and falling back to the logical one. TryFindParent repeats that step until an
 * ancestor of the requested type appears. FindChildren enumerates matching visual descendants, and
 * GetLeafFocusableChild searches downward for the deepest enabled, visible element that can take
 * focus. Every method returns null or an empty sequence for a null start, so callers need no
 * guard.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Utils
{
    /// <summary>
    /// Hledani ve vizualnim (a logickem) stromu WPF prvku.
    /// </summary>
    public static class TreeHelper
    {
        /// <summary>
        /// Vrati rodice prvku: vizualniho, a neni-li (napr. obsah dokumentu), logickeho.
        /// </summary>
        public static DependencyObject GetParentObject(DependencyObject child)
        {
            if (child == null)
                return null;
            // Content elements such as document text are not Visual, so they are handled before
            // VisualTreeHelper is reached, because it accepts only Visual or Visual3D.
            if (child is ContentElement)
            {
                DependencyObject parent = ContentOperations.GetParent((ContentElement)child);
                if (parent != null)
                    return parent;
                return ((ContentElement)child is FrameworkContentElement) ? ((FrameworkContentElement)child).Parent : null;
            }
            // Falls back to the logical Parent when there is no visual parent, for example for an
            // element not yet placed in a visual tree.
            DependencyObject vizualni = (child is Visual || child is System.Windows.Media.Media3D.Visual3D) ? VisualTreeHelper.GetParent(child) : null;
            if (vizualni != null)
                return vizualni;
            return (child is FrameworkElement) ? ((FrameworkElement)child).Parent : null;
        }

        /// <summary>
        /// Najde nejblizsiho predka daneho typu, nebo null.
        /// </summary>
        public static T TryFindParent<T>(DependencyObject child) where T : DependencyObject
        {
            DependencyObject parent = GetParentObject(child);
            // The start element itself is never tested; the search begins at its parent and ends
            // at the root, where GetParentObject returns null.
            while (parent != null)
            {
                if (parent is T)
                    return (T)parent;
                parent = GetParentObject(parent);
            }
            return null;
        }

        /// <summary>
        /// Vrati vsechny vizualni potomky daneho typu (do hloubky, v poradi stromu).
        /// </summary>
        public static IEnumerable<T> FindChildren<T>(DependencyObject parent) where T : DependencyObject
        {
            // Non-visual nodes end the walk with an empty sequence instead of an exception from
            // VisualTreeHelper.
            if (parent == null || !(parent is Visual || parent is System.Windows.Media.Media3D.Visual3D))
                yield break;
            int pocet = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < pocet; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is T)
                    yield return (T)child;
                // Pre-order depth-first: a matching child is yielded before its own matches. Each
                // level adds a nested iterator, so cost grows with tree depth.
                foreach (T potomek in FindChildren<T>(child))
                    yield return potomek;
            }
        }

        /// <summary>
        /// Vrati prvni prvek, ktery muze dostat fokus a nema fokusovatelne potomky (list stromu);
        /// hostitel WinForms prvku se bere jako list.
        /// </summary>
        public static IInputElement GetLeafFocusableChild(DependencyObject parent)
        {
            if (parent == null || !(parent is Visual))
                return null;
            int pocet = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < pocet; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                UIElement element = child as UIElement;
                // Disabled or non-visible elements are skipped together with their whole subtree.
                // Non-UIElement visuals are still searched through.
                if (element != null && (!element.IsEnabled || element.Visibility != Visibility.Visible))
                    continue;
                // A focusable WinForms host counts as a leaf and is returned without searching
                // below it.
                if (element != null && element.Focusable && child is AbsWindowsFormsHost)
                    return element;
                // Descendants are tried before the element itself. For a focusable panel holding a
                // disabled button and a text box, the button is skipped and the text box subtree
                // is searched first; the panel is returned only if nothing below it qualifies.
                IInputElement list = GetLeafFocusableChild(child);
                if (list != null)
                    return list;
                if (element != null && element.Focusable)
                    return element;
            }
            return null;
        }
    }
}
