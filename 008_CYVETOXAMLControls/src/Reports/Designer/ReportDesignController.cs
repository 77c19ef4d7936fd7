/*
 * Owns one ReportDesign and keeps an undo history of snapshots of it. Every property change of the
 * design, and every change in its column and group collections, records a snapshot; Undo and Redo
 * write a stored snapshot back. Load and obnov turn recording off while they write, so their own
 * writes add no snapshots. Both then rehook the collections, because assigning them replaces the
 * watched instances. CreateEditorControl or Load must run before collection edits can be recorded,
 * since they do the first hooking.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.CYVETOFramework.RDReports;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Reports.Controls;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;

namespace CYVETO.XAMLControls.Reports.Designer
{
    /// <summary>
    /// Ridi navrh sestavy v designeru: vytvori editor, nacte do nej navrh, prenese navrh do definice
    /// sestavy (a ulozi ji), vraceni a opakovani zmen (snimky navrhu) a zvetseni.
    /// </summary>
    public class ReportDesignController : IReportDesignController, INotifyPropertyChanged
    {
        /// <summary>
        /// Cap on stored snapshots: adding a 51st one drops the oldest.
        /// </summary>
        private const int maxHistorie = 50;

        private readonly ReportDesign reportDesign = new ReportDesign();
        private readonly List<ReportDesignData> historie = new List<ReportDesignData>();
        /// <summary>
        /// Index of the snapshot that matches the current design; -1 means the history is empty.
        /// Undo requires pozice above 0, so the first snapshot is never undone past.
        /// </summary>
        private int pozice = -1;
        /// <summary>
        /// False while the controller itself writes into the design, so those writes are not
        /// recorded as user changes.
        /// </summary>
        private bool zaznamPovolen = true;
        private double zoom = 1;
        private NotifiableCollection<IFilterColumn> unusedColumns = new NotifiableCollection<IFilterColumn>();
        private NotifiableCollection<IColumn> sledovaneSloupce;
        private NotifiableCollection<IGroup> sledovaneSkupiny;

        public event PropertyChangedEventHandler PropertyChanged;

        private void onPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public ReportDesignController()
        {
            reportDesign.PropertyChanged += reportDesign_PropertyChanged;
        }

        public IReportDesign ReportDesign
        {
            get { return reportDesign; }
        }

        /// <summary>
        /// Vytvori editor navrhu sestavy s vyberem datoveho zdroje a priradi mu tento radic.
        /// </summary>
        public CYVETOUserControl CreateEditorControl(DataSourceSelectorBase dataSourceSelector)
        {
            // The controller is attached only when the editor is a ReportDesigner. The first
            // snapshot is taken after hooking, so the starting state can be returned to.
            CYVETOUserControl editor = reportDesign.CreateEditorControl(dataSourceSelector);
            ReportDesigner designer = editor as ReportDesigner;
            if (designer != null)
                designer.ReportDesignControler = this;
            sledujKolekce();
            zaznamenej();
            return editor;
        }

        /// <summary>
        /// Prenese navrh do definice (nejdriv ho zkontroluje, neplatny navrh vyhodi ArgumentException);
        /// se save definici sestavy i ulozi.
        /// </summary>
        public IReportDesign GetCopyOfReportDesign(IReportDesign reportDefinition, bool save = false)
        {
            reportDesign.Copy(reportDefinition);
            if (save)
            {
                // With save set, the definition must be a SmallBaseObject or the cast throws. The
                // ID returned by ClientSave is stored, and the object is then marked as no longer
                // new.
                SmallBaseObject definice = (SmallBaseObject)reportDefinition;
                definice.ID = definice.ClientSave();
                definice.JeToNovyObjekt = false;
            }
            return reportDefinition;
        }

        /// <summary>
        /// Nacte navrh do designeru; historie zmen zacina znovu.
        /// </summary>
        public void Load(IReportDesign loadedReportDesign)
        {
            zaznamPovolen = false;
            try
            {
                // Copying raises property changes on the design, but with recording off they leave
                // the history untouched. The finally block turns recording back on even if the
                // copy throws.
                PropertiesCopier.Copy<IReportDesign>(loadedReportDesign, reportDesign);
            }
            finally
            {
                zaznamPovolen = true;
            }
            sledujKolekce();
            // Clearing the history and resetting pozice to -1 before zaznamenej makes the loaded
            // state the single snapshot at index 0, so CanUndo is false right after loading.
            historie.Clear();
            pozice = -1;
            zaznamenej();
        }

        public bool CanUndo()
        {
            return pozice > 0;
        }

        public bool CanRedo()
        {
            // Example: with three snapshots and pozice 1, Redo can move to index 2. After a new
            // change, everything past index 1 is cut, and redo is no longer possible.
            return pozice < historie.Count - 1;
        }

        public void Undo()
        {
            if (CanUndo())
                obnov(historie[--pozice]);
        }

        public void Redo()
        {
            if (CanRedo())
                obnov(historie[++pozice]);
        }

        public void BeginColumnsUpdate()
        {
            reportDesign.BeginColumnsUpdate();
        }

        public void EndColumnsUpdate()
        {
            reportDesign.EndColumnsUpdate();
        }

        public NotifiableCollection<IFilterColumn> UnusedColumns
        {
            get { return unusedColumns; }
            set
            {
                unusedColumns = value;
                onPropertyChanged("UnusedColumns");
            }
        }

        /// <summary>
        /// Prida sloupec zdroje do sloupcu sestavy a vyradi ho z nepouzitych.
        /// </summary>
        public void InsertToColumns(IFilterColumn columnBase)
        {
            // A new Column is filled from columnBase through its IFilterColumn properties instead
            // of adding columnBase itself. Adding it to Columns fires the collection change that
            // records a snapshot.
            Column sloupec = new Column();
            PropertiesCopier.Copy<IFilterColumn>(columnBase, sloupec);
            reportDesign.Columns.Add(sloupec);
            if (unusedColumns != null)
                unusedColumns.Remove(columnBase);
        }

        public double Zoom
        {
            get { return zoom; }
            set
            {
                if (zoom != value)
                {
                    zoom = value;
                    onPropertyChanged("Zoom");
                }
            }
        }

        private void reportDesign_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            zaznamenej();
        }

        private void kolekce_Changed(object sender, EventArgs e)
        {
            zaznamenej();
        }

        /// <summary>
        /// Navrh vymenuje sve kolekce sloupcu a skupin pri kazdem prirazeni, proto se sleduji znovu.
        /// </summary>
        private void sledujKolekce()
        {
            if (sledovaneSloupce != null)
            {
                sledovaneSloupce.ItemChanged -= kolekce_Changed;
                sledovaneSloupce.CollectionChanged -= kolekce_Changed;
            }
            if (sledovaneSkupiny != null)
            {
                sledovaneSkupiny.ItemChanged -= kolekce_Changed;
                sledovaneSkupiny.CollectionChanged -= kolekce_Changed;
            }
            sledovaneSloupce = reportDesign.Columns as NotifiableCollection<IColumn>;
            sledovaneSkupiny = reportDesign.Groups as NotifiableCollection<IGroup>;
            if (sledovaneSloupce != null)
            {
                sledovaneSloupce.ItemChanged += kolekce_Changed;
                sledovaneSloupce.CollectionChanged += kolekce_Changed;
            }
            if (sledovaneSkupiny != null)
            {
                sledovaneSkupiny.ItemChanged += kolekce_Changed;
                sledovaneSkupiny.CollectionChanged += kolekce_Changed;
            }
        }

        /// <summary>
        /// Ulozi snimek navrhu za aktualni pozici historie (snimky za ni se zahodi).
        /// </summary>
        private void zaznamenej()
        {
            if (!zaznamPovolen)
                return;
            ReportDesignData snimek = new ReportDesignData()
            {
                ID = reportDesign.ID,
                Jmeno = reportDesign.Jmeno,
                Portrait = reportDesign.Portrait,
                RDDatovyZdroj = reportDesign.RDDatovyZdroj
            };
            // Reading Nadpis can throw ArgumentException; the snapshot then holds null, and obnov
            // leaves the design's Nadpis unchanged for such a snapshot.
            try
            {
                snimek.Nadpis = reportDesign.Nadpis;
            }
            catch (ArgumentException)
            {
                snimek.Nadpis = null;
            }
            NotifiableCollection<IColumn> sloupce = new NotifiableCollection<IColumn>();
            // The snapshot gets newly built collections, so it never shares collection instances
            // with the live design at the moment it is recorded.
            sloupce.SetItemsCopy<Column>(reportDesign.Columns, null);
            snimek.Columns = sloupce;
            NotifiableCollection<IGroup> skupiny = new NotifiableCollection<IGroup>();
            skupiny.SetItemsCopy<Group>(reportDesign.Groups, null);
            snimek.Groups = skupiny;

            // A change made after one or more Undo steps discards the redo tail. For example, with
            // 5 snapshots and pozice 2, indexes 3 and 4 are removed and the new snapshot lands at
            // index 3.
            if (pozice < historie.Count - 1)
                historie.RemoveRange(pozice + 1, historie.Count - pozice - 1);
            historie.Add(snimek);
            // Trimming from the front cannot leave pozice pointing at the wrong snapshot, because
            // pozice is set to the last index right afterwards.
            if (historie.Count > maxHistorie)
                historie.RemoveAt(0);
            pozice = historie.Count - 1;
        }

        private void obnov(ReportDesignData snimek)
        {
            zaznamPovolen = false;
            try
            {
                reportDesign.Jmeno = snimek.Jmeno;
                reportDesign.Portrait = snimek.Portrait;
                reportDesign.Columns = snimek.Columns;
                reportDesign.Groups = snimek.Groups;
                // RDDatovyZdroj and Nadpis are written back only when the snapshot holds a value,
                // so a null there keeps the design's current value.
                if (snimek.RDDatovyZdroj != null)
                    reportDesign.RDDatovyZdroj = snimek.RDDatovyZdroj;
                if (snimek.Nadpis != null)
                    reportDesign.Nadpis = snimek.Nadpis;
            }
            finally
            {
                zaznamPovolen = true;
            }
            // New collection instances were assigned above, so the handlers must move to them;
            // otherwise later collection edits would go unrecorded.
            sledujKolekce();
        }
    }
}
