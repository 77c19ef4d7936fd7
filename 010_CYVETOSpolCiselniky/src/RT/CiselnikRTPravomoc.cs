/*
 * Extends the RTPravomoc lookup so that AdjustControls adds a code and a name column for each row
 * of the cRTDimenzeAgenda table and resets the query parameters to defaults. Six of the properties
 * store their values as entries of AdditionalParms under camel-cased keys, three of them as DBGuid
 * and two as bool, rather than in fields. BezPredbeznyZustatek is the exception: it keeps a local
 * flag and removes the predbeznyZustatek column that the Gen base adds.
 */
using System.ComponentModel;
using System.Windows;

using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.XAMLControls.Custom;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.PrevodniTabulka;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using System.Data;


namespace CYVETO.SpolCiselniky.RT
{
    /// <summary>
    /// Ciselnik pro RTPravomoc.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRTPravomoc")]
    public class CiselnikRTPravomoc : CiselnikRTPravomocGen
    {
        protected override void AdjustControls()
        {
            // The base adjustment runs first, so the prefix, key, columns and defaults below are
            // applied on top of it.
            base.AdjustControls();

            // P is the SQL table prefix, and pravomoc_id is the key column used in WHERE, unlike
            // KeyField id set by the Gen base.
            this.SqlTablePrefix = "P";
            this.KeyFieldForWhere = "pravomoc_id";

            // Asks the cRTDimenzeAgenda store, under the current session ID, for rows with
            // pouzePouzite true.
            CYVETODataProviderParameters parametry = new CYVETODataProviderParameters();
            parametry.Add("pouzePouzite", true);
            DataTable dimenze = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cRTDimenzeAgenda", Session.Current.ID, parms: parametry);
            // Each row adds two columns named from its Ciselnik value; e.g. Ciselnik X with
            // ciselnikNazevZkratka Y gives kod_X titled "Y - kód" and nazev_X titled "Y - název",
            // both 30 wide. An empty table adds none.
            foreach (DataRow dimenzeRow in dimenze.Rows)
            {
                AddPopupColumn("kod_" + dimenzeRow["Ciselnik"].ToString(), dimenzeRow["ciselnikNazevZkratka"].ToString() + " - kód", 30);
                AddPopupColumn("nazev_" + dimenzeRow["Ciselnik"].ToString(), dimenzeRow["ciselnikNazevZkratka"].ToString() + " - název", 30);
            }

            // These defaults run on every AdjustControls call, so values assigned earlier through
            // the properties below are overwritten here.
            CUcetniRok_id = Session.Current.CUcetniRok_id;
            CRTRozpad_id = null;
            CStredisko_id = null;
            CBankovniUcet_id_vDimenzi = null;
            VcetneVazanychProstredku = false;
            PouzeSchvalene = true;
        }

        /// <summary>
        /// CUcetniRok_id (DBGuid)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DBGuid CUcetniRok_id
        {
            // Reads and writes the cUcetniRok_id entry of the additional parameters; the next
            // three DBGuid properties follow the same pattern with their own keys.
            get { return this.GetAdditionalParmsValue_DBGuid("cUcetniRok_id"); }
            set { this.SetAdditionalParmsValue_DBGuid("cUcetniRok_id", value); }
        }

        /// <summary>
        /// CRTRozpad_id (DBGuid)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DBGuid CRTRozpad_id
        {
            get { return this.GetAdditionalParmsValue_DBGuid("cRTRozpad_id"); }
            set { this.SetAdditionalParmsValue_DBGuid("cRTRozpad_id", value); }
        }

        /// <summary>
        /// CStredisko_id (DBGuid).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DBGuid CStredisko_id
        {
            // This is the only virtual one of these properties, so derived lookups can override
            // it.
            get { return this.GetAdditionalParmsValue_DBGuid("cStredisko_id"); }
            set { this.SetAdditionalParmsValue_DBGuid("cStredisko_id", value); }
        }

        /// <summary>
        /// CBankovniUcet_id_vDimenzi (DBGuid)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DBGuid CBankovniUcet_id_vDimenzi
        {
            get { return this.GetAdditionalParmsValue_DBGuid("cBankovniUcet_id_vDimenzi"); }
            set { this.SetAdditionalParmsValue_DBGuid("cBankovniUcet_id_vDimenzi", value); }
        }

        /// <summary>
        /// VcetneVazanychProstredku (DBBool)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool VcetneVazanychProstredku
        {
            // False when AdditionalParms is null or lacks the key; otherwise the stored entry is
            // cast to bool. The setter goes through PridejAdditionalParms.
            get { return this.AdditionalParms != null && this.AdditionalParms.ContainsKey("vcetneVazanychProstredku") && (bool)this.AdditionalParms["vcetneVazanychProstredku"]; }
            set { this.PridejAdditionalParms("vcetneVazanychProstredku", value); }
        }

        /// <summary>
        /// PouzeSchvalene (DBBool)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool PouzeSchvalene
        {
            // Same null and missing-key handling as VcetneVazanychProstredku; AdjustControls sets
            // it true.
            get { return this.AdditionalParms != null && this.AdditionalParms.ContainsKey("pouzeSchvalene") && (bool)this.AdditionalParms["pouzeSchvalene"]; }
            set { this.PridejAdditionalParms("pouzeSchvalene", value); }
        }

        /// <summary>
        /// Kept in a field, not in AdditionalParms, and unlike the other properties it is visible
        /// to designer serialization.
        /// </summary>
        private bool bezPredbeznyZustatek = false;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool BezPredbeznyZustatek
        {
            get { return bezPredbeznyZustatek; }
            set 
            {
                bezPredbeznyZustatek = value;
                // Any assignment, even false, removes the predbeznyZustatek column; nothing in
                // this class adds it back.
                RemovePopupColumn("predbeznyZustatek");
            }
        }
    }
}
