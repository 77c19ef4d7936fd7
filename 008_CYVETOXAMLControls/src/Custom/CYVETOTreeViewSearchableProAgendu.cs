/*
 * Extends the agenda tree with a search bar above it. Each text change resets to the first match
 * and selects it, and the < and > buttons step to earlier or later matches in depth-first order.
 * Matching is a case-insensitive substring test on node text. After the top-level nodes are
 * collapsed, every ancestor of the match is expanded. If a typed pattern has no match, its last
 * character is removed again, and a guard flag keeps that edit from re-entering the search.
 */
using System;
using System.Linq;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Basic;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;

namespace CYVETO.XAMLControls.Custom
{
    [MDAName("CYVETOCustom:CYVETOTreeViewSearchableProAgendu")]
    public class CYVETOTreeViewSearchableProAgendu : CYVETOTreeViewProAgendu
    {
        private CYVETOTextBox textBoxPattern;
        private CYVETOButton prevButton, nextButton, clearButton;

	
        public CYVETOTreeViewSearchableProAgendu()
            : base()
        {
            // Row 0 sizes to the search bar and row 1 takes the remaining space for the tree. The
            // search bar grid added below has no row set, so it lands in row 0.
            RowDefinition searchBarRow = new RowDefinition();
            searchBarRow.Height = GridLength.Auto;
            zakladniGrid.RowDefinitions.Add(searchBarRow);
            zakladniGrid.RowDefinitions.Add(new RowDefinition());

            innerTree.SetValue(Grid.RowProperty, 1);
            textBoxPattern = new CYVETOTextBox();
            textBoxPattern.Width = double.NaN;
            textBoxPattern.CYVETOTextChanged += new CYVETO.CYVETOFramework.CYVETOTextChangedEventHandler(textBoxPattern_CYVETOTextChanged);

            zakladniGrid.Children.Add(createSearchBar());
            // Forces single selection, since each search selects exactly one node.
            IsMultiSelect = false;
        }

		private Grid createSearchBar()
        {
            Grid searchBarGrid = new Grid();
            // Column 0 holds the magnifier, column 1 stretches for the pattern box, and columns 2
            // to 4 hold the three buttons.
            searchBarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            searchBarGrid.ColumnDefinitions.Add(new ColumnDefinition());
            searchBarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            searchBarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            searchBarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            MagnifierImage magnifier = new MagnifierImage();
            searchBarGrid.Children.Add(magnifier);
            
            textBoxPattern = new CYVETOTextBox();
            textBoxPattern.Width = double.NaN;
            textBoxPattern.SetValue(Grid.ColumnProperty, 1);
            textBoxPattern.CYVETOTextChanged += new CYVETO.CYVETOFramework.CYVETOTextChangedEventHandler(textBoxPattern_CYVETOTextChanged);
            searchBarGrid.Children.Add(textBoxPattern);

            prevButton = createSquareButton("<", "Hledat předchozí", 2);
			// The buttons cannot take focus, so clicking them leaves keyboard focus where it was,
			// such as in the pattern box.
			prevButton.Focusable = false;
            prevButton.Click += new EventHandler(prevButton_Click);
            searchBarGrid.Children.Add(prevButton);
			
            nextButton = createSquareButton(">", "Hledat následující", 3);
			nextButton.Focusable = false;
            nextButton.Click += new EventHandler(nextButton_Click);
            searchBarGrid.Children.Add(nextButton);
			
            clearButton = createSquareButton("X", "Ukaž vše", 4);
			clearButton.Focusable = false;
            clearButton.Click += new EventHandler(clearButton_Click);
            searchBarGrid.Children.Add(clearButton);

            return searchBarGrid;
        }

        private void prevButton_Click(object sender, EventArgs e)
        {
            // Clamped at 0, which is the first match.
            findIndex--;
            if (findIndex < 0)
                findIndex = 0;
            updateTreeSelection();
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            // There is no upper bound here. If no match exists at the new index,
            // updateTreeSelection steps findIndex back: with 3 matches, pressing > on the third
            // leaves findIndex at 2 and the selection unchanged.
            findIndex++;
            updateTreeSelection();
        }
        private void clearButton_Click(object sender, EventArgs e)
        {
            // Changing the text raises CYVETOTextChanged, which resets findIndex and searches
            // again with an empty pattern.
            textBoxPattern.Text = "";
        }

		private CYVETOButton createSquareButton(string text, string toolTip, int column)
        {
            CYVETOButton button = new CYVETOButton();
            button.Text = text;
            button.ToolTip = toolTip;
            button.SetValue(Grid.ColumnProperty, column);
            // Width follows the Height value the button has when the binding is created.
            button.SetBinding(CYVETOButton.WidthProperty, new Binding { Source = button.Height });
            return button;
        }

        /// <summary>
        /// findIndex is the zero-based number of the match to show; currentIndex counts matches
        /// during one search and is reset by findFirstNode.
        /// </summary>
        private int currentIndex = 0, findIndex = 0;

        private void textBoxPattern_CYVETOTextChanged(object sender, CYVETO.CYVETOFramework.CYVETOTextChangedEventArgs e)
        {
            findIndex = 0;
            updateTreeSelection();
        }

        /// <summary>
        /// Guards updateTreeSelection against re-entry when it edits textBoxPattern.Text itself.
        /// </summary>
        bool textBoxPattern_CYVETOTextChangedEnabled = true;
        private void updateTreeSelection()
        {
            if (textBoxPattern_CYVETOTextChangedEnabled)
            {
                try
                {
                    textBoxPattern_CYVETOTextChangedEnabled = false;
                    
                    updateButtonsAvailability();

                    // An empty pattern matches every node, so clearing the text selects the first
                    // root and disables the buttons.
                    CYVETOTreeNode found = findFirstNode(innerTree.Items, textBoxPattern.Text);
				    if (found != null)
				    {
				        CYVETOTreeNode node = found;
                        // Only the top-level nodes are collapsed; the loop below then expands
                        // every ancestor of the match up to its root.
                        colapseAllNodes();
					    while (node != null)
					    {
					        node.IsExpanded = true;
					        node = node.Parent as CYVETOTreeNode;
					    }

					    if (!found.IsSelected)
					        found.CYVETOSelect();
					    found.BringIntoView();
                    }
                    else
                    {
                        if (textBoxPattern.Text.Length > 0)
                        {
                            // The user stepped past the last match, so the index goes back and the
                            // tree keeps its previous selection.
                            if (findIndex > 0)
                                findIndex--;
                            else
                            {
                                // Not even the first occurrence matched, so the last typed
                                // character is removed: "abx" with no node containing it becomes
                                // "ab". The guard flag stops this edit from starting another
                                // search, so whatever selection "ab" found stays in place.
                                textBoxPattern.Text = textBoxPattern.Text.Substring(0, textBoxPattern.Text.Length - 1);
                                textBoxPattern.CaretIndex = textBoxPattern.Text.Length;
                            }
                        }
					}
				}
                finally
                {
                    textBoxPattern_CYVETOTextChangedEnabled = true;
                }
			}
        }

        private void updateButtonsAvailability()
        {
            clearButton.Enabled = !string.IsNullOrEmpty(textBoxPattern.Text);
            prevButton.Enabled = clearButton.Enabled;
            nextButton.Enabled = clearButton.Enabled;
        }

        private void colapseAllNodes()
        {
            foreach (CYVETOTreeNode node in innerTree.Items)
                node.IsExpanded = false;
        }

        /// <summary>
        /// Pre-order check: the node itself is counted before its children. For example, pattern
        /// "ab" with findIndex 1 skips the first matching node (currentIndex 1) and returns the
        /// second one (currentIndex 2).
        /// </summary>
        private CYVETOTreeNode findNode(CYVETOTreeNode node, string pattern)
        {
			CYVETOTreeNode found = null;
            if (node.Text.ToLower().Contains(pattern.ToLower()))
            {
                currentIndex++;
                if (currentIndex > findIndex) 
                    found = node;
                else 
                    found = findNodeInCollection(node.Items, pattern);
            } else
                found = findNodeInCollection(node.Items, pattern);
			return found;
        }

        private CYVETOTreeNode findNodeInCollection(ItemCollection collection, string pattern)
        {
			CYVETOTreeNode found = null;
			// Every item is cast to CYVETOTreeNode, and the first hit in tree order ends the loop.
			foreach (CYVETOTreeNode node in collection)
			{
			    found = findNode(node, pattern);
			    if (found != null)
			    {
					break;
				}
			}
			return found;
        }

        private CYVETOTreeNode findFirstNode(ItemCollection collection, string pattern)
        {
		    currentIndex = 0;
			CYVETOTreeNode found = null;
			found = findNodeInCollection(collection, pattern);
			return found;
		}

    }
}
