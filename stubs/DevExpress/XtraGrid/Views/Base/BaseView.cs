// Stand-in for DevExpress.XtraGrid.Views.Base.BaseView (DevExpress WinForms): the view a GridControl shows as its MainView.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event KeyEventHandler KeyDown;

        [DefaultValue("")]
        public string Name { get; set; }

        [Browsable(false)]
        public GridControl GridControl { get { return gridControl; } }

        internal virtual void Attach(GridControl grid)
        {
            gridControl = grid;
        }

        internal virtual void Detach()
        {
            gridControl = null;
        }

        internal abstract void OnDataSourceChanged();

        /// <summary>
        /// Rebuilds what the grid shows from the view's columns and options.
        /// </summary>
        public abstract void LayoutChanged();

        /// <summary>
        /// Creates one column for each field of the data source.
        /// </summary>
        public abstract void PopulateColumns();

        internal void RaiseMouseDown(DXMouseEventArgs e)
        {
            if (MouseDown != null)
                MouseDown(this, e);
        }

        internal void RaiseMouseUp(DXMouseEventArgs e)
        {
            if (MouseUp != null)
                MouseUp(this, e);
        }

        internal void RaiseKeyDown(KeyEventArgs e)
        {
            if (KeyDown != null)
                KeyDown(this, e);
        }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && gridControl != null && gridControl.MainView == this)
                gridControl.MainView = null;
            base.Dispose(disposing);
        }
    }
}
