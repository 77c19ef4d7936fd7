using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using JalveVex.Basics;
using JalveVex.Reporting.Data;
using JalveVex.Reporting.DOM.Design;

namespace JalveVex.Reporting.DOM
{
    // The master band: walks its data source and, for every record, renders its bands (Header,
    // GroupHeader, Detail, GroupFooter, Footer, nested DataBands) in SortPriority order. The bands
    // decide by IsFirstLine, IsLastLine and the break flags whether they print on the line.
    [ToolboxBitmap(typeof(DataBand))]
    public class DataBand : BandBase, IRegularBand, IDataBand, IDataSource
    {
        private string dataSource = string.Empty;
        private DataNavigator navigator;
        private int lineNumber = 0;
        private bool newPageRender = false;
        private bool newColumnRender = false;
        private bool repeating = false;

        [Stored(StoredModes.Value), DefaultValue(""), Category("Data"), Editor(typeof(DataSourceEditor), typeof(UITypeEditor))]
        public string DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        [Browsable(false)]
        public object Source
        {
            get { return navigator; }
        }

        [Browsable(false)]
        public object DataItem
        {
            get { return navigator == null ? null : navigator.Current; }
        }

        [Browsable(false)]
        public int LineNumber
        {
            get { return lineNumber; }
        }

        [Browsable(false)]
        public bool IsFirstLine
        {
            get { return lineNumber == 1 && !repeating; }
        }

        [Browsable(false)]
        public bool IsLastLine
        {
            get { return navigator != null && !navigator.HasMoreItems && !repeating; }
        }

        // True while the bands are rendered again at the top of a new page.
        [Browsable(false)]
        public bool NewPageRender
        {
            get { return newPageRender; }
        }

        [Browsable(false)]
        public bool NewColumnRender
        {
            get { return newColumnRender; }
        }

        internal DataNavigator Navigator
        {
            get { return navigator; }
        }

        DataNavigator IDataSource.GetDataNavigator()
        {
            return navigator;
        }

        // The field of the current record ("Amount", or a path "Customer.Name").
        public object this[string field]
        {
            get
            {
                try { return navigator.GetFieldValue(field); }
                catch (Exception ex) { Engine.Handle(new ReportControlException(this, "Can't get field '" + field + "' in '" + DataSource + "'", ex)); return null; }
            }
        }

        // Look-ahead: while propagating, the fields answer for the next record (GroupFooter).
        public void StartPropogate()
        {
            if (navigator != null) navigator.PropogateMode = true;
        }

        public void StopPropogate()
        {
            if (navigator != null) navigator.PropogateMode = false;
        }

        public override bool IsValidChild(ReportControl c)
        {
            return c is RegularBand || c is DataBand;
        }

        public override bool IsValidParent(ReportControl c)
        {
            return c is Page || c is DataBand;
        }

        protected override Color GetSectionCaptionColor()
        {
            return Color.LightGreen;
        }

        public override void Render()
        {
            lineNumber = 0;
            if (DataSource != string.Empty)
                navigator = Engine.DataNavigationManager.StartNavigator(DataSource);
            else
                navigator = DataNavigator.CreateRangeNavigator(1);
            if (navigator == null)
                throw new Exception("Can't find navigator:" + DataSource);
            RaiseGenerate();
            if (!Visible)
                return;
            Engine.BandEnter(this);
            try
            {
                while (navigator.HasMoreItems)
                {
                    navigator.MoveNext();
                    lineNumber++;
                    Engine.LineNumber = lineNumber;
                    foreach (IRegularBand band in GetSortedBands())
                        band.Render();
                    Engine.CheckCancel();
                }
            }
            finally
            {
                Engine.BandLeave(this);
            }
        }

        private IRegularBand[] GetSortedBands()
        {
            ArrayList list = new ArrayList();
            foreach (ReportControl c in Controls)
                if (c is IRegularBand)
                    list.Add(c);
            IRegularBand[] bands = (IRegularBand[])list.ToArray(typeof(IRegularBand));
            // Stable order: by priority, then from the top down, as Page does.
            for (int i = 0; i < bands.Length; i++)
                for (int j = i + 1; j < bands.Length; j++)
                    if (bands[i].SortPriority > bands[j].SortPriority ||
                        bands[i].SortPriority == bands[j].SortPriority &&
                        ((ReportControl)bands[i]).Location.Y > ((ReportControl)bands[j]).Location.Y)
                    {
                        IRegularBand b = bands[i];
                        bands[i] = bands[j];
                        bands[j] = b;
                    }
            return bands;
        }

        // Called by the engine on a page break: the headers that repeat on every page are
        // rendered at the top of the new page before the line goes on.
        public void OnNewPage()
        {
            RepeatHeaders(ref newPageRender);
        }

        public void OnNewColumn()
        {
            RepeatHeaders(ref newColumnRender);
        }

        private void RepeatHeaders(ref bool flag)
        {
            if (repeating || lineNumber == 0)
                return;
            repeating = true;
            flag = true;
            try
            {
                foreach (IRegularBand band in GetSortedBands())
                    if (band is Header || band is GroupHeader)
                        band.Render();
            }
            finally
            {
                flag = false;
                repeating = false;
            }
        }
    }
}
