/*
 * Extends the RTZaznam lookup with filter properties whose setters rebuild popup filters or
 * columns at once. CRTPravomoc_id, PouzeSchvalene and CRTRozpadOdesilatDoIISSP all feed
 * nastavSchvalenyPopUpFilter, which writes the single "schvaleny" filter. Znamenko drives the
 * "druhRezervace" filter together with CharakterRozpadu, whose setter rebuilds nothing, so
 * CharakterRozpadu must be set before Znamenko. CStredisko_id and DatumBV each own one named
 * filter, while DimenzeProVPS, SloupecCisloJednaci and ImportyVPS add or remove columns.
 * AdjustControls seeds the session's accounting year and table prefixes; InitForFilter clears the
 * year and Aktual.
 */
using System;
using System.ComponentModel;
using System.Windows;

using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.XAMLControls.Custom;

using CYVETO.CYVETOFramework;





using CYVETO.CYVETOFramework.PrevodniTabulka;

namespace CYVETO.SpolCiselniky.RT
{
    /// <summary>
    /// Ciselnik pro RTZaznam.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRTZaznam")]
    public class CiselnikRTZaznam : CiselnikRTZaznamGen
    {
        /// <summary>
        /// After the base adjustment the year parameter takes the session's accounting year; ZR
        /// prefixes the SQL table and Z the display field.
        /// </summary>
        protected override void AdjustControls()
        {
            base.AdjustControls();
            CUcetniRok_id = Session.Current.CUcetniRok_id;
            base.SqlTablePrefix = "ZR";
            base.SqlTablePrefixForDisplayField = "Z";
        }

        /// <summary>
        /// For filter use Aktual is turned off and the year parameter nulled, the reverse of what
        /// AdjustControls sets.
        /// </summary>
        public override void InitForFilter()
        {
            this.Aktual = false;
            CUcetniRok_id = null;
        }

        /// <summary>
        /// pouzeSchvalene starts true, so the first schvaleny filter built asks for approved rows;
        /// charakterRozpadu starts null, which matches neither Vd nor Pr.
        /// </summary>
        private bool pouzeSchvalene = true;
        private bool cRTRozpadOdesilatDoIISSP = false;
        private string charakterRozpadu;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DBGuid CUcetniRok_id
        {
            // Stored in AdditionalParms, not in a field of this class.
            get { return this.GetAdditionalParmsValue_DBGuid("cUcetniRok_id"); }
            set { this.SetAdditionalParmsValue_DBGuid("cUcetniRok_id", value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DBGuid CRTPravomoc_id
        {
            get { return this.GetAdditionalParmsValue_DBGuid("cRTPravomoc_id"); }
            set
            {
                // The id is stored first because nastavSchvalenyPopUpFilter reads it back to pick
                // its branch: a non-null id selects the rozpad-level rules.
                this.SetAdditionalParmsValue_DBGuid("cRTPravomoc_id", value);
                nastavSchvalenyPopUpFilter();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool PouzeSchvalene
        {
            get { return pouzeSchvalene; }
            set
            {
                pouzeSchvalene = value;
                // Every assignment rebuilds the schvaleny filter, even when the value is
                // unchanged.
                nastavSchvalenyPopUpFilter();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CRTRozpadOdesilatDoIISSP
        {
            get { return cRTRozpadOdesilatDoIISSP; }
            set
            {
                cRTRozpadOdesilatDoIISSP = value;
                // Only read by nastavSchvalenyPopUpFilter, and only while CRTPravomoc_id is set.
                nastavSchvalenyPopUpFilter();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string CharakterRozpadu
        {
            get { return charakterRozpadu; }
            set 
            { 
                // No filter is rebuilt here; the druhRezervace filter picks up the new value on
                // the next Znamenko assignment.
                charakterRozpadu = value;
            }
        }

        /// <summary>
        /// The default ZnamenkoEnum._ matches no case in nastavDruhRezervacePopUpFilter, so no
        /// druhRezervace filter applies.
        /// </summary>
        private ZnamenkoEnum znamenko = ZnamenkoEnum._;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ZnamenkoEnum Znamenko
        {
            get { return znamenko; }
            set
            {
                znamenko = value;
                nastavDruhRezervacePopUpFilter();
            }
        }

        private bool dimenzeProVPS = false;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DimenzeProVPS
        {
            // The getter reads the dimenzeProVPS parameter, not the field below, and casts the
            // DBBool result to bool.
            get { return (bool)GetAdditionalParmsValue_DBBool("dimenzeProVPS"); }
            set
            {
                this.SetAdditionalParmsValue_DBBool("dimenzeProVPS", value);
                dimenzeProVPS = value;
                // True adds ten code columns 60 wide; false removes the same ten by name, so the
                // two lists must stay matched.
                if (dimenzeProVPS)
                {                    
                    AddPopupColumn("kod_cRTZdroj", "Zdroj", 60);
                    AddPopupColumn("kod_cRTBlokOkruh", "Blok a okruh", 60);
                    AddPopupColumn("kod_cRTOdvetvoveTrideni", "Odvětvové třídění", 60);
                    AddPopupColumn("kod_cRTUcel", "Účel", 60);
                    AddPopupColumn("kod_cRTUcelovost", "Účelovost", 60);
                    AddPopupColumn("kod_cRTZdrojIISSP", "Zdroj IISSP", 60);
                    AddPopupColumn("kod_cRTPVS", "PVS", 60);
                    AddPopupColumn("cRTUcelovyZnak_kod", "Účelový znak", 60);
                    AddPopupColumn("cRTUzemniJednotka_kod", "Územní jednotka", 60);
                    AddPopupColumn("kod_isp_eProjekt", "Akce", 60);
                }
                else
                {                    
                    RemovePopupColumn("kod_cRTZdroj");
                    RemovePopupColumn("kod_cRTBlokOkruh");
                    RemovePopupColumn("kod_cRTOdvetvoveTrideni");
                    RemovePopupColumn("kod_cRTUcel");
                    RemovePopupColumn("kod_cRTUcelovost");
                    RemovePopupColumn("kod_cRTZdrojIISSP");
                    RemovePopupColumn("kod_cRTPVS");
                    RemovePopupColumn("cRTUcelovyZnak_kod");
                    RemovePopupColumn("cRTUzemniJednotka_kod");
                    RemovePopupColumn("kod_isp_eProjekt");
                }
            }
        }

        /// <summary>
        /// Starts empty, and empty or whitespace values remove the cStredisko_id filter.
        /// </summary>
        private string cStredisko_id = "";
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CStredisko_id
        {
            get { return cStredisko_id; }
            set 
            {
                cStredisko_id = value;

                if (string.IsNullOrWhiteSpace(cStredisko_id))
                {
                    RemovePopupFilter("cStredisko_id");
                }
                else
                {
                    // Single quotes are doubled before the id goes into the quoted literal; e.g.
                    // ab'c gives cStredisko_id = 'ab''c'.
                    string filtr = string.Format("cStredisko_id = '{0}'", cStredisko_id.Replace("'", "''"));
                    SetPopupFilter("cStredisko_id", filtr);
                }
            }
        }

        private DateTime? datumBV;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime? DatumBV
        {
            get { return datumBV; }
            set
            {
                datumBV = value;

                // Null removes the datumBV filter.
                if (!datumBV.HasValue)
                {
                    RemovePopupFilter("datumBV");
                }
                else
                {
                    // Rows with a null datumAktualizace always pass; the others must be on or
                    // before DatumBV, written month first with literal dots between # signs.
                    string filtr = "(datumAktualizace is null or datumAktualizace <= #" + datumBV.Value.ToString("MM.dd.yyyy") + "#)";
                    SetPopupFilter("datumBV", filtr);
                }
            }
        }

        private bool sloupecCisloJednaci = false;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SloupecCisloJednaci
        {
            get { return sloupecCisloJednaci; }
            set 
            { 
                sloupecCisloJednaci = value;

                // True adds the cisloJednaci column 80 wide; false removes it.
                if (sloupecCisloJednaci)
                    AddPopupColumn("cisloJednaci", "Číslo jednací", 80);
                else
                    RemovePopupColumn("cisloJednaci");
            }
        }

        private bool importVPS = false;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ImportyVPS
        {
            get { return importVPS; }
            set 
            { 
                importVPS = value;
                // Only true has effect: it forces the cisloJednaci column on, turns DimenzeProVPS
                // off and so removes its ten columns, and drops the two rozpad columns the Gen
                // base adds. Setting false restores none of these.
                if (importVPS)
                {
                    SloupecCisloJednaci = true;
                    DimenzeProVPS = false;
                    RemovePopupColumn("cRTPravomoc_kodRozpadu");
                    RemovePopupColumn("cRTPravomoc_nazev");
                }
            }
        }

        /// <summary>
        /// Picks one schvaleny filter from three inputs: whether CRTPravomoc_id is set,
        /// pouzeSchvalene, and the VazbaNaIISSPRealizaceRozpoctuZPK parameter compared
        /// case-insensitively with "true".
        /// </summary>
        private void nastavSchvalenyPopUpFilter()
        {
            string filter = null;

            // With an id set, the IISSP form is used only when the parameter is true and
            // cRTRozpadOdesilatDoIISSP is on; e.g. parameter True, flag on and pouzeSchvalene
            // false give odesilatDoIISSPZPK = 1 and stavIISSP is null.
            if (!CRTPravomoc_id.IsNull)
            {
                if (CYVETOFramework.cParametry.DejHodnotu("VazbaNaIISSPRealizaceRozpoctuZPK", Session.Current.ID, "").ToLower() == "true" && cRTRozpadOdesilatDoIISSP)                
                    filter = pouzeSchvalene ? "odesilatDoIISSPZPK = 1 and stavIISSP is not null and stavIISSP = 'S'" : "odesilatDoIISSPZPK = 1 and stavIISSP is null";
                else
                    filter = "schvaleny = " + (pouzeSchvalene ? "1" : "0");                
            }
            else
            {
                // Without an id and with the parameter true, the plain schvaleny test is limited
                // to odesilatDoIISSPZPK = 0 and ORed with the IISSP-state test; otherwise only
                // schvaleny = 1 or 0 is used.
                if (pouzeSchvalene)
                {
                    if(CYVETOFramework.cParametry.DejHodnotu("VazbaNaIISSPRealizaceRozpoctuZPK", Session.Current.ID, "").ToLower() == "true")
                        filter = "(schvaleny = 1 and odesilatDoIISSPZPK = 0) or (odesilatDoIISSPZPK = 1 and stavIISSP is not null and stavIISSP = 'S')";
                    else
                        filter = "schvaleny = 1";
                }
                else
                {
                    if (CYVETOFramework.cParametry.DejHodnotu("VazbaNaIISSPRealizaceRozpoctuZPK", Session.Current.ID, "").ToLower() == "true")
                        filter = "(schvaleny = 0 and odesilatDoIISSPZPK = 0) or (odesilatDoIISSPZPK = 1 and stavIISSP is null)";
                    else
                        filter = "schvaleny = 0";
                }
            }

            // Every branch above assigns filter, so the schvaleny filter is always replaced here,
            // never removed.
            this.SetPopupFilter("schvaleny", filter);
        }

        private void nastavDruhRezervacePopUpFilter()
        {            
            string filter = null;

            // Kladna with Vd or Zaporna with Pr selects Rezervace_prostredku; Kladna with Pr or
            // Zaporna with Vd selects Ocekavane_prijmy. Any other charakterRozpadu leaves filter
            // null.
            switch (znamenko)
            {
                case ZnamenkoEnum.Kladna:
                    if (charakterRozpadu == "Vd")
                        filter = string.Format("druhRezervace = '{0}'", cRTZaznam.DruhRezervace.Rezervace_prostredku);
                    if (charakterRozpadu == "Pr")
                        filter = string.Format("druhRezervace = '{0}'", cRTZaznam.DruhRezervace.Ocekavane_prijmy);
                    break;

                case ZnamenkoEnum.Zaporna:
                    if (charakterRozpadu == "Vd")
                        filter = string.Format("druhRezervace = '{0}'", cRTZaznam.DruhRezervace.Ocekavane_prijmy);
                    if (charakterRozpadu == "Pr")
                        filter = string.Format("druhRezervace = '{0}'", cRTZaznam.DruhRezervace.Rezervace_prostredku);
                    break;
            }

            //pro 0 vsechny druhy rezervaci
            if (string.IsNullOrWhiteSpace(filter))
                RemovePopupFilter("druhRezervace");
            else
                SetPopupFilter("druhRezervace", filter);
        }

        /// <summary>
        /// _ is -1, so Kladna is 0 and Zaporna is 1.
        /// </summary>
        public enum ZnamenkoEnum
        {
            _ = -1,
            Kladna,
            Zaporna            
        }
    }
}
