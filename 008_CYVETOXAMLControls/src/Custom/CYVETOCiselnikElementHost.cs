namespace CYVETO.XAMLControls.Custom {
  using System.Collections;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows;
  using System.Windows.Forms.Integration;
  using System.Windows.Input;
  using CYVETO.Client;
  using CYVETO.Sestavy;
  using CYVETO.Sys.XamlPrizpusobeni;
  using CYVETO.WinControls.Custom;
  using CYVETO.WinControls.Interfaces;

  /// <summary>
  /// CYVETOCiselnikElementHost.
  /// </summary>
  /// <seealso cref="CYVETO.Sys.XamlPrizpusobeni.CYVETOElementHost" />
  /// <seealso cref="CYVETO.Sys.XamlPrizpusobeni.ICiselnik" />
  /// <seealso cref="CYVETO.WinControls.Interfaces.IZavisleCiselniky" />
  /// <seealso cref="CYVETO.WinControls.Interfaces.AvICiselnik" />
  /// <seealso cref="CYVETO.Sys.XamlPrizpusobeni.ICiselnikWrapper" />
  public class CYVETOCiselnikElementHost : CYVETOElementHost, ICiselnik, IZavisleCiselniky, AvICiselnik, ICiselnikWrapper {
    /// <summary>
    /// Hostovany ciselnik.
    /// </summary>
    private CYVETOCiselnik ciselnik;

    /// <summary>
    /// Seznam závislých ciselníků
    /// </summary>
    private ICiselnik[] zavislychCiselniku;

    /// <summary>
    /// Vrací CYVETOCiselnik
    /// </summary>
    /// <value>
    /// The CYVETOCiselnik.
    /// </value>
    [Browsable(false)]
    public CYVETOCiselnik Ciselnik {
      get {
        return this.ciselnik;
      }
    }

    /// <summary>
    /// Gets the CYVETOCiselnik.
    /// </summary>
    /// <value>
    /// The CYVETOCiselnik.
    /// </value>
    ICiselnik ICiselnikWrapper.Ciselnik {
      // Returns the same instance as the public Ciselnik property, typed as the interface.
      get { return this.ciselnik; }
    }

    /// <summary>
    /// NoWait.
    /// </summary>
    private bool noWait = false;

    /// <summary>
    /// Loaded.
    /// </summary>
    private bool loaded = false;

    /// <summary>
    /// FromCache.
    /// </summary>
    private bool fromCache = false;
    
    /// <summary>
    /// Initializes a new instance of the <see cref="CYVETOCiselnikElementHost"/> class.
    /// </summary>
    /// <param name="ciselnik">The CYVETOCiselnik.</param>
    public CYVETOCiselnikElementHost(CYVETOCiselnik ciselnik) {
      // The host keeps this picker for its whole life and makes it its Child. Nearly every member
      // below forwards to it without a null check, so a host built with null throws on first use;
      // only the Enabled setter guards against that.
      this.ciselnik = ciselnik;
      this.Child = this.ciselnik;
    }

    /// <summary>
    /// Gets or sets the key.
    /// </summary>
    /// <value>The key.</value>
    [DefaultValue("")]
    public string Key {
      get {
        // Key, like the other configuration properties, lives only on the picker; the host holds
        // no copy, so values set on the picker directly show up here too.
        return this.ciselnik.Key;
      }

      set {
        this.ciselnik.Key = value;
      }
    }

    /// <summary>
    /// Gets or sets the display.
    /// </summary>
    /// <value>The display.</value>
    [DefaultValue("")]
    public string Display {
      get {
        return this.ciselnik.Display;
      }

      set {
        this.ciselnik.Display = value;
      }
    }

    /// <summary>
    /// Gets or sets the GUID pro pravo.
    /// </summary>
    /// <value>The GUID pro pravo.</value>
    [DefaultValue("")]
    public string GuidProPravo {
      get {
        return this.ciselnik.GuidProPravo;
      }

      set {
        this.ciselnik.GuidProPravo = value;
      }
    }

    /// <summary>
    /// Gets or sets the key field.
    /// </summary>
    /// <value>The key field.</value>
    [DefaultValue("")]
    public string KeyField {
      get {
        return this.ciselnik.KeyField;
      }

      set {
        this.ciselnik.KeyField = value;
      }
    }

    /// <summary>
    /// Gets or sets the ID pro cache.
    /// </summary>
    /// <value>The ID pro cache.</value>
    [DefaultValue("")]
    public string IDProCache {
      get {
        return this.ciselnik.IDProCache;
      }

      set {
        this.ciselnik.IDProCache = value;
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [povinne].
    /// </summary>
    /// <value><c>true</c> if [povinne]; otherwise, <c>false</c>.</value>
    [DefaultValue(false)]
    public bool Povinne {
      get {
        return this.ciselnik.Povinne;
      }

      set {
        this.ciselnik.Povinne = value;
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether this instance is aktual.
    /// </summary>
    /// <value><c>true</c> if this instance is aktual; otherwise, <c>false</c>.</value>
    [DefaultValue(false)]
    public bool Aktual {
      get {
        return this.ciselnik.Aktual;
      }

      set {
        this.ciselnik.Aktual = value;
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="CYVETO.XAMLControls.Custom.CYVETOCiselnikElementHost" /> is enabled.
    /// </summary>
    /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
    [DefaultValue(true)]
    public new bool Enabled {
      get {
        return base.Enabled;
      }

      set {
        // Disabling also makes the picker read-only, and enabling clears read-only, so through
        // this setter the two flags always change together.
        if (this.ciselnik != null) {
          this.ciselnik.Enabled = value;
          this.ciselnik.ReadOnly = !value;
        }

        // The host's own Enabled is set last, and is set even when no picker is hosted.
        base.Enabled = value;
      }
    }

    /// <summary>
    /// Gets or sets the display field.
    /// </summary>
    /// <value>The display field.</value>
    [DefaultValue("")]
    public string DisplayField {
      get {
        return this.ciselnik.DisplayField;
      }

      set {
        this.ciselnik.DisplayField = value;
      }
    }

    /// <summary>
    /// Gets or sets the detail field.
    /// </summary>
    /// <value>The detail field.</value>
    [DefaultValue("")]
    public string DetailField {
      get {
        return this.ciselnik.DetailField;
      }

      set {
        this.ciselnik.DetailField = value;
      }
    }

    /// <summary>
    /// Adds the popup column.
    /// </summary>
    /// <param name="DataColumnName">Name of the data column.</param>
    /// <param name="PopUpColumnName">Name of the pop up column.</param>
    /// <param name="Width">The width.</param>
    public void AddPopupColumn(string DataColumnName, string PopUpColumnName, int Width) {
      this.ciselnik.AddPopupColumn(DataColumnName, PopUpColumnName, Width);
    }

    /// <summary>
    /// Gets the row of currently selected value.
    /// </summary>
    [Browsable(false)]
    public System.Data.DataRow CurrentDataRow {
      get {
        return this.ciselnik.CurrentDataRow;
      }
    }

    /// <summary>
    /// Occurs when [after key change event].
    /// </summary>
    public event KeyChangeEventHandler AfterKeyChangeEvent {
      add {
        // Subscriptions live on the hosted picker's event; the host keeps no handler list of its
        // own.
        this.ciselnik.AfterKeyChangeEvent += value;
      }

      remove {
        this.ciselnik.AfterKeyChangeEvent -= value;
      }
    }

    /// <summary>
    /// Vytvori filter pro rowfilter podle zadanych hodnot v popupu
    /// </summary>
    /// <returns>Retezec s filtrem</returns>
    public string VratRowFilter() {
      return this.ciselnik.VratRowFilter();
    }

    /// <summary>
    /// Sets the pop up filter.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="filter">The filter.</param>
    public void SetPopupFilter(string key, string filter) {
      this.ciselnik.SetPopupFilter(key, filter);
    }

    /// <summary>
    /// Gets the pop up filter.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <returns>Stringova hodnota filtru.</returns>
    public string GetPopupFilter(string key = "") {
      return this.ciselnik.GetPopupFilter(key);
    }

    /// <summary>
    /// Removes the pop up filter.
    /// </summary>
    /// <param name="key">The key.</param>
    public void RemovePopupFilter(string key) {
      this.ciselnik.RemovePopupFilter(key);
    }

    /// <summary>
    /// Gets or sets the definice sestavy.
    /// </summary>
    /// <value>The definice sestavy.</value>
    [Browsable(false)]
    [DefaultValue(null)]
    public DefiniceSestavy DefiniceSestavy {
      get {
        return this.ciselnik.DefiniceSestavy;
      }

      set {
        this.ciselnik.DefiniceSestavy = value;
      }
    }

    /// <summary>
    /// Gets the data pro ciselnik.
    /// </summary>
    /// <value>The data pro ciselnik.</value>
    public System.Data.DataView DataProCiselnik {
      get {
        return this.ciselnik.DataProCiselnik;
      }
    }

    /// <summary>
    /// Gets a value indicating whether this <see cref="CYVETOCiselnikElementHost"/> is multiselect.
    /// </summary>
    /// <value><c>true</c> if multiselect; otherwise, <c>false</c>.</value>
    [Browsable(false)]
    public bool Multiselect {
      // Read-only here; the host offers no way to switch multiselect or the temp-table mode.
      get {
        return this.ciselnik.Multiselect;
      }
    }

    /// <summary>
    /// Gets a value indicating whether [use temporary table].
    /// </summary>
    /// <value><c>true</c> if [use temporary table]; otherwise, <c>false</c>.</value>
    [Browsable(false)]
    public bool UseTempTable {
      get {
        return this.ciselnik.UseTempTable;
      }
    }

    /// <summary>
    /// Gets or sets the width of the display.
    /// </summary>
    /// <value>The width of the display.</value>
    public int DisplayWidth {
      get {
        return this.ciselnik.DisplayWidth;
      }

      set {
        this.ciselnik.DisplayWidth = value;
      }
    }

    /// <summary>
    /// Gets or sets the additional parms.
    /// </summary>
    /// <value>The additional parms.</value>
    [Browsable(false)]
    [DefaultValue(null)]
    public System.Collections.Hashtable AdditionalParms {
      get {
        return this.ciselnik.AdditionalParms;
      }

      set {
        this.ciselnik.AdditionalParms = value;
      }
    }

    /// <summary>
    /// Pridejes the additional parms.
    /// </summary>
    /// <param name="klic">The klic.</param>
    /// <param name="val">The val.</param>
    public void PridejAdditionalParms(string klic, object val) {
      this.ciselnik.PridejAdditionalParms(klic, val);
    }

    /// <summary>
    /// Gets or sets the current data view.
    /// </summary>
    /// <value>The current data view.</value>
    [Browsable(false)]
    public System.Data.DataView CurrentDataView {
      get {
        return this.ciselnik.CurrentDataView;
      }

      set {
        this.ciselnik.CurrentDataView = value;
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [popisek visible].
    /// </summary>
    /// <value><c>true</c> if [popisek visible]; otherwise, <c>false</c>.</value>
    [DefaultValue(true)]
    public bool PopisekVisible {
      get {
        return this.ciselnik.PopisekVisible;
      }

      set {
        this.ciselnik.PopisekVisible = value;
      }
    }

    /// <summary>
    /// Gets or sets where.
    /// </summary>
    /// <value>Where.</value>
    [DefaultValue("")]
    public string Where {
      get {
        return this.ciselnik.Where;
      }

      set {
        this.ciselnik.Where = value;
      }
    }

    /// <summary>
    /// Gets the name of the SQL object.
    /// </summary>
    /// <value>The name of the SQL object.</value>
    [Browsable(false)]
    public string SqlObjectName {
      get {
        return this.ciselnik.SqlObjectName;
      }
    }

    /// <summary>
    /// Smaze additionalParms.
    /// </summary>
    /// <param name="klic">Klic do hashtable.</param>
    public void SmazAdditionalParms(string klic) {
      this.ciselnik.SmazAdditionalParms(klic);
    }

    /// <summary>
    /// Nacitani dat.
    /// </summary>
    public void NactiRucneData() {
      this.ciselnik.NactiRucneData();
    }

    /// <summary>
    /// Obnovi DataSetu na zaklade filtru vytvoreneho v tomto ciselniku.
    /// </summary>
    public void RefreshDataSet() {
      this.ciselnik.RefreshDataSet();
    }

    /// <summary>
    /// Aktuální data DataTable.
    /// </summary>
    [Browsable(false)]
    public System.Data.DataTable Data {
      get {
        return this.ciselnik.Data;
      }
    }

    /// <summary>
    /// Removes the popup column.
    /// </summary>
    /// <param name="DataColumnName">Name of the data column.</param>
    public void RemovePopupColumn(string DataColumnName) {
      this.ciselnik.RemovePopupColumn(DataColumnName);
    }

    /// <summary>
    /// Prenacte se.
    /// </summary>
    /// <param name="zavislak">Zavislak.</param>
    public void PrenactiSe(IZavisleCiselniky zavislak) {
      // Only a picker that implements IZavisleCiselniky is reloaded; for any other picker the call
      // does nothing.
      if (this.ciselnik is IZavisleCiselniky) {
        IZavisleCiselniky zc = (IZavisleCiselniky)this.ciselnik;
        zc.PrenactiSe(zavislak);
      }
    }

    /// <summary>
    /// Gets or sets the ciselniky k prenacteni.
    /// </summary>
    /// <value>The ciselniky k prenacteni.</value>
    [Browsable(false)]
    public IZavisleCiselniky[] CiselnikyKPrenacteni {
      get {
        // Reads as null when the picker does not implement IZavisleCiselniky.
        IZavisleCiselniky[] zc = null;
        if (this.ciselnik is IZavisleCiselniky) zc = (this.ciselnik as IZavisleCiselniky).CiselnikyKPrenacteni;
        return zc;
      }

      set {
        // For a picker without IZavisleCiselniky the assigned array is dropped, and the getter
        // keeps returning null.
        if (this.ciselnik is IZavisleCiselniky) (this.ciselnik as IZavisleCiselniky).CiselnikyKPrenacteni = value;
      }
    }

    /// <summary>
    /// Gets or sets Threading.
    /// </summary>
    [DefaultValue(true)]
    public bool ThreadingRead {
      get {
        return this.ciselnik.ThreadingRead;
      }

      set {
        this.ciselnik.ThreadingRead = value;
      }
    }

    /// <summary>
    /// Gets or sets NoWait.
    /// </summary>
    [DefaultValue(false)]
    public bool NoWait {
      get {
        // NoWait, Loaded and FromCache are only stored on the host; nothing in this class reads
        // them or passes them to the picker.
        return this.noWait;
      }

      set {
        this.noWait = value;
      }
    }

    /// <summary>
    /// Gets or sets Loaded.
    /// </summary>
    [DefaultValue(false)]
    public bool Loaded {
      get {
        return this.loaded;
      }

      set {
        this.loaded = value;
      }
    }

    /// <summary>
    /// Gets or sets FromCache.
    /// </summary>
    [DefaultValue(false)]
    public bool FromCache {
      get {
        return this.fromCache;
      }

      set {
        this.fromCache = value;
      }
    }

    /// <summary>
    /// Reads the data.
    /// </summary>
    public virtual void ReadData() {
      // A null table means loading by the picker's SqlObjectName.
      this.ReadData(null);
    }

    /// <summary>
    /// Reads the data.
    /// </summary>
    /// <param name="source">The source.</param>
    public virtual void ReadData(System.Data.DataTable source) {
      // A supplied table takes precedence; SqlObjectName is used only when no table is given.
      if (source != null) this.ciselnik.LoadSeznam(source);
      else this.ciselnik.LoadSeznam(this.ciselnik.SqlObjectName);
    }

    /// <summary>
    /// DoReadData
    /// </summary>
    public void DoReadData() {
      // Goes through the virtual overload, so a subclass override of ReadData also applies here.
      this.ReadData();
    }

    /// <summary>
    /// IdentString.
    /// </summary>
    [Browsable(false)]
    public string IdentString {
      get {
        return this.ciselnik.IdentString;
      }
    }

    /// <summary>
    /// SetReadLookups Probehlo.
    /// </summary>
    public void SetReadLookupsProbehlo() {
      this.ciselnik.SetReadLookupsProbehlo();
    }

    /// <summary>
    /// Gets or sets ReadLookups.
    /// </summary>
    [Browsable(false)]
    public bool ReadLookupsProbehlo {
      get {
        // Read-only view of the picker's flag; through the host it can only be set by
        // SetReadLookupsProbehlo.
        return this.ciselnik.ReadLookupsProbehlo;
      }
    }

    /// <summary>
    /// Gets or sets the size.
    /// </summary>
    /// <value>The size.</value>
    public new System.Drawing.Size Size {
      get {
        return base.Size;
      }

      set {
        // The host size is set first, then the picker gets the same height and width so it fills
        // the host.
        base.Size = value;
        this.ciselnik.Height = value.Height;
        this.ciselnik.Width = value.Width;
      }
    }

    /// <summary>
    /// Occurs when [button pressed].
    /// </summary>
    public event System.EventHandler ButtonPressed;

    /// <summary>
    /// Nastavi datovy zdroj (SQL objekt) hostovaneho ciselniku.
    /// </summary>
    /// <param name="sqlobjectname">Nazev SQL objektu.</param>
    public void Init(string sqlobjectname) {
      ((ICiselnik)this.ciselnik).Init(sqlobjectname);
    }

    /// <summary>
    /// Prida ciselniku tlacitko pro otevreni agendy; jeho stisk se hlasi jako ButtonPressed tohoto hostu.
    /// </summary>
    public void AddButton() {
      this.ciselnik.AddButton();
      this.ciselnik.ButtonPressed += (sender, e) => {
        if (this.ButtonPressed != null) {
          this.ButtonPressed(this, e);
        }
      };
    }

    /// <summary>
    /// Id zaznamu, ktery ma otevrit agenda spustena tlacitkem ciselniku.
    /// </summary>
    public string GetIdProAgenduNaCudliku() {
      return this.ciselnik.GetIdProAgenduNaCudliku();
    }

    /// <summary>
    /// Gets or sets the parametry pro agendu.
    /// </summary>
    /// <value>The parametry pro agendu.</value>
    [Browsable(false)]
    public DefiniceParametruProAgendu ParametryProAgendu {
      get {
        // Always null here, and the setter discards the value, so parameters assigned through this
        // host are lost.
        return null;
      }

      set {
      }
    }

    /// <summary>
    /// Seznam závislých ciselníků.
    /// </summary>
    public ICiselnik[] SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku {
      // The array is kept by reference, so changes the caller makes to its elements are visible
      // through this property.
      get { return this.zavislychCiselniku; }
      set { this.zavislychCiselniku = value; }
    }
  }
}
