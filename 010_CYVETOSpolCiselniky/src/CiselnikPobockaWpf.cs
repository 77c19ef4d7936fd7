/*
 * Branch lookup picker whose list can be narrowed to the branches of a selected contract. The
 * constructors share nastav, which sets key, display and popup columns and calls Init with
 * cCiselnikPobocka. When a contract picker calls PrenactiSe, its key is stored, the loaded table
 * is copied and the view is refiltered by VratRowFilter, which joins the base filter with
 * contract, predecessor, successor and kodCiselniku terms. NastavKod1 and OdfiltrujDuplicity then
 * rewrite kodCiselniku in the copy so one row per kodPobocky stays visible. In the other
 * direction, pickers assigned to CiselnikyKPrenacteni get PrenactiSe on key changes while this
 * picker is enabled, and two flags guard against double subscription and re-entrant reloading.
 */
using System;



using System.Data;

using System.Windows.Forms;



using CYVETO.WinControls.Custom;

using CYVETO.WinControls.Interfaces;

using CYVETO.WinControls.Ciselniky;


using CYVETO.Prizpusobeni;

using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.XAMLControls.Custom;



namespace CYVETO.SpolCiselniky

{
    /// <summary>

    /// Pobočka pro Wpf

    /// </summary>

    [MDAName("CYVETOSpolCiselniky:CiselnikPobockaWpf")]

    public class CiselnikPobockaWpf : CYVETOCiselnik,IZavisleCiselniky

    {

        /// <summary>
        /// Chains to the bool constructor, so every constructor ends up in nastav.
        /// </summary>
        public CiselnikPobockaWpf()

            : this(false)

        {

        }



        #region CiselnikZakazkaPrenacteni

        /// <summary>

        /// Registrační číslo zakázky

        /// </summary>

        string zakazka_id = null;

        /// <summary>
        /// Comma-separated successor ids collected by VratRowFilter for the current contract; reset
        /// at the start of each call.
        /// </summary>
        string nastupci = null;

        /// <summary>
        /// Comma-separated ids of the contract rows that have a successor, filled in the same order
        /// as nastupci.
        /// </summary>
        string predchudci = null;

        /// <summary>
        /// First holds the bare contract condition from VratRowFilter, then NastavKod1 overwrites
        /// it with the whole view filter, which OdfiltrujDuplicity extends.
        /// </summary>
        string rowFilter = null; 

        /// <summary>
        /// The loaded table, and the copy this picker marks for the selected contract.
        /// </summary>
        DataTable sdilenaTabulka = null;
        DataTable soukromaTabulka = null;



        /// <summary>
        /// Keeps the key-change handler from being attached more than once when
        /// CiselnikyKPrenacteni is assigned repeatedly.
        /// </summary>
        bool uzSemPriradilUdalost = false;


        /// <summary>
        /// Re-entry guard: if a reload here leads back to this picker through its dependents, the
        /// nested PrenactiSe does nothing.
        /// </summary>
        bool uzSePrenacitam = false;



       /// <summary>
       /// Pickers reloaded on each key change of this one; null means none.
       /// </summary>
       private IZavisleCiselniky[] ciselnikyKPrenacteni;



       public CiselnikPobockaWpf(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)

          : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)

       {
            nastav();
        }





        /// <summary>

        /// ruzne informace o ciselniku pobocka

        /// </summary>

        public CiselnikPobockaWpf(bool aktual)
        {
            nastav();
        }

        /// <summary>
        /// Sloupce a zdroj ciselniku, spolecne konstruktorum.
        /// </summary>
        private void nastav()

        {

            // A failure during setup is shown in a message box and not rethrown, so the picker is
            // still created, possibly only partly configured.
            try

            {

                KeyField = "id";

                DisplayField = "kodPobocky";

                DisplayWidth = 60;

                DetailField = "nazev";



                IDProCache = "cPobocka";

                Init("cCiselnikPobocka");


                AddPopupColumn("kodPobocky", "Kód", 80);

                AddPopupColumn("nazev", "Název", 110);

                AddPopupColumn("ico", "IČ", 100);

                AddPopupColumn("dic", "DIČ", 100);

                AddPopupColumn("ucet", "Bank.účet", 100);

                AddPopupColumn("ucetIBAN", "Bank.účet IBAN", 100);

                AddPopupColumn("kodbanky", "Kód banky", 80);

                AddPopupColumn("adresa", "Adresa", 120);



                PopisekVisible = true;

                SqlTablePrefix = "po";

            }

            catch (Exception e)

            {

                CYVETOAplication.MessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message, "Error", CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK, CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Error);

            }

        }

        public override string GetIdProAgenduNaCudliku()
        {
            // Fixed value, independent of the selected contract or key.
            return "OP_PARTNER";
        }



        private void nastavVychoziFiltr()

        {

            // Reapplies the filter built by VratRowFilter to the current view.
            CurrentDataView.RowFilter = VratRowFilter();
        }



        void this_AfterKeyChangeEvent(object sender, string newKey)

        {

           // Each dependent receives this picker as the caller.
           if (Enabled && ciselnikyKPrenacteni != null)

            foreach (IZavisleCiselniky zavislyCiselnik in ciselnikyKPrenacteni)

               zavislyCiselnik.PrenactiSe(this);

        }



        /// <summary>

        /// Závislé číselníky na Nabídacm

        /// </summary>

        public IZavisleCiselniky[] CiselnikyKPrenacteni

        {

            get { return ciselnikyKPrenacteni; }



            set

            {

               ciselnikyKPrenacteni = value;



               // Subscribes only on the first non-null assignment; later assignments just swap the
               // array the handler reads, and a null array leaves the handler attached but idle.
               if ((value!=null) && !uzSemPriradilUdalost)

                {

                   uzSemPriradilUdalost = true;

                   AfterKeyChangeEvent += this_AfterKeyChangeEvent;
                    
                }

            }

        }



        /// <summary>

        /// Povinná metoda IZavisleCiselniky - přenačte číselník

        /// </summary>

        /// <param name="zavislak"></param>

        public void PrenactiSe(IZavisleCiselniky zavislak)

        {

            // The flag is set before any work, so a nested call during the reload is skipped.
            if ((Enabled) && (!uzSePrenacitam))

            {

                uzSePrenacitam = true;

                try
                {

                // Only contract pickers trigger a reload; calls from other pickers, or before a
                // view exists, leave the list unchanged.
                if ((zavislak is CiselnikZakazkaWpf || zavislak is CiselnikZakazka || zavislak is CiselnikZakazkaSmlouva) && CurrentDataView != null)

                {

                    if (zavislak is AvCiselnik)

                        zakazka_id = ((AvCiselnik)zavislak).Key;



                    // If both type checks match, this second assignment wins.
                    if (zavislak is CYVETOCiselnik)
                        zakazka_id = ((CYVETOCiselnik)zavislak).Key;

                    // Each contract marks a fresh copy of the loaded table, so marks made for an
                    // earlier contract do not show in the kodCiselniku = '1' list.
                    if (CurrentDataView.Table != soukromaTabulka) sdilenaTabulka = CurrentDataView.Table;
                    soukromaTabulka = sdilenaTabulka.Copy();
                    // The sort is carried over to the new view; OdfiltrujDuplicity later replaces
                    // it with kodPobocky.
                    string razeni = CurrentDataView.Sort;
                    CurrentDataView = new DataView(soukromaTabulka);
                    CurrentDataView.Sort = razeni;

                    CurrentDataView.RowFilter = VratRowFilter();



                    // If the contract filter leaves no rows, the whole filter is replaced by the
                    // kodCiselniku = '1' fallback, without the base filter.
                    if (CurrentDataView.ToTable().Rows.Count == 0)

                        CurrentDataView.RowFilter = "kodCiselniku = '1'";



                    // Order matters: NastavKod1 saves the current filter into rowFilter, and
                    // OdfiltrujDuplicity builds its final filter from that saved value.
                    NastavKod1();

                    OdfiltrujDuplicity();


                }

                }
                finally
                {
                    // Cleared also after an exception, so later reloads still run.
                    uzSePrenacitam = false;
                }

            }

        }

        #endregion





        /// <summary>
        /// Builds the DataView filter from the base filter plus contract, predecessor and successor
        /// conditions. For example, contract X with row A whose successor is B, and an empty base
        /// filter, gives "(cZakazka_id = 'X'  AND  ( id &lt;&gt; 'A'  ) OR  ( id = 'B'  ) )", followed
        /// by the nastupce and jednorazovy terms when the picker is outside filter mode.
        /// </summary>
        public override string VratRowFilter()

        {

            // These fields are appended to with +=, so they must be cleared or values from the
            // previous call would remain.
            rowFilter = null;

            nastupci = null;

            predchudci = null;



            string aktRowFilter = base.VratRowFilter();





            if (aktRowFilter != "")

                aktRowFilter += " AND ";





            if (zakazka_id != null)

            {

                rowFilter = "cZakazka_id = '" + zakazka_id + "' ";

                // Scans a copy filtered only by contract, so rows hidden by the view's current
                // filter are still examined.
                System.Data.DataView dvVse = new System.Data.DataView(CurrentDataView.Table.Copy(), rowFilter, null, System.Data.DataViewRowState.CurrentRows);



                if (dvVse.Count > 0)

                {

                    // vytahnuti id predchudcu a nastupcu

                    foreach (DataRowView drvRow in dvVse)

                    {

                        // Each row with a successor adds its own id to predchudci and its
                        // successor id to nastupci.
                        if (drvRow["nastupce"].ToString() != null && drvRow["nastupce"].ToString() != "")

                        {

                            // kvuli vyloucení rekurze

                            // předchuce

                            predchudci += (predchudci != null) ? "," + drvRow["id"].ToString() : drvRow["id"].ToString();

                            // nasupce

                            nastupci += (nastupci != null) ? "," + drvRow["nastupce"].ToString() : drvRow["nastupce"].ToString();

                        }

                        else

                        {

                            // nemam mou nástuce a ani nemúze být jen předřadený někomu

                        }

                    }

                }



                aktRowFilter += "(" + rowFilter;



                if (predchudci != null && predchudci != "")

                {

                    string[] predchudciPole = predchudci.Split(',');



                    aktRowFilter += " AND ";



                    foreach (string v in predchudciPole)

                    {

                        // The first id opens the parenthesis and later ones are joined with AND;
                        // apostrophes are stripped so a value cannot end the literal.
                        if (aktRowFilter.IndexOf(" id <>") > -1)

                            aktRowFilter += string.Format(" AND id <> '{0}' ", v.Replace("'", ""));

                        else

                            aktRowFilter += string.Format(" ( id <> '{0}' ", v.Replace("'", ""));

                    }

                    aktRowFilter += " )";

                }



                if (nastupci != null && nastupci != "")

                {

                    string[] nastupciPole = nastupci.Split(',');



                    aktRowFilter += " OR ";



                    foreach (string v in nastupciPole)

                    {

                        // Same scheme as the predecessors but joined with OR, so successors are
                        // listed even though they are excluded elsewhere.
                        if (aktRowFilter.IndexOf(" id =") > -1)

                            aktRowFilter += string.Format(" OR id = '{0}' ", v.Replace("'", ""));

                        else

                            aktRowFilter += string.Format(" ( id = '{0}' ", v.Replace("'", ""));

                    }

                    aktRowFilter += " )";

                }

                // Closes the parenthesis opened before rowFilter.
                aktRowFilter += " )";

                // pridani podmínky kvuli nasupcům - je to jen nastupce ale nebyl nalezen v číselníku, v takovém případě se má ocislni defaultní pobocka - kodCiselniku = 1

                if (dvVse.Count == 0 && (nastupci == null || nastupci == ""))

                    aktRowFilter += " and " + rowFilter;

                 

            }

            else



                aktRowFilter += "kodCiselniku = '1'";



            // Outside filter mode, rows with a successor and rows whose jednorazovy is not 'N' are
            // always hidden.
            if (!JsemVeFiltru)

                aktRowFilter += " and nastupce is null ";


            if (!JsemVeFiltru)

                if (aktRowFilter != "") 
                    aktRowFilter += " and jednorazovy='N' ";

                else

                    aktRowFilter += "jednorazovy='N' ";


            return aktRowFilter;

        }





        /// <summary>
        /// Marks repeated ids in the view with kodCiselniku 0 and saves the current filter into
        /// rowFilter for OdfiltrujDuplicity.
        /// </summary>
        private void NastavKod1()

        {

            if (CurrentDataView != null && zakazka_id != null)

            {

                rowFilter = CurrentDataView.RowFilter;



                bool pridano = false;



                if (CurrentDataView.RowFilter.IndexOf("kodCiselniku = '1'") != -1)

                {

                    pridano = true;



                    // Swaps the kodCiselniku condition for an always-true term, so changing
                    // kodCiselniku in the loop does not alter the set of rows being enumerated.
                    CurrentDataView.RowFilter = CurrentDataView.RowFilter.Replace("kodCiselniku = '1'", "66=66");

                }



                // A fresh Guid as the previous id, so the first row never counts as a repeat.
                string guidPrazdny = Guid.NewGuid().ToString();



                foreach (DataRowView drvRow in CurrentDataView)

                {

                    string guid = drvRow["id"].ToString();



                    // Only adjacent repeats under the current sort are caught: ids A, A, B give
                    // the second A the value 0.
                    if (guidPrazdny == guid)

                        if (drvRow["kodCiselniku"].ToString() != "0")

                            drvRow["kodCiselniku"] = 0;



                    guidPrazdny = guid;

                }



                if (pridano)

                    CurrentDataView.RowFilter = CurrentDataView.RowFilter.Replace("66=66", "kodCiselniku = '1'");



                // Commits the edits in the private copy so they are not left as pending changes.
                CurrentDataView.Table.AcceptChanges();

            }



        }



        /// <summary>

        /// Není v systému možno odfiltrovat duplicity

        /// díky kodPobocky a nastupci kde je omezení unique

        /// </summary>

        private void OdfiltrujDuplicity()

        {

            // Runs only after a contract has been chosen.
            if (CurrentDataView == null || zakazka_id == null) return;



            // Sorting by kodPobocky makes equal codes adjacent, so one pass finds them; this
            // replaces the sort carried over in PrenactiSe.
            CurrentDataView.Sort = "kodPobocky";



            string nazevPobockyPrazdny = Guid.NewGuid().ToString();



            // vrati hezké seňazení podle názvu pobočky (ale kdo to řadí)

            foreach (DataRowView drvRow in CurrentDataView)

            {

                string nazevPobocky = drvRow["kodPobocky"].ToString();



                // Example: codes P1, P1, P2 in sorted order get 1, 0, 1, so only the first P1 and
                // P2 pass the final filter.
                if (nazevPobockyPrazdny != nazevPobocky)

                    drvRow["kodCiselniku"] = 1;

                else

                    drvRow["kodCiselniku"] = 0;

                nazevPobockyPrazdny = drvRow["kodPobocky"].ToString();

            }



            CurrentDataView.Table.AcceptChanges();

            // Restores the filter saved by NastavKod1 and keeps only rows marked 1.
            CurrentDataView.RowFilter = rowFilter + " AND kodCiselniku = '1'";



        }



    }

}
