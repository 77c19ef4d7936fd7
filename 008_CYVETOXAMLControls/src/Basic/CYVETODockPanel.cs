/*
 * A DockPanel that keeps a first-item-stretch flag and offers a bool Visible over the WPF
 * Visibility property.
 */
using System.Windows;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
	public class CYVETODockPanel : DockPanel
	{
        private bool zvetsovatPrvniPrvek = false;

        public CYVETODockPanel()
        {

        }


        #region Events
        private void CYVETODockPanel_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Indikuje, zda-li se má control automaticky natahovat kdyz pribude cudlik
        /// </summary>
        public bool ZvetsovatPrvniPrvek
        {
            // A plain stored value; nothing in this class reads it to change layout.
            get { return this.zvetsovatPrvniPrvek; }
            set { this.zvetsovatPrvniPrvek = value; }
        }

        /// <summary>
        /// Indikuje, zda-li je control zobrazen
        /// </summary>
	    public bool Visible 
        {
            get { return this.Visibility == Visibility.Visible;}
            // False maps to Hidden, not Collapsed, so the panel keeps its layout space while
            // unseen.
            set { if (value) this.Visibility = Visibility.Visible; else this.Visibility = Visibility.Hidden; }
	    }
        #endregion
    }
}
