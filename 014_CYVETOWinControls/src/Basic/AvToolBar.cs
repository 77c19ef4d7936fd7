/*
 * ToolStrip whose buttons show small or large icons and optionally a caption. Both options can be
 * toggled from its own context menu and are persisted per UID in the client user configuration.
 * MaleIkony swaps the active image list and scaling size. PopiskyVzdy reapplies nastavTlacitko to
 * every item, and OnItemAdded applies it to each new item, so captions follow the current mode
 * whether buttons are added before or after the option changes. Without a UID nothing is read or
 * saved. OdstranSiObjekty releases items, image lists and the menu once, then disposes the
 * toolbar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Toolbar agendy: tlacitka s malymi nebo velkymi ikonami a volitelnymi popisky; volbu si uzivatel
    /// prepina v kontextovem menu a uklada se do uzivatelske konfigurace podle UID.
    /// </summary>
    public class AvToolBar : ToolStrip, IUID, IOdstranSiObjekty
    {
        /// <summary>
        /// Velikost malych ikon v pixelech.
        /// </summary>
        public static int SmallSize = 16;
        private const int velkaVelikost = 32;

        private string uid;
        private bool popiskyVzdy = false;
        private bool maleIkony = false;
        private bool odstranSiObjektyVolano = false;
        /// <summary>
        /// Both lists are created with the toolbar and owned by it; they are disposed only in
        /// OdstranSiObjekty.
        /// </summary>
        private ImageList smallImageList = new ImageList();
        private ImageList largeImageList = new ImageList();
        private ToolStripMenuItem mnuMaleIkony;
        private ToolStripMenuItem mnuPopisky;

        public AvToolBar()
        {
            // 32-bit depth keeps the icons' alpha channel.
            smallImageList.ColorDepth = ColorDepth.Depth32Bit;
            smallImageList.ImageSize = new Size(SmallSize, SmallSize);
            largeImageList.ColorDepth = ColorDepth.Depth32Bit;
            largeImageList.ImageSize = new Size(velkaVelikost, velkaVelikost);

            // Each menu item only flips its property, so the property setter keeps the check mark
            // and the layout in step.
            mnuMaleIkony = new ToolStripMenuItem("Malé ikony", null, delegate { MaleIkony = !MaleIkony; });
            mnuPopisky = new ToolStripMenuItem("Popisky vždy", null, delegate { PopiskyVzdy = !PopiskyVzdy; });
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Items.AddRange(new ToolStripItem[] { mnuMaleIkony, mnuPopisky });
        }

        [DefaultValue(null)]
        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImageList SmallImageList
        {
            get { return smallImageList; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImageList LargeImageList
        {
            get { return largeImageList; }
        }

        /// <summary>
        /// true = u tlacitek je vzdy i popisek (SkrytyText), jinak jen ikona s tooltipem.
        /// </summary>
        [DefaultValue(false)]
        public bool PopiskyVzdy
        {
            get { return popiskyVzdy; }
            set
            {
                popiskyVzdy = value;
                // The check mark follows the value whether the change came from the menu, from
                // code or from ReadOptionFromXML.
                mnuPopisky.Checked = value;
                foreach (ToolStripItem item in Items)
                    nastavTlacitko(item);
            }
        }

        /// <summary>
        /// Prepina mezi malymi (SmallImageList) a velkymi (LargeImageList) ikonami.
        /// </summary>
        [DefaultValue(false)]
        public bool MaleIkony
        {
            get { return maleIkony; }
            set
            {
                maleIkony = value;
                mnuMaleIkony.Checked = value;
                // Buttons keep their ImageIndex when the list is swapped, so both lists must hold
                // matching images at the same indexes.
                ImageList = maleIkony ? smallImageList : largeImageList;
                // Only the image source and scaling change here; button captions are left as they
                // are.
                ImageScalingSize = maleIkony ? new Size(SmallSize, SmallSize) : new Size(velkaVelikost, velkaVelikost);
            }
        }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            // Each new item takes on the current caption mode immediately.
            nastavTlacitko(e.Item);
        }

        private void nastavTlacitko(ToolStripItem item)
        {
            AvToolBarButton tl = item as AvToolBarButton;
            // Items other than AvToolBarButton are left untouched.
            if (tl == null)
                return;
            // The caption goes under the icon only when SkrytyText has content; a button without
            // it falls to the else branch even in caption mode.
            if (popiskyVzdy && !String.IsNullOrEmpty(tl.SkrytyText))
            {
                tl.Text = tl.SkrytyText;
                tl.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                tl.TextImageRelation = TextImageRelation.ImageAboveText;
            }
            else
            {
                // A button with no image (ImageIndex < 0) shows SkrytyText as plain text so it
                // stays visible; one with an image shows only the icon and has empty Text.
                tl.Text = tl.ImageIndex < 0 ? tl.SkrytyText : "";
                tl.DisplayStyle = tl.ImageIndex < 0 ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image;
            }
        }

        private string cesta
        {
            // Key prefix for the stored options, e.g. UID X gives AvToolBar\X\MaleIkony.
            get { return @"AvToolBar\" + uid; }
        }

        public void SaveOptionToXML()
        {
            if (uid == null)
                return;
            CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.SetProperty(cesta + @"\MaleIkony", maleIkony.ToString());
            CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.SetProperty(cesta + @"\PopiskyVzdy", popiskyVzdy.ToString());
        }

        public void ReadOptionFromXML()
        {
            if (uid == null)
            {
                // Reassigning the current value still runs the setter, which selects the image
                // list and scaling; without this line the toolbar would get no image list from
                // this class.
                MaleIkony = maleIkony;
                return;
            }
            // Values are stored as Boolean.ToString text, and only exactly "True" reads as true;
            // the current value is passed as the fallback.
            MaleIkony = CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(cesta + @"\MaleIkony", maleIkony.ToString()) == true.ToString();
            PopiskyVzdy = CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(cesta + @"\PopiskyVzdy", popiskyVzdy.ToString()) == true.ToString();
        }

        public bool OdstranSiObjektyVolano
        {
            get { return odstranSiObjektyVolano; }
        }

        /// <summary>
        /// Uvolni tlacitka, seznamy obrazku a kontextove menu.
        /// </summary>
        public void OdstranSiObjekty()
        {
            // The guard makes a second call do nothing.
            if (odstranSiObjektyVolano)
                return;
            odstranSiObjektyVolano = true;
            // Disposing an item removes it from Items, so index 0 is taken until the collection is
            // empty.
            while (Items.Count > 0)
                Items[0].Dispose();
            // The toolbar is detached from its image list before both lists are disposed.
            ImageList = null;
            smallImageList.Dispose();
            largeImageList.Dispose();
            if (ContextMenuStrip != null)
            {
                ContextMenuStrip.Dispose();
                ContextMenuStrip = null;
            }
            // The toolbar itself is disposed last, after everything it owns.
            Dispose();
        }
    }
}
