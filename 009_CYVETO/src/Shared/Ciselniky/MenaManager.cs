/*
 * Keeps an edit form's currency picker, rate date, exchange-rate control and two amount boxes in
 * step. A change of currency or date looks up a rate. The agenda-specific rate service is tried
 * first when its parameters are filled; otherwise the rate control's own lookup for the module is
 * used. Domestic currency gets a rate of 1. A rate change, or an edit of either amount, recomputes
 * the other amount, and a shared flag stops the two amount handlers from feeding each other. The
 * object works only through these event subscriptions.
 */
using System;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Custom;
using CYVETO.LanbeVan.GlobalniCiselniky;
using CYVETO.LanbeVan.GlobalniCiselniky.GCUtils;
using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Basic;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.BasicForms;

namespace CYVETO.Shared.Ciselniky
{
  /// <summary>
  /// T only types the form parameter of the registration overloads; no other member uses it.
  /// </summary>
  public class MenaManager<T> where T : SmallBaseObject
  {
    #region REGISTRACE
    /// <summary>
    /// ciselnMena - contrl na vyber meny
    /// datum - datum  na zaklade del datum se zjistuje kurz
    /// ciselnikMenovyKurz - control na zadavani kurzu
    /// txtCastkaVcm,txtCastka - text box na castky v mene a domaci mene
    /// </summary>
    public static void RegisterControls(CiselnikMena ciselnikMena, AvTextBoxDatum datum,CiselnikMenovyKurz3 ciselnikMenovyKurz,
                                        CYVETOTextBoxDecimal txtCastka, CYVETOTextBoxDecimal txtCastkaVcm,
                                        CYVETOFormUlozAPridej<T> parent, string  kodAgendy=null,
                                        VD_NalezeniKurzuParam paramProKurz = null)
    {
      // The instance is not stored. The controls' events hold delegates to it, so it keeps working
      // as long as those controls do.
      new MenaManager<T>(ciselnikMena,   datum, ciselnikMenovyKurz, txtCastka, txtCastkaVcm, parent ,kodAgendy, paramProKurz);
    }

    /// <summary>
    /// WinForms date variant: passes null for the XAML date and fixes the module to "FM".
    /// </summary>
    public MenaManager(CiselnikMena ciselnikMena, AvTextBoxDatum datum, CiselnikMenovyKurz3 ciselnikMenovyKurz,
                       CYVETOTextBoxDecimal txtCastka, CYVETOTextBoxDecimal txtCastkaVcm,
                       CYVETOFormUlozAPridej<T> parent, string kodAgendy = null,
                       VD_NalezeniKurzuParam paramProKurz = null)
      : this(ciselnikMena, datum, null, ciselnikMenovyKurz, txtCastka, txtCastkaVcm, parent, "FM", kodAgendy, paramProKurz)
    {
    }

    /// <summary>
    /// XAML date variant: passes null for the WinForms date and fixes the module to "FM".
    /// </summary>
    public MenaManager(CiselnikMena ciselnikMena, CYVETOTextBoxDate datum, CiselnikMenovyKurz3 ciselnikMenovyKurz,
                       CYVETOTextBoxDecimal txtCastka, CYVETOTextBoxDecimal txtCastkaVcm,
                       CYVETOFormUlozAPridej<T> parent, string kodAgendy = null,
                       VD_NalezeniKurzuParam paramProKurz = null)
      : this(ciselnikMena, null, datum, ciselnikMenovyKurz, txtCastka, txtCastkaVcm, parent, "FM", kodAgendy, paramProKurz)
    {
    }

    public static void RegisterControls(CiselnikMena ciselnikMena, AvTextBoxDatum datum, CiselnikMenovyKurz3 ciselnikMenovyKurz,
                                        CYVETOTextBoxDecimal txtCastka, CYVETOTextBoxDecimal txtCastkaVcm,
                                        CYVETOFormUlozAPridej<T> parent, string modul, string kodAgendy = null,
                                        VD_NalezeniKurzuParam paramProKurz = null)
    {
      // The caller chooses the module here. It is passed to NactiKurz and, for "VPS", also sets
      // the user's rate type first.
      new MenaManager<T>(ciselnikMena, datum, null, ciselnikMenovyKurz, txtCastka, txtCastkaVcm, parent, modul, kodAgendy, paramProKurz);
    }

    private string modul = "FM"; //modul pro nalezeni kurzu
    private string kodAgendy = null;//Kod agendy|agendy v dialogu
    private VD_NalezeniKurzuParam parametryProKurz = null; //parametry pro pouziti vyberu vyhozeho kurzu

    #endregion

    #region VLASTNOSTI

    /// <summary>
    /// When false, both amount handlers return at once, so neither a rate change nor an amount edit
    /// recomputes the other amount.
    /// </summary>
    private bool prepoctiCastky = true; 
    public bool PrepoctiCastky
    {
      get { return prepoctiCastky; }
      set { prepoctiCastky = value; }
    }

    /// <summary>
    /// When false, the whole foreign-currency lookup is skipped, but the domestic-currency rate of
    /// 1 is still set.
    /// </summary>
    private bool najdiAutomatickyKurz = true;
    public bool NajdiAutomatickyKurz
    {
      get { return najdiAutomatickyKurz; }
      set { najdiAutomatickyKurz = value; }
    }

    #endregion

    /// <summary>
    /// Cleared while one handler writes the other box. If that write raises the other box's change
    /// event, that handler sees false and does nothing, so the amounts are not recomputed back and
    /// forth.
    /// </summary>
    private bool castkaEventEnable = true; // pro reseeni cyklickymeho volani eventu

    //konstruktor
    public MenaManager(CiselnikMena ciselnikMena, AvTextBoxDatum datum, CYVETOTextBoxDate datumXaml,
                       CiselnikMenovyKurz3 ciselnikMenovyKurz, CYVETOTextBoxDecimal txtCastka, CYVETOTextBoxDecimal txtCastkaVcm,
                       CYVETOBaseEditForm parent, string modul, string kodAgendy=null, VD_NalezeniKurzuParam paramProKurz = null)
    {
      this.kodAgendy = kodAgendy;
      this.parametryProKurz = paramProKurz;
      this.modul = modul;
      this.ciselnikMena = ciselnikMena;
      this.datum = datum;
      this.datumXaml = datumXaml;
      this.ciselnikMenovyKurz = ciselnikMenovyKurz;
      this.parent = parent;
      this.ciselnikMena.AfterKeyChangeEvent += new KeyChangeEventHandler(ciselnikMena_AfterKeyChangeEvent);
      this.txtCastkaVcm = txtCastkaVcm;
      this.txtCastka = txtCastka;

      //Inicializace
      this.ciselnikMenovyKurz.KurzChanged += new EventHandler(ciselnikMenovyKurz_KurzChanged);
      this.txtCastka.CYVETOValueChanged += new EventHandler(txtCastka_ValueChanged);
      this.txtCastkaVcm.CYVETOValueChanged += new EventHandler(txtCastkaVcm_ValueChanged);
      // Either date control may be null, and each one given triggers a rate refresh when its date
      // changes.
      if (this.datum!=null)
        this.datum.DateChanged += new EventHandler(datum_DateChanged);
      if(this.datumXaml!=null)
        this.datumXaml.DateChanged+=new EventHandler(datum_DateChanged);
    }

    private void datum_DateChanged(object sender, EventArgs e)
    {
      updateKurzPorizovaci();
    }

    private CiselnikMena ciselnikMena;
    private AvTextBoxDatum datum;
    private CYVETOTextBoxDate datumXaml;
    private CiselnikMenovyKurz3 ciselnikMenovyKurz;
    private CYVETOBaseEditForm parent;

    private CYVETOTextBoxDecimal txtCastka;
    private CYVETOTextBoxDecimal txtCastkaVcm;

    private void ciselnikMena_AfterKeyChangeEvent(object sender, string newKey)
    {
      updateKurzPorizovaci();
    }

    /// <summary>
    /// Asks the rate service whether the rate may be edited in this agenda; a null answer leaves
    /// KurzEnabled as it was.
    /// </summary>
    public void NastavEditaciKurzu()
    {
      bool? mozno = cGCPrirazovaniKurzuSingl_Proxy.MoznoEditovatKurz(Session.Current.ID, this.kodAgendy);
      if (mozno != null)
      {
        ciselnikMenovyKurz.KurzEnabled = mozno.Value;
      }
    }

    private void updateKurzPorizovaci()
    {
      // If both date controls are set, the XAML date wins because it is read last.
      DBDateTime datumKurzu = null;
      if(datum!=null)
        datumKurzu = datum.Datum;
      if(datumXaml!=null)
        datumKurzu = datumXaml.Datum;

      // A lookup runs only when automatic lookup is on, the currency is non-empty and not
      // domestic, the form is editable and a date is set.
      if (najdiAutomatickyKurz && ciselnikMena.Key != Enviroment.GetCDomaciMena_id(Session.Current.ID).ToString() && !parent.ReadOnly &&
          !datumKurzu.IsNull &&
          !String.IsNullOrEmpty(ciselnikMena.Key)
        )
      {
        DateTime date = datumKurzu.ToDateTime();

        bool bylNalezen = false;
        //spočti kurz podle aplikace(komponenty)
        if (parametryProKurz!=null && parametryProKurz.JsouParametryVyplneny(this.kodAgendy))
        {
          NH_NalezeniKurzu vysledkyKurzu = cGCPrirazovaniKurzuSingl_Proxy.NalezeniKurzu(Session.Current.ID, 
            kodAgendy, ciselnikMena.Key, date, parametryProKurz);
          // A null KurzLzeEditovat leaves bylNalezen false, so the standard lookup below still
          // runs.
          if (vysledkyKurzu.KurzLzeEditovat != null)
          {
            ciselnikMenovyKurz.KurzEnabled = vysledkyKurzu.KurzLzeEditovat.Value;
            if (vysledkyKurzu.Kurz != null)
            {
              ciselnikMenovyKurz.NactiPocetjednotekMeny(ciselnikMena.Key);
              ciselnikMenovyKurz.SetKurzZaVsechny(vysledkyKurzu.Kurz.Value);
              bylNalezen = true;
            }
            else
            {
              // No rate was found, so the service's error text, if any, is shown. The standard
              // lookup then runs, because bylNalezen stays false.
              if (!string.IsNullOrWhiteSpace(vysledkyKurzu.ChyboveHlaseni))
              {
                CYVETOAplication.MessageBox.Show(vysledkyKurzu.ChyboveHlaseni, "Kurz");
              }
            }
          }
        }
        //pokud se nepodarilo zjist, dle nastaveni v aplikace, vypočteme kurz switche
        if(!bylNalezen)
        {
          // For the VPS module the rate type is first set from the user's setting for agendaVPS;
          // then NactiKurz loads the rate as for any module.
          if (modul.Equals("VPS")) ciselnikMenovyKurz.NastavTypKurzuDleUzivatelKurzAgenda(Session.Current.CUzivatel_id, "agendaVPS", date);
          ciselnikMenovyKurz.NactiKurz(ciselnikMena.Key, datumKurzu.ToDateTime(), modul);
        }

        // Pokud je zdrojová částka povinná a VČM ne, nastaví VČM jako povinnou
        if (txtCastka.Povinne && !txtCastkaVcm.Povinne)
        {
          txtCastkaVcm.Povinne = true;
          parent.ZvyrazniPovinne(txtCastkaVcm, true);
        }

      }
      //Nastavení přepočítávacího kurzu na 1, pokud je vybraná měna domácí
      if (ciselnikMena.Key == Enviroment.GetCDomaciMena_id(Session.Current.ID).ToString() && !parent.ReadOnly &&
        !datumKurzu.IsNull &&
        !String.IsNullOrEmpty(ciselnikMena.Key))
      {
        ciselnikMenovyKurz.SetKurzZaVsechny(1m);
      }
    }

    /// <summary>
    /// A new rate keeps txtCastka and recomputes txtCastkaVcm from it. That handler ignores its
    /// arguments, so nulls are passed.
    /// </summary>
    private void ciselnikMenovyKurz_KurzChanged(object sender, EventArgs e)
    {
      txtCastka_ValueChanged(null, null);
    }

    private void txtCastkaVcm_ValueChanged(object sender, EventArgs e)
    {
      if (!prepoctiCastky)
        return;

      if (this.castkaEventEnable)
      {
        try
        {
          this.castkaEventEnable = false;
          // txtCastka = txtCastkaVcm × rate per unit, rounded to 2 places; e.g. 100 × 25.5 gives
          // 2550. An empty box counts as 0.
          this.txtCastka.Text = Math.Round((txtCastkaVcm.Hodnota.IsNull ? 0 : txtCastkaVcm.Hodnota.ToDecimal()) * ciselnikMenovyKurz.KurzZaJednotku, 2).ToString();
        }
        finally
        {
          this.castkaEventEnable = true;
        }
      }
    }

    private void txtCastka_ValueChanged(object sender, EventArgs e)
    {
      if (!prepoctiCastky)
        return;

      if (this.castkaEventEnable)
      {
        try
        {
          this.castkaEventEnable = false;
          // A zero rate would divide by zero, so txtCastkaVcm is then left as it is.
          if (ciselnikMenovyKurz.KurzZaJednotku != 0)
          {
            // txtCastkaVcm = txtCastka ÷ rate per unit, rounded to 2 places; e.g. 2550 ÷ 25.5
            // gives 100, and 1000 ÷ 3 gives 333.33.
            this.txtCastkaVcm.Text = Math.Round((txtCastka.Hodnota.IsNull ? 0 : txtCastka.Hodnota.ToDecimal()) / ciselnikMenovyKurz.KurzZaJednotku, 2).ToString();
          }
        }
        finally
        {
          this.castkaEventEnable = true;
        }
      }
    }
  }
}
