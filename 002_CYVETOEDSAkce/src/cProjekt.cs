/*
 * Holds one project record of the _eProjekt data-store object as a business object: each column
 * maps to a DB wrapper field, and each column property is gated by per-column read and write
 * rights. A save first runs ProvazatSUcastnikem and DataDoDT to fill one data row. It then
 * prepares system schedule entries through vytvorSystemoveHarmonogramy and
 * pripravSystemoveHarmonogramy. Last, inside one transaction, it writes the row, the participant,
 * the child records (array overload only), the schedules and the history, and rolls back on
 * failure. ServerLoad remembers the project type so a later save can tell whether it changed.
 * PridejDoNavrhu and VyradZNavrhu set and clear a lock made of a budget measure id and a locking
 * user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Data;
using System.Linq.Expressions;
using CYVETO.EDS.Base;
using CYVETO.EDS.Ciselniky;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.EDS.Akce
{
    [Serializable()]
	public class cProjekt : cIsprofinCommunication
	{
		public string s = "AA";
		private DBGuid eKodyKapitola_id;
		private DBString typ;
		private DBGuid eKodyPrioritaProjektu_id;
		private DBGuid eKodyFunkceStatu_id_1u;
		private DBGuid eKodyFunkceStatu_id;
		private DBGuid eKodyCinnost_id;
		private DBString cisloZadosti;
		private DBString cisloEDS;
		private DBString strukturalniFond;
		private DBInt rok;
		private DBString priorita;
		private DBString prioritaII;
		private DBGuid eKodyKapitola_id_trankap;
		private DBString dispBilance;
		private DBGuid cStredisko_id_trankap;
		private DBString nazev;
		private DBString typDokumentu;
		private DBString ulice;
		private DBString cisloEvidencni;
		private DBString cisloPopisne;
		private DBString cisloOrientacni;
		private DBString obec;
		private DBString dorucovaciPosta;
		private DBGuid eKodyUzemi_id;
		private DBString linie;
		private DBString psc;
		private DBGuid cStat_id;
		private DBString formaDotace;
		private DBGuid eKodyOdvetvoveTrideni_id;
		private DBDateTime datumVypracovani;
		private DBDateTime datumZapisu;
		private DBString vypracoval;
		private DBString vstupNaZaklade;
		private DBString individualni;
		private DBGuid eKodySKP_id;
		private DBInt vychoziRokIndikatoru;
		private DBInt cilovyRokIndikatoru;
		private DBGuid cStredisko_id;
		private DBGuid cMena_id;
		private DBDecimal kurzPrijeti;
		private DBDecimal kurzPrislibu;
		private DBDecimal kurzRozhodnuti;
		private DBDecimal kurzVyhodnoceni;
		private DBString deMinimis;
		private DBGuid eKodyTypuProjektu_id;
		private DBInt zacatek;
		private DBInt konec;
		private DBString projektEDS;
		private DBGuid cUzivatel_id_zamkl;
		private DBString evidCis;
		private DBGuid rezervaUni1;
		private DBString rezerva1;
		private DBString rezerva2;
		private DBGuid eProjektUcastnik_id_noFK;
		private DBGuid eRozpoctoveOpatreni_id;
		private DBString stav;
		private DBString unqCisloEDS;
		private DBInt hashIISSP;
		private DBString hashbyteCol;
		private DBGuid cRSPKodyZaznamovaJednotka_id;
		/// <summary>
		/// Participant saved along with the project. ProvazatSUcastnikem ties it to this project
		/// before each save. When it is null, the participant is linked only through
		/// eProjektUcastnik_id_noFK.
		/// </summary>
		private cProjektUcastnik ucastnik = null;
		/// <summary>
		/// Change number taken from the first history item in UpravHistoryPredSave. The array
		/// ServerSave stamps it onto the deletion history items it writes.
		/// </summary>
		private int poradoveCisloZmeny = 0;
		/// <summary>
		/// When true, the array ServerSave starts from the stored row loaded by ID instead of an
		/// empty template row.
		/// </summary>
		private bool ulozVsechno = false;
		/// <summary>
		/// Project type as it was at ServerLoad, compared with the current type by
		/// vytvorSystemoveHarmonogramy. After a failed save it is reset to null, so a project with
		/// a set type then counts as changed on its next save.
		/// </summary>
		private DBGuid eKodyTypProjektu_id_puvodni = DBGuid.Null;
		/// <summary>
		/// Backing field of eRozpoctoveOpatreni_id_noveUzamceni. It is not among the columns
		/// FillDataRowFromPropertiesBeforeSaveMDA writes, and only VyradZNavrhu reads it.
		/// </summary>
		DBGuid noveUzamceni;

		/// <summary>
		/// Stays zero until UpravHistoryPredSave has run on this instance.
		/// </summary>
		public int PoradoveCisloZmeny
		{
			get { return this.poradoveCisloZmeny; }
		}
		
		
		public cProjektUcastnik Ucastnik
		{
			get { return this.ucastnik; }
			// A participant without an ID gets a new GUID, and that ID is copied into
			// eProjektUcastnik_id_noFK directly, with no write-right check. Assigning null keeps
			// the stored ID. It throws only when there is neither a participant nor a stored ID,
			// so a project loaded with a participant ID can drop the in-memory object.
			set 
			{
				this.ucastnik = value;
				if (this.ucastnik != null)
				{
					if (String.IsNullOrEmpty(this.ucastnik.ID))
						this.ucastnik.ID = Guid.NewGuid().ToString();
					
					this.eProjektUcastnik_id_noFK = this.ucastnik.ID;
				}
				if (this.ucastnik == null && this.eProjektUcastnik_id_noFK.IsNull) 
					throw new System.Exception("Není vyplněn účastník ani jeho ID, prosím nahlaste tutu chybu hotline CYVETO");
			}
		}

		public bool UlozVsechno
		{
			get { return this.ulozVsechno; }
			set { this.ulozVsechno = value; }
		}
		
		/// <summary>
		/// dočasná nová hodnota eRozpoctoveOpatreni_id, ukládána do DB záznamu (při vyřazení ze správy se vloží do eRozpoctoveOpatreni_id)
		/// </summary>
		public DBGuid eRozpoctoveOpatreni_id_noveUzamceni
		{
			get { return noveUzamceni; }
			set { noveUzamceni = value; }
		}
		
		/// <summary>
		/// Pokusí se projekt přidat do zadaného návrhu, tedy zamknout si jej pro daný návrh 
		/// </summary>
		/// <param name="cUzivatel_id_zamkl"></param>
		/// <param name="eRozpoctoveOpatreni_id">Zadaný návrh pro zamknutí projektu</param>
		/// <returns>Výsledek pokusu o zamknutí projektu</returns>
		public VysledekNavrhuEnum PridejDoNavrhu(DBGuid cUzivatel_id_zamkl, DBGuid eRozpoctoveOpatreni_id)
		{
			// The checks run in order: a set budget measure id wins over a set locking user, and
			// both are set only when both are empty. Example: a project already in measure A that
			// is asked to join A again still gets ErrVJinemNavrhu. The assignments go through the
			// rights-checked setters, so without write right they can throw
			// OnlyInformationException.
			VysledekNavrhuEnum vysledek = VysledekNavrhuEnum.OK;
			//pokud je projekt zamčen
			//bez ohledu na uživatele, projekt nelze zamknout
			if (!this.ERozpoctoveOpatreni_id.IsNull) //pokud je zamčen v jiném návrhu
				vysledek = VysledekNavrhuEnum.ErrVJinemNavrhu;
			else if (!this.CUzivatel_id_zamkl.IsNull)
				vysledek = VysledekNavrhuEnum.ErrUzamcen;
			else
			{
				this.ERozpoctoveOpatreni_id = eRozpoctoveOpatreni_id;
				this.CUzivatel_id_zamkl = cUzivatel_id_zamkl;
			}

			return vysledek;
		}

		/// <summary>
		/// Odebere projekt ze zadaného návrhu (uvolní jej z návrhu a nastaví uzamčení na 0)
		/// </summary>
		public void VyradZNavrhu()
		{
			// Does nothing when the project is in no measure. Otherwise it either clears both lock
			// values or moves the project to the pending new measure, keeping the locking user as
			// it was.
			if (!ERozpoctoveOpatreni_id.IsNull)
			{
				// The new-lock value is tested both against null and through IsNull, so a
				// DBGuid holding a null value also clears the lock.
				if (eRozpoctoveOpatreni_id_noveUzamceni == null || eRozpoctoveOpatreni_id_noveUzamceni.IsNull)
				{
					ERozpoctoveOpatreni_id = null;
					CUzivatel_id_zamkl = null;
				}
				else
				{
					//pokud bude projekt opětovně zamčen nově, nastaví se dle aktivního návrhu
					ERozpoctoveOpatreni_id = eRozpoctoveOpatreni_id_noveUzamceni;
				}
			}
		}
		
		/// <summary>
		/// Vrátí návrh, ve kterém je projekt zamčen
		/// </summary>
		/// <returns>ID návrhu, ve kterém je projekt zamčen</returns>
		public DBGuid JsemVNavrhu()
		{
			// The value comes through the rights-checked getter, so without read right the caller
			// gets the access-denied marker, not the stored id.
			return ERozpoctoveOpatreni_id;
		}		

		/// <summary>
		/// Načte projekt a zapamatuje si jeho původní typ projektu
		/// </summary>
		/// <param name="Guid"></param>
		public override void ServerLoad(string Guid)
		{
			// ServerLoadMDA fills the fields from the stored row. The type is copied only
			// afterwards, so it holds the loaded value.
			this.ServerLoadMDA(Guid);
			this.eKodyTypProjektu_id_puvodni = this.EKodyTypuProjektu_id;
		}

		/// <summary>
		/// Propojí Projekt s Účastníkem (se všemi exporty se nyní načítá i účastník)
		/// </summary>
		private void ProvazatSUcastnikem()
		{
			// Without a participant object nothing happens here, so a project that has only
			// eProjektUcastnik_id_noFK keeps that link unchanged.
			if (this.ucastnik != null)
            {
                // The participant always receives this project's ID, so ID must already be set;
                // both ServerSave overloads assign it before calling this.
                this.ucastnik.EProjekt_id = this.ID;
                // A new participant ID and the link field are set only while the project is in no
                // budget measure. While it is locked, a participant without an ID stays without
                // one here.
                if (ERozpoctoveOpatreni_id.IsNull)
                {
                    if (String.IsNullOrEmpty(this.ucastnik.ID))
                    {
                        this.ucastnik.ID = Guid.NewGuid().ToString();
                    }
                    this.eProjektUcastnik_id_noFK = this.ucastnik.ID;
                }
				// The chapter is copied on every call, locked or not.
				ucastnik.EKodyKapitola_id = EKodyKapitola_id;
			}
		}

		public DataTable GetDataProUlozeniDoSouboru(DataTable vzor)
		{
			// A null template is replaced by a copy of the first table from FillEmpty. A given
			// template is filled in place and returned, so its row 0 must exist.
			if(vzor == null)
			{
				vzor = this.FillEmpty().Tables[0].Copy();
			}

            this.DataDoDT(vzor);
            
            // The id column is written separately because DataDoDT fills only the mapped columns,
            // and id is not one of them. An empty ID aborts the export with an exception.
            if (!String.IsNullOrEmpty(this.ID))
                vzor.Rows[0]["id"] = this.ID;
            else
                throw new Exception("Projekt.id nechce být null");

			// The table is named after the data-store object, _eProjekt. NastavPropertyDleSouboru
			// reads such a table back.
			vzor.TableName = this.SQLObjectName;

			return vzor;
		}

        public override void ServerSave()
        {
            //when we are saving we must be sure that 
            //the project has its ID set
            if (String.IsNullOrEmpty(this.ID) ||
                this.ID == Guid.Empty.ToString())
                this.ID = Guid.NewGuid().ToString();

            // Runs after the ID is set, because it hands that ID to the participant.
            this.ProvazatSUcastnikem();

            // FillEmpty supplies a fresh template, so this overload always writes from an empty
            // row, unlike the array overload with UlozVsechno.
            DataSet result = this.FillEmpty();

            //first data to datarow
            this.DataDoDT(result.Tables[0]);

            // Prepared before the transaction opens. It reads the type code and existing schedules
            // from the data store, and it returns an empty dictionary when nothing applies.
            Dictionary<cHarmonogram, SmallHistoricItem> systemoveHarmonogramy = this.vytvorSystemoveHarmonogramy();

            try
            {
                // The project row, the participant and each system schedule with its history item
                // are written in one transaction, each schedule before its history item. Unlike
                // the array overload, the participant and schedules get no business object here.
                this.BeginTransaction();
                //save the main object
                this.SaveDataSet(result);
                //then save the user

				if(ucastnik != null)
					this.ucastnik.ServerSave();

                if (systemoveHarmonogramy != null && systemoveHarmonogramy.Count > 0)
                {
                    foreach (var kvp in systemoveHarmonogramy)
                    {
                        kvp.Key.ServerSave();
                        kvp.Value.ServerSave();
                    }
                }
                this.CommitTransaction();
            }
            catch (System.Exception exr)
            {
                // After rollback the remembered type is cleared, so the next save of a typed
                // project treats the type as changed and prepares the system schedules again.
                this.RollbackTransaction();

                this.eKodyTypProjektu_id_puvodni = DBGuid.Null;
                this.resetObjekty();

                // A violation of the unique index on unqCisloEDS is recognised by the index name
                // in the message and becomes a user-facing message about a duplicate
                // identification number. Any other failure is rethrown unchanged.
                if (exr.Message.Contains("IX_UNQ_isp_eProjekt$unqCisloEDS"))
                    throw new System.Exception("Zadáváte Identifikační číslo, které již v DB existuje.");

                throw;
            }
        }

        public override void UpravHistoryPredSave(ref SmallHistoricItemCollection history)
        {
            // The change number comes from the first item before any removal, so it is captured
            // even if that item belongs to a removed property; at least one item is expected.
            if (history.Items[0] != null)
            {
                this.poradoveCisloZmeny = history.Items[0].PoradoveCisloZmeny;
            }

            // These six properties are dropped from the change history before the base class
            // handles it. Among them are Ucastnik and UlozVsechno, which are not columns, and
            // DatumZapisu, which DataDoDT overwrites on every save.
            history.RemoveItem("eProjekt_ID");
            history.RemoveItem("DatumZapisu");
            history.RemoveItem("Ucastnik");
            history.RemoveItem("TypDokumentu");
            history.RemoveItem("UlozVsechno");
            history.RemoveItem("CisloZadosti");

            base.UpravHistoryPredSave(ref history);

        }
		
		/// <summary>
		/// Saves the project with its children in one transaction and returns its ID. Any array may
		/// be null or empty. Every child receives this project's ID, and its Deleted flag then
		/// chooses between hard delete and save.
		/// </summary>
		internal string ServerSave(cHarmonogram[] harmonogramy, cParametr[] parametry, cCil[] cile, cBilance[] bilance, cIndikator[] indikatory, cPoznamka[] poznamky)
        {
            // Called before an ID is assigned below, while an unsaved project still has an empty
            // ID.
            base.JeToNovyObjektZalohujNastav();

            //když je ID null pak je to nový...
			if (String.IsNullOrEmpty(this.ID) ||
                this.ID == Guid.Empty.ToString())
				this.ID = Guid.NewGuid().ToString();
			
			this.ProvazatSUcastnikem();

            // Deletion history is built from the child arrays up front, before any child is
            // hard-deleted: one item per child marked Deleted. The items are saved at the end of
            // the transaction.
            SmallHistoricItemCollection hICMazani = this.smazaneZaznamyDoHistorie(harmonogramy, parametry, cile, bilance, indikatory, poznamky);
			
            DataSet result = null;

            // Without UlozVsechno the row starts from the empty template. With it, the stored row
            // is loaded and the remembered type is set to the current one, so for an existing
            // project vytvorSystemoveHarmonogramy then sees no type change.
            if (!this.UlozVsechno) 
            {
                result = this.FillEmpty();
            }
            else
            {
                result = this.LoadDataset(this.ID);
                this.eKodyTypProjektu_id_puvodni = this.EKodyTypuProjektu_id;
            }

            // When no stored row matches the ID, for instance for a project whose ID was just
            // generated, this falls back to the empty template.
            if (result.Tables[0].Rows.Count == 0)
            {
                result = this.FillEmpty();
            }

			//first data to datarow
			this.DataDoDT(result.Tables[0]);

            // Prepared after the row is filled and before the transaction opens, from the current
            // type and the remembered one.
            Dictionary<cHarmonogram, SmallHistoricItem> systemoveHarmonogramy = this.vytvorSystemoveHarmonogramy();

			this.BeginTransaction();
			try
			{
				//save the main object
                this.SaveDataSet(result);

                //then save the user
				if (this.ucastnik != null)
                {
                    // Unlike the parameterless ServerSave, the participant gets this project as
                    // its business object before it is saved.
                    this.ucastnik.BusinessObject = this;
					this.ucastnik.ServerSave();
                }
                
				// Each schedule gets this project's ID and business object and is then deleted or
				// saved, in array order, so deletions and saves interleave. Goals, balances and
				// notes below follow the same pattern.
				if (harmonogramy != null && harmonogramy.Length > 0)
				{
                    foreach (cHarmonogram akt in harmonogramy)
					{
						akt.EProjekt_id = this.ID;
                        akt.BusinessObject = this;
                        if (akt.Deleted) akt.ServerHardDelete(); else akt.ServerSave();
					}
				}
				
				// Parameters run in two passes: every deletion first, then every save, so within
				// this array deletions reach the database before any insert or update. Deleted
				// parameters are hard-deleted before BusinessObject is set. Indicators below use
				// the same two passes.
				if (parametry != null && parametry.Length > 0)
				{
                    foreach (cParametr akt in parametry)
                    {
                        akt.EProjekt_id = this.ID;
                        if (akt.Deleted) akt.ServerHardDelete();
                    }
                    foreach (cParametr akt in parametry)
                    {
                        akt.BusinessObject = this;
                        if (!akt.Deleted) akt.ServerSave();
                    }
				}
				
				if (cile != null && cile.Length > 0)
				{
                    foreach (cCil akt in cile)
					{
						akt.EProjekt_id = this.ID;
                        akt.BusinessObject = this;
                        if (akt.Deleted) akt.ServerHardDelete(); else akt.ServerSave();
					}
				}
				
				if (bilance != null && bilance.Length > 0)
				{
                    foreach (cBilance akt in bilance)
					{
						akt.EProjekt_id = this.ID;
                        akt.BusinessObject = this;
                        if (akt.Deleted) akt.ServerHardDelete(); else akt.ServerSave();
					}
				}
				
				if (indikatory != null && indikatory.Length > 0)
				{
                    foreach (cIndikator akt in indikatory)
                    {
                        akt.EProjekt_id = this.ID;
                        if (akt.Deleted) akt.ServerHardDelete();
                    }
                    foreach (cIndikator akt in indikatory)
                    {
                        akt.BusinessObject = this;
                        if (!akt.Deleted) akt.ServerSave();
                    }
				}
				if (poznamky != null && poznamky.Length > 0)
				{
                    foreach (cPoznamka akt in poznamky)
					{
                        akt.BusinessObject = this;
						akt.EProjekt_id = this.ID;
                        if (akt.Deleted) akt.ServerHardDelete(); else akt.ServerSave();
					}
				}
                // System schedules come last among the children, each with this project as
                // business object and each saved before its history item.
                if (systemoveHarmonogramy != null && systemoveHarmonogramy.Count > 0)
                {
                    foreach (var kvp in systemoveHarmonogramy)
                    {
                        kvp.Key.BusinessObject = this;
                        kvp.Key.ServerSave();
                        kvp.Value.ServerSave();
                    }
                }

                // Each deletion item is stamped with the change number captured by
                // UpravHistoryPredSave, replacing the one pridejDoHistorie gave it. It is also
                // bound to this project and to table isp_eProjekt.
                if (hICMazani != null && hICMazani.Items != null)
                {
                    foreach (SmallHistoricItem akt in hICMazani.Items)
                    {
                        akt.PoradoveCisloZmeny = this.poradoveCisloZmeny;
                        akt.IDObjektu = this.ID;
                        akt.TableName = "isp_eProjekt";
                        akt.ServerSave();
                    }
                }

				this.CommitTransaction();
			}
            catch (System.Data.SqlClient.SqlException sqlX)
            {
                // Same recovery as the parameterless ServerSave. In addition, a SQL message
                // starting with the checked text becomes SnahaZmenitHodnotuException.
                this.RollbackTransaction();

                this.eKodyTypProjektu_id_puvodni = DBGuid.Null;
                this.resetObjekty();

                if (sqlX.Message.Contains("IX_UNQ_isp_eProjekt$unqCisloEDS"))
                    throw new System.Exception("Zadáváte Identifikační číslo, které již v DB existuje.");
				
				if(sqlX.Message.StartsWith("Snaha změnit hodnotu"))
					throw new SnahaZmenitHodnotuException();
				
                throw;
            }
            catch
			{
				// Failures that are not SQL errors are rolled back and rethrown without
				// translation, after the same reset of the remembered type.
				this.RollbackTransaction();
                this.eKodyTypProjektu_id_puvodni = DBGuid.Null;
                this.resetObjekty();

                throw;
			}

            // Returns the ID, which may have been generated at the start of this call.
            return this.ID;
		}

        private void resetObjekty()
        {
        }
        
        private void pridejDoHistorie(SmallHistoricItemCollection hICMazani, string text, cIsprofinCommunication mazanyObjekt)
        {
            // The deleted child's row text is split across the two history values. Up to 255
            // characters go into StaraHodnota; longer text continues in NovaHodnota from index
            // 254. Text over 510 characters keeps 252 characters there, followed by "...".
            // Example: a 600-character row stores characters 0 to 254 in StaraHodnota and
            // characters 254 to 505 plus "..." in NovaHodnota.
            string mazany = mazanyObjekt.GetRowString();
            SmallHistoricItem newItem = this.CreateNewHistoricItem();
            newItem.IDObjektu = this.ID;
            newItem.Property = text + " - mazání záznamu.";
            if (mazany.Length > 255 * 2)
            {
                newItem.NovaHodnota = mazany.Substring(254, 252) + "...";
                newItem.StaraHodnota = mazany.Substring(0, 255);
            }
            else if (mazany.Length > 255)
            {
                newItem.NovaHodnota = mazany.Substring(254, mazany.Length - 255);
                newItem.StaraHodnota = mazany.Substring(0, 255);
            }
            else newItem.StaraHodnota = mazany;
            // The project's last change number is used here; the array ServerSave overwrites it
            // before saving.
            newItem.PoradoveCisloZmeny = SmallHistoricObjectUtils.GetPosledniZmena(this);
            hICMazani.AddItem(newItem);
        }

        private SmallHistoricItemCollection smazaneZaznamyDoHistorie(cHarmonogram[] harmonogramy, cParametr[] parametry, cCil[] cile, cBilance[] bilance, cIndikator[] indikatory, cPoznamka[] poznamky)
        {
            // Walks the six arrays in the order the save uses, skipping null or empty arrays, and
            // labels each deleted child with its kind. Children not marked Deleted add nothing, so
            // the result can be empty but is never null.
            SmallHistoricItemCollection hICMazani = new SmallHistoricItemCollection();

            if (harmonogramy != null && harmonogramy.Length > 0)
            {
                foreach (cHarmonogram akt in harmonogramy)
                {
                    if (akt.Deleted) this.pridejDoHistorie(hICMazani, "Harmonogram", akt);
                }
            }

            if (parametry != null && parametry.Length > 0)
            {
                foreach (cParametr akt in parametry)
                {
                    if (akt.Deleted) this.pridejDoHistorie(hICMazani, "Parametr", akt);
                }
            }

            if (cile != null && cile.Length > 0)
            {
                foreach (cCil akt in cile)
                {
                    if (akt.Deleted) this.pridejDoHistorie(hICMazani, "Cíl", akt);
                }
            }

            if (bilance != null && bilance.Length > 0)
            {
                foreach (cBilance akt in bilance)
                {
                    if (akt.Deleted) this.pridejDoHistorie(hICMazani, "Bilance", akt);
                }
            }

            if (indikatory != null && indikatory.Length > 0)
            {
                foreach (cIndikator akt in indikatory)
                {
                    if (akt.Deleted) this.pridejDoHistorie(hICMazani, "Indikátor", akt);
                }
            }
            if (poznamky != null && poznamky.Length > 0)
            {
                foreach (cPoznamka akt in poznamky)
                {
                    if (akt.Deleted) this.pridejDoHistorie(hICMazani, "Poznámka", akt);
                }
            }

            return hICMazani;
        }

        #region překopírovaná způsoby načítání dat

        public void NastavPropertyDleSouboru(DataTable data)
        {
            // Reverses GetDataProUlozeniDoSouboru: row 0 fills the fields, and its id column sets
            // ID. Unlike ServerLoad, the remembered project type is left as it was.
            FillPropertiesFromDataRowAfterLoadMDA(data.Rows[0]);
            this.ID = data.Rows[0]["id"].ToString();
        }

        private void DataDoDT(DataTable dt)
        {
            // The entry date is set to server time on every save, written to the field directly,
            // so any earlier value is replaced.
            datumZapisu = (DBDateTime)Enviroment.ServerInfo.Now;

			// eKodyKapitola_id_trankap defaults to EKodyKapitola_id when it is empty, before the
			// row is filled.
			if (this.EKodyKapitola_id_trankap.IsNull)
				this.EKodyKapitola_id_trankap = this.EKodyKapitola_id;

            // Only row 0 of the table is filled.
            this.FillDataRowFromPropertiesBeforeSaveMDA(dt.Rows[0]);
        }

        #endregion

        /// <summary>
        /// Obsluha záchozího - vychozího - šablonového dataTable
        /// </summary>
        protected override void of_DataVychozi()
        {
            // Defaults are skipped for the clone session id. The year, both indicator years, the
            // state and the currency come from the session, and all four exchange rates start at
            // 1.
            if (this.SessionId != cBaseDataCommunication.CloneGuid)
            {
                base.of_DataVychozi();
                this.rok = cIsprofinMain.VratRok(this.SessionId);
                this.vychoziRokIndikatoru = this.rok;
                this.cilovyRokIndikatoru = this.rok;
                this.zacatek = 5000;
                this.konec = 0;
                this.cStat_id = cIsprofinMain.VratDefaultStat(this.SessionId);
                this.kurzPrijeti = 1;
                this.kurzPrislibu = 1;
                this.kurzRozhodnuti = 1;
                this.kurzVyhodnoceni = 1;
                this.typDokumentu = "N";
                this.projektEDS = "E";
                this.stav = "N";
                this.datumZapisu = (DBDateTime)Enviroment.ServerInfo.Now;
                this.cMena_id = cIsprofinMain.VratDefaultMena(this.SessionId);
                // This is the only default set through a property. Without write right on
                // vypracoval it can therefore throw OnlyInformationException. The value is the
                // domain and user name of the running process.
                this.Vypracoval = System.Environment.UserDomainName + "\\" + System.Environment.UserName;
            }
        }

		public override void ServerDelete(string guid)
		{
			// An object not loaded yet is first loaded from guid before the base delete runs.
			if (this.JeToNovyObjekt)
				this.ServerLoad(guid);

			base.ServerDelete(guid);
		}

        public override void ServerHardDelete(string guid)
        {
            cProjektUcastnik ucst = null;

            if (this.JeToNovyObjekt)
                this.ServerLoad(guid);

            // The participant is removed by its stored ID in the same transaction, before the
            // project row, so a failure in either step rolls both back. Without a stored
            // participant ID only the project is deleted.
            if (!this.eProjektUcastnik_id_noFK.IsNull)
                ucst = new cProjektUcastnik(this.SessionId);

            try
            {
                this.BeginTransaction();

                if (ucst != null)
                    ucst.ServerHardDelete(this.eProjektUcastnik_id_noFK.ToString());

                base.ServerHardDelete(guid);

                this.CommitTransaction();

            }
            catch (System.Exception)
            {
                this.RollbackTransaction();

                throw;
            }
        }

        private static string sqlText(string hodnota)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal in the
            // filters built below. Null stays null.
            return hodnota == null ? null : hodnota.Replace("'", "''");
        }

        internal static Dictionary<cHarmonogram, SmallHistoricItem> pripravSystemoveHarmonogramy(string sessionId, string akce, string eKodyTypuProjektu_id, string eProjekt_id, DBDateTime datumSchvaleni)
        {
            // Builds, without saving anything, one schedule and one history item for each schedule
            // code configured for the project type and action. The caller saves each key before
            // its value. When nothing is configured the dictionary is empty.
            Dictionary<cHarmonogram, SmallHistoricItem> systemoveHarmonogramy = new Dictionary<cHarmonogram, SmallHistoricItem>();

            // A missing approval date becomes the current server time, which is then used as both
            // the start and the end date.
            if (datumSchvaleni.IsNull)
            {
                datumSchvaleni = (DBDateTime)Enviroment.ServerInfo.Now;
            }

            DataTable dtHarmonogramyTypu = CYVETODataCommunication.GetDataTableFromDataStore("_eKodyHarmonogramTypProjektu", sessionId, string.Format(" ( isp_eKodyTypuProjektu_id = '{0}' AND akce = '{1}' ) ", sqlText(eKodyTypuProjektu_id), sqlText(akce)), new CYVETODataCommunication.CYVETODataProviderParameters());
            
            // This check only skips the loop; an empty table gives the same empty result.
            if (dtHarmonogramyTypu.Rows.Count > 0)
            {
                foreach (DataRow drHarmonogramyTypu in dtHarmonogramyTypu.Rows)
                {
                    cHarmonogram hSystemovy = new cHarmonogram(sessionId);

                    string eKodyHarmonogram_id = drHarmonogramyTypu["isp_eKodyHarmonogram_id"].ToString();

                    DataTable dtUzHarmonogramyProTento1Harmonogram = CYVETODataCommunication.GetDataTableFromDataStore("_eHarmonogram", sessionId, string.Format("( eProjekt_id = '{0}' AND eKodyHarmonogram_id = '{1}' )", sqlText(eProjekt_id), sqlText(eKodyHarmonogram_id)), new CYVETODataCommunication.CYVETODataProviderParameters());

                    string abchDatumUkonceni = "";

                    // If the project has no schedule of this code, a new one is created at
                    // sequence 1, with start marked min and end marked max. Otherwise the first
                    // existing one is loaded, its old end date is kept for history, and both dates
                    // are overwritten while its sequence number and markers stay.
                    if (dtUzHarmonogramyProTento1Harmonogram.Rows.Count == 0)
                    {
                        hSystemovy.DatumZahajeni = datumSchvaleni;
                        hSystemovy.DatumUkonceni = datumSchvaleni;
                        hSystemovy.ZavaznostDatumZahajeni = "min";
                        hSystemovy.ZavaznostDatumUkonceni = "max";
                        hSystemovy.EProjekt_id = eProjekt_id;
                        hSystemovy.EKodyHarmonogram_id = eKodyHarmonogram_id;
                        hSystemovy.PoradoveCislo = 1;
                    }
                    else
                    {
                        hSystemovy.ServerLoad(dtUzHarmonogramyProTento1Harmonogram.Rows[0]["id"].ToString());
                        abchDatumUkonceni = hSystemovy.DatumUkonceni.ToString();
                        hSystemovy.DatumZahajeni = datumSchvaleni;
                        hSystemovy.DatumUkonceni = datumSchvaleni;
                    }

                    // The project is loaded only when exactly one row matches its id. Otherwise pr
                    // keeps an empty ID, the schedule gets no business object and the history
                    // change number is 1.
                    cProjekt pr = new cProjekt(sessionId);
                    int jehoPocet = CYVETODataCommunication.GetResultRowCountFromDataStore("_eProjekt", sessionId, eProjekt_id, null, new CYVETODataCommunication.CYVETODataProviderParameters());
                    if (jehoPocet == 1)
                    {
                        pr.ServerLoad(eProjekt_id);
                        hSystemovy.BusinessObject = pr;
                    }

                    // The schedule code is loaded only to put its KodRadku into the history label.
                    cKodyHarmonogram kh = new cKodyHarmonogram(sessionId);
                    kh.ServerLoad(eKodyHarmonogram_id);

                    SmallHistoricItem historicItem = new SmallHistoricItem(sessionId, "cHistoryGeneral");
                    historicItem.TableName = "isp_eProjekt";
                    historicItem.IDObjektu = eProjekt_id;
                    // A new schedule still has an empty ID here, so its old value is empty and its
                    // label reads as a new record. A loaded one shows the old and the new end
                    // date. Example: a project whose last change number is 4 gets 5.
                    historicItem.StaraHodnota = String.IsNullOrEmpty(hSystemovy.ID) ? String.Empty : abchDatumUkonceni;
                    historicItem.NovaHodnota = hSystemovy.DatumUkonceni.ToString();
                    historicItem.PoradoveCisloZmeny = String.IsNullOrEmpty(pr.ID) ? 1 : SmallHistoricObjectUtils.GetPosledniZmena(pr) + 1;
                    historicItem.Property = (String.IsNullOrEmpty(hSystemovy.ID) ? "Harmonogram - nový záznam, " : "Harmonogram - změna, ") + kh.KodRadku.ToString();

                    systemoveHarmonogramy.Add(hSystemovy, historicItem);
                }
            }
            return systemoveHarmonogramy;
        }

        /// <summary>
        /// Adds system schedule entries only when the project type is set and the project is new or its type
        /// differs from the type remembered at load time, and only for type codes E0 to E3, using action "Z". In every
        /// other case it returns an empty dictionary, never null.
        /// </summary>
        private Dictionary<cHarmonogram, SmallHistoricItem> vytvorSystemoveHarmonogramy()
        {
            Dictionary<cHarmonogram, SmallHistoricItem> systemoveHarmonogramy = new Dictionary<cHarmonogram, SmallHistoricItem>();

            // Example: a project loaded with type X and saved again with type X gets no entries. A
            // new project gets them on its first save (a copy of a loaded project is new, though it keeps its type).
            if (!this.eKodyTypuProjektu_id.IsNull && (this.JeToNovyObjekt || this.eKodyTypuProjektu_id != this.eKodyTypProjektu_id_puvodni))
            {
                cKodyTypuProjektu ktp = new cKodyTypuProjektu(this.SessionId);
                ktp.ServerLoad(this.EKodyTypuProjektu_id.ToString());
                if (ktp.KodTypProjektu == "E0" ||
                    ktp.KodTypProjektu == "E1" ||
                    ktp.KodTypProjektu == "E2" ||
                    ktp.KodTypProjektu == "E3")
                { 
                    // The approval date is passed as null, so pripravSystemoveHarmonogramy uses
                    // the current server time.
                    systemoveHarmonogramy = cProjekt.pripravSystemoveHarmonogramy(this.SessionId.ToString(), "Z", this.EKodyTypuProjektu_id.ToString(), this.ID, DBDateTime.Null);
                }
            }

            return systemoveHarmonogramy;
        }

		private cProjekt()
		{
		}

		public cProjekt(DBGuid sId) : base(sId)
		{
		}

		public override string SQLObjectName
		{
			// Name of the data-store object used for loads and counts, and as the exported table
			// name.
			get { return "_eProjekt"; }
		}

		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			// Fills only the listed properties from the row, chosen by the names in the Properties
			// enum.
			base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}

		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			// Each column is read as text and cast to its wrapper type, so every listed column
			// must exist in the row or DataRow indexing throws. The fields are set directly, so no
			// read or write rights are checked while loading.
			eKodyKapitola_id = (DBGuid)dr["eKodyKapitola_id"].ToString();
			typ = (DBString)dr["typ"].ToString();
			eKodyPrioritaProjektu_id = (DBGuid)dr["eKodyPrioritaProjektu_id"].ToString();
			eKodyFunkceStatu_id_1u = (DBGuid)dr["eKodyFunkceStatu_id_1u"].ToString();
			eKodyFunkceStatu_id = (DBGuid)dr["eKodyFunkceStatu_id"].ToString();
			eKodyCinnost_id = (DBGuid)dr["eKodyCinnost_id"].ToString();
			cisloZadosti = (DBString)dr["cisloZadosti"].ToString();
			cisloEDS = (DBString)dr["cisloEDS"].ToString();
			strukturalniFond = (DBString)dr["strukturalniFond"].ToString();
			rok = (DBInt)dr["rok"].ToString();
			priorita = (DBString)dr["priorita"].ToString();
			prioritaII = (DBString)dr["prioritaII"].ToString();
			eKodyKapitola_id_trankap = (DBGuid)dr["eKodyKapitola_id_trankap"].ToString();
			dispBilance = (DBString)dr["dispBilance"].ToString();
			cStredisko_id_trankap = (DBGuid)dr["cStredisko_id_trankap"].ToString();
			nazev = (DBString)dr["nazev"].ToString();
			typDokumentu = (DBString)dr["typDokumentu"].ToString();
			ulice = (DBString)dr["ulice"].ToString();
			cisloEvidencni = (DBString)dr["cisloEvidencni"].ToString();
			cisloPopisne = (DBString)dr["cisloPopisne"].ToString();
			cisloOrientacni = (DBString)dr["cisloOrientacni"].ToString();
			obec = (DBString)dr["obec"].ToString();
			dorucovaciPosta = (DBString)dr["dorucovaciPosta"].ToString();
			eKodyUzemi_id = (DBGuid)dr["eKodyUzemi_id"].ToString();
			linie = (DBString)dr["linie"].ToString();
			psc = (DBString)dr["psc"].ToString();
			cStat_id = (DBGuid)dr["cStat_id"].ToString();
			formaDotace = (DBString)dr["formaDotace"].ToString();
			eKodyOdvetvoveTrideni_id = (DBGuid)dr["eKodyOdvetvoveTrideni_id"].ToString();
			datumVypracovani = (DBDateTime)dr["datumVypracovani"].ToString();
			datumZapisu = (DBDateTime)dr["datumZapisu"].ToString();
			vypracoval = (DBString)dr["vypracoval"].ToString();
			vstupNaZaklade = (DBString)dr["vstupNaZaklade"].ToString();
			individualni = (DBString)dr["individualni"].ToString();
			eKodySKP_id = (DBGuid)dr["eKodySKP_id"].ToString();
			vychoziRokIndikatoru = (DBInt)dr["vychoziRokIndikatoru"].ToString();
			cilovyRokIndikatoru = (DBInt)dr["cilovyRokIndikatoru"].ToString();
			cStredisko_id = (DBGuid)dr["cStredisko_id"].ToString();
			cMena_id = (DBGuid)dr["cMena_id"].ToString();
			kurzPrijeti = (DBDecimal)dr["kurzPrijeti"].ToString();
			kurzPrislibu = (DBDecimal)dr["kurzPrislibu"].ToString();
			kurzRozhodnuti = (DBDecimal)dr["kurzRozhodnuti"].ToString();
			kurzVyhodnoceni = (DBDecimal)dr["kurzVyhodnoceni"].ToString();
			deMinimis = (DBString)dr["deMinimis"].ToString();
			eKodyTypuProjektu_id = (DBGuid)dr["eKodyTypuProjektu_id"].ToString();
			zacatek = (DBInt)dr["zacatek"].ToString();
			konec = (DBInt)dr["konec"].ToString();
			projektEDS = (DBString)dr["projektEDS"].ToString();
			cUzivatel_id_zamkl = (DBGuid)dr["cUzivatel_id_zamkl"].ToString();
			evidCis = (DBString)dr["evidCis"].ToString();
			rezervaUni1 = (DBGuid)dr["rezervaUni1"].ToString();
			rezerva1 = (DBString)dr["rezerva1"].ToString();
			rezerva2 = (DBString)dr["rezerva2"].ToString();
			eProjektUcastnik_id_noFK = (DBGuid)dr["eProjektUcastnik_id_noFK"].ToString();
			eRozpoctoveOpatreni_id = (DBGuid)dr["eRozpoctoveOpatreni_id"].ToString();
			stav = (DBString)dr["stav"].ToString();
			unqCisloEDS = (DBString)dr["unqCisloEDS"].ToString();
			hashIISSP = (DBInt)dr["hashIISSP"].ToString();
			hashbyteCol = (DBString)dr["hashbyteCol"].ToString();
			cRSPKodyZaznamovaJednotka_id = (DBGuid)dr["cRSPKodyZaznamovaJednotka_id"].ToString();
		}

		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			// Writes every mapped field except unqCisloEDS, hashIISSP and hashbyteCol, which
			// OnlySelectColumns marks as read-only. Values come from the fields, not from the
			// rights-checked properties.
			dr["eKodyKapitola_id"] = eKodyKapitola_id.Value;
			dr["typ"] = typ.Value;
			dr["eKodyPrioritaProjektu_id"] = eKodyPrioritaProjektu_id.Value;
			dr["eKodyFunkceStatu_id_1u"] = eKodyFunkceStatu_id_1u.Value;
			dr["eKodyFunkceStatu_id"] = eKodyFunkceStatu_id.Value;
			dr["eKodyCinnost_id"] = eKodyCinnost_id.Value;
			dr["cisloZadosti"] = cisloZadosti.Value;
			dr["cisloEDS"] = cisloEDS.Value;
			dr["strukturalniFond"] = strukturalniFond.Value;
			dr["rok"] = rok.Value;
			dr["priorita"] = priorita.Value;
			dr["prioritaII"] = prioritaII.Value;
			dr["eKodyKapitola_id_trankap"] = eKodyKapitola_id_trankap.Value;
			dr["dispBilance"] = dispBilance.Value;
			dr["cStredisko_id_trankap"] = cStredisko_id_trankap.Value;
			dr["nazev"] = nazev.Value;
			dr["typDokumentu"] = typDokumentu.Value;
			dr["ulice"] = ulice.Value;
			dr["cisloEvidencni"] = cisloEvidencni.Value;
			dr["cisloPopisne"] = cisloPopisne.Value;
			dr["cisloOrientacni"] = cisloOrientacni.Value;
			dr["obec"] = obec.Value;
			dr["dorucovaciPosta"] = dorucovaciPosta.Value;
			dr["eKodyUzemi_id"] = eKodyUzemi_id.Value;
			dr["linie"] = linie.Value;
			dr["psc"] = psc.Value;
			dr["cStat_id"] = cStat_id.Value;
			dr["formaDotace"] = formaDotace.Value;
			dr["eKodyOdvetvoveTrideni_id"] = eKodyOdvetvoveTrideni_id.Value;
			dr["datumVypracovani"] = datumVypracovani.Value;
			dr["datumZapisu"] = datumZapisu.Value;
			dr["vypracoval"] = vypracoval.Value;
			dr["vstupNaZaklade"] = vstupNaZaklade.Value;
			dr["individualni"] = individualni.Value;
			dr["eKodySKP_id"] = eKodySKP_id.Value;
			dr["vychoziRokIndikatoru"] = vychoziRokIndikatoru.Value;
			dr["cilovyRokIndikatoru"] = cilovyRokIndikatoru.Value;
			dr["cStredisko_id"] = cStredisko_id.Value;
			dr["cMena_id"] = cMena_id.Value;
			dr["kurzPrijeti"] = kurzPrijeti.Value;
			dr["kurzPrislibu"] = kurzPrislibu.Value;
			dr["kurzRozhodnuti"] = kurzRozhodnuti.Value;
			dr["kurzVyhodnoceni"] = kurzVyhodnoceni.Value;
			dr["deMinimis"] = deMinimis.Value;
			dr["eKodyTypuProjektu_id"] = eKodyTypuProjektu_id.Value;
			dr["zacatek"] = zacatek.Value;
			dr["konec"] = konec.Value;
			dr["projektEDS"] = projektEDS.Value;
			dr["cUzivatel_id_zamkl"] = cUzivatel_id_zamkl.Value;
			dr["evidCis"] = evidCis.Value;
			dr["rezervaUni1"] = rezervaUni1.Value;
			dr["rezerva1"] = rezerva1.Value;
			dr["rezerva2"] = rezerva2.Value;
			dr["eProjektUcastnik_id_noFK"] = eProjektUcastnik_id_noFK.Value;
			dr["eRozpoctoveOpatreni_id"] = eRozpoctoveOpatreni_id.Value;
			dr["stav"] = stav.Value;
			dr["cRSPKodyZaznamovaJednotka_id"] = cRSPKodyZaznamovaJednotka_id.Value;
		}

		public override bool JeToModelovanyObjekt
		{
			get { return true; }
		}

		public override bool UseStandard4Procedures
		{
			get { return true; }
		}

		public static List<cProjekt> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			// Each static loader builds a throwaway instance only to reach the generic base
			// loaders with this session.
			return new cProjekt(sId).LoadToList<cProjekt>(_where, _addp, null);
		}

		public static List<cProjekt> LoadToList(DBGuid sId, DataTable dataTable)
		{
			return new cProjekt(sId).LoadToList<cProjekt>(dataTable);
		}

		public static List<cProjekt> LoadToList(DBGuid sId, Expression<Func<cProjekt, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			// The lambda is turned into a SQL where clause, and the parameters it needs go into
			// _addp, which may come back changed through the ref argument.
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, false);
			return new cProjekt(sId).LoadToList<cProjekt>(where, _addp, null);
		}

		public static int GetRecordsCount(DBGuid sId, Expression<Func<cProjekt, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, false);
			// Counts through a select-count over _eProjekt with the translated filter.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cProjekt(sId).SQLObjectName, sId, where, parameters);
		}

		public static bool ExistsRecords(DBGuid sId, Expression<Func<cProjekt, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			// True when the count for the translated filter is at least one.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		public static cProjekt GetSingleOrNull(DBGuid sId, Expression<Func<cProjekt, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, false);
			// The optional text is passed on for the case where more than one record matches.
			return new cProjekt(sId).GetSingleOrNull<cProjekt>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		public static cProjekt GetSingleOrNull(DBGuid sId, Expression<Func<cProjekt, bool>> expression, string textProViceZaznamuOnlyMessageBoxException)
		{
			// Shortcut that passes null parameters.
			return GetSingleOrNull(sId, expression, null, textProViceZaznamuOnlyMessageBoxException);
		}

		/// <summary>
		/// Nový, dosud neuložený projekt přihlášeného uživatele (s výchozími hodnotami konstruktoru).
		/// </summary>
		public static cProjekt CreateNewBusObject()
		{
			// Uses the current session's id rather than one passed in.
			return new cProjekt(Session.Current.ID);
		}

		public static cProjekt GetSingle(DBGuid sId, Expression<Func<cProjekt, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, false);
			// Like GetSingleOrNull, but it also takes a text for the case where no record matches.
			return new cProjekt(sId).GetSingle<cProjekt>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		public override string NazevPropertyProViditelnost
		{
			// The base class is given cStredisko_id and module EDS for its visibility rules.
			get { return "cStredisko_id"; }
		}

		public override string ModulProViditelnost
		{
			get { return "EDS"; }
		}

		[XmlIgnore]
		public override Dictionary<string, string> InsertValuesSQL
		{
			get
			{
				// On insert, CisloZadosti is taken from this database function, fed with the
				// session, the chapter, projektEDS and the entered value. Each get returns a new
				// dictionary.
				return new Dictionary<string, string>() { { "CisloZadosti", "dbo.fnc__eProjektCisloZadosti(@sessionid,@eKodyKapitola_id,@projektEDS,@cisloZadosti)" } };
			}
		}

		public override List<string> OnlySelectColumns
		{
			get
			{
				// These three columns are only read. They have getter-only properties and are not
				// written by FillDataRowFromPropertiesBeforeSaveMDA.
				return new List<string>() { "UnqCisloEDS", "HashIISSP", "HashbyteCol" };
			}
		}

		/// <summary>
		/// Each column property follows this pattern. The getter returns the access-denied marker
		/// when read right is missing. The setter throws only when write right is missing and the
		/// value is neither that marker nor equal to the stored one. Example: without write right,
		/// assigning the current value or the marker is silently ignored, so loaded data can be
		/// assigned back unchanged.
		/// </summary>
		public DBGuid EKodyKapitola_id
		{
			get
			{
				if (this.IsAccessRead("eKodyKapitola_id")) return eKodyKapitola_id; else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("eKodyKapitola_id") && value != (DBGuid)DBGuid.AccessDeny && !eKodyKapitola_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/eKodyKapitola_id)");
				if (this.IsAccessWrite("eKodyKapitola_id"))
					eKodyKapitola_id = value;
			}
		}

		public DBString Typ
		{
			get
			{
				if (this.IsAccessRead("typ")) return typ; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("typ") && value != (DBString)DBString.AccessDeny && !typ.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/typ)");
				if (this.IsAccessWrite("typ"))
					typ = value;
			}
		}

		public DBGuid EKodyPrioritaProjektu_id
		{
			get
			{
				if (this.IsAccessRead("eKodyPrioritaProjektu_id")) return eKodyPrioritaProjektu_id; else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("eKodyPrioritaProjektu_id") && value != (DBGuid)DBGuid.AccessDeny && !eKodyPrioritaProjektu_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/eKodyPrioritaProjektu_id)");
				if (this.IsAccessWrite("eKodyPrioritaProjektu_id"))
					eKodyPrioritaProjektu_id = value;
			}
		}

		public DBGuid EKodyFunkceStatu_id_1u
		{
			get
			{
				if (this.IsAccessRead("eKodyFunkceStatu_id_1u")) return eKodyFunkceStatu_id_1u; else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("eKodyFunkceStatu_id_1u") && value != (DBGuid)DBGuid.AccessDeny && !eKodyFunkceStatu_id_1u.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/eKodyFunkceStatu_id_1u)");
				if (this.IsAccessWrite("eKodyFunkceStatu_id_1u"))
					eKodyFunkceStatu_id_1u = value;
			}
		}

		public DBGuid EKodyFunkceStatu_id
		{
			get
			{
				if (this.IsAccessRead("eKodyFunkceStatu_id")) return eKodyFunkceStatu_id; else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("eKodyFunkceStatu_id") && value != (DBGuid)DBGuid.AccessDeny && !eKodyFunkceStatu_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/eKodyFunkceStatu_id)");
				if (this.IsAccessWrite("eKodyFunkceStatu_id"))
					eKodyFunkceStatu_id = value;
			}
		}

		public DBGuid EKodyCinnost_id
		{
			get
			{
				if (this.IsAccessRead("eKodyCinnost_id")) return eKodyCinnost_id; else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("eKodyCinnost_id") && value != (DBGuid)DBGuid.AccessDeny && !eKodyCinnost_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/eKodyCinnost_id)");
				if (this.IsAccessWrite("eKodyCinnost_id"))
					eKodyCinnost_id = value;
			}
		}

		/// <summary>
		/// On insert its value comes from the database function in InsertValuesSQL, and
		/// UpravHistoryPredSave keeps it out of the change history.
		/// </summary>
		public DBString CisloZadosti
		{
			get
			{
				if (this.IsAccessRead("cisloZadosti")) return cisloZadosti; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("cisloZadosti") && value != (DBString)DBString.AccessDeny && !cisloZadosti.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/cisloZadosti)");
				if (this.IsAccessWrite("cisloZadosti"))
					cisloZadosti = value;
			}
		}

		public DBString CisloEDS
		{
			get
			{
				if (this.IsAccessRead("cisloEDS")) return cisloEDS; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("cisloEDS") && value != (DBString)DBString.AccessDeny && !cisloEDS.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/cisloEDS)");
				if (this.IsAccessWrite("cisloEDS"))
					cisloEDS = value;
			}
		}

		public DBString StrukturalniFond
		{
			get
			{
				if (this.IsAccessRead("strukturalniFond")) return strukturalniFond; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("strukturalniFond") && value != (DBString)DBString.AccessDeny && !strukturalniFond.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/strukturalniFond)");
				if (this.IsAccessWrite("strukturalniFond"))
					strukturalniFond = value;
			}
		}

		/// <summary>
		/// of_DataVychozi fills it from the session year, and both indicator years start equal to
		/// it.
		/// </summary>
		public DBInt Rok
		{
			get
			{
				if (this.IsAccessRead("rok")) return rok; else return (DBInt)DBInt.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("rok") && value != (DBInt)DBInt.AccessDeny && !rok.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/rok)");
				if (this.IsAccessWrite("rok"))
					rok = value;
			}
		}

		public DBString Priorita
		{
			get
			{
				if (this.IsAccessRead("priorita")) return priorita; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("priorita") && value != (DBString)DBString.AccessDeny && !priorita.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/priorita)");
				if (this.IsAccessWrite("priorita"))
					priorita = value;
			}
		}

		public DBString PrioritaII
		{
			get
			{
				if (this.IsAccessRead("prioritaII")) return prioritaII; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("prioritaII") && value != (DBString)DBString.AccessDeny && !prioritaII.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/prioritaII)");
				if (this.IsAccessWrite("prioritaII"))
					prioritaII = value;
			}
		}

		/// <summary>
		/// DataDoDT sets it to EKodyKapitola_id at save time when it is empty.
		/// </summary>
		public DBGuid EKodyKapitola_id_trankap
		{
			get
			{
				if (this.IsAccessRead("eKodyKapitola_id_trankap")) return eKodyKapitola_id_trankap; else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("eKodyKapitola_id_trankap") && value != (DBGuid)DBGuid.AccessDeny && !eKodyKapitola_id_trankap.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/eKodyKapitola_id_trankap)");
				if (this.IsAccessWrite("eKodyKapitola_id_trankap"))
					eKodyKapitola_id_trankap = value;
			}
		}

		public DBString DispBilance
		{
			get
			{
				if (this.IsAccessRead("dispBilance")) return dispBilance; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("dispBilance") && value != (DBString)DBString.AccessDeny && !dispBilance.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/dispBilance)");
				if (this.IsAccessWrite("dispBilance"))
					dispBilance = value;
			}
		}

		public DBGuid CStredisko_id_trankap
		{
			get
			{
				if (this.IsAccessRead("cStredisko_id_trankap")) return cStredisko_id_trankap; else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("cStredisko_id_trankap") && value != (DBGuid)DBGuid.AccessDeny && !cStredisko_id_trankap.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/cStredisko_id_trankap)");
				if (this.IsAccessWrite("cStredisko_id_trankap"))
					cStredisko_id_trankap = value;
			}
		}

		public DBString Nazev
		{
			get
			{
				if (this.IsAccessRead("nazev")) return nazev; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("nazev") && value != (DBString)DBString.AccessDeny && !nazev.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/nazev)");
				if (this.IsAccessWrite("nazev"))
					nazev = value;
			}
		}

		public DBString TypDokumentu
		{
			get
			{
				if (this.IsAccessRead("typDokumentu")) return typDokumentu; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("typDokumentu") && value != (DBString)DBString.AccessDeny && !typDokumentu.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/typDokumentu)");
				if (this.IsAccessWrite("typDokumentu"))
					typDokumentu = value;
			}
		}

		public DBString Ulice
		{
			get
			{
				if (this.IsAccessRead("ulice")) return ulice; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("ulice") && value != (DBString)DBString.AccessDeny && !ulice.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/ulice)");
				if (this.IsAccessWrite("ulice"))
					ulice = value;
			}
		}

		public DBString CisloEvidencni
		{
			get
			{
				if (this.IsAccessRead("cisloEvidencni")) return cisloEvidencni; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("cisloEvidencni") && value != (DBString)DBString.AccessDeny && !cisloEvidencni.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/cisloEvidencni)");
				if (this.IsAccessWrite("cisloEvidencni"))
					cisloEvidencni = value;
			}
		}

		public DBString CisloPopisne
		{
			get
			{
				if (this.IsAccessRead("cisloPopisne")) return cisloPopisne; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("cisloPopisne") && value != (DBString)DBString.AccessDeny && !cisloPopisne.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/cisloPopisne)");
				if (this.IsAccessWrite("cisloPopisne"))
					cisloPopisne = value;
			}
		}

		public DBString CisloOrientacni
		{
			get
			{
				if (this.IsAccessRead("cisloOrientacni")) return cisloOrientacni; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("cisloOrientacni") && value != (DBString)DBString.AccessDeny && !cisloOrientacni.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/cisloOrientacni)");
				if (this.IsAccessWrite("cisloOrientacni"))
					cisloOrientacni = value;
			}
		}

		public DBString Obec
		{
			get
			{
				if (this.IsAccessRead("obec")) return obec; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("obec") && value != (DBString)DBString.AccessDeny && !obec.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/obec)");
				if (this.IsAccessWrite("obec"))
					obec = value;
			}
		}

		public DBString DorucovaciPosta
		{
			get
			{
				if (this.IsAccessRead("dorucovaciPosta")) return dorucovaciPosta; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("dorucovaciPosta") && value != (DBString)DBString.AccessDeny && !dorucovaciPosta.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/dorucovaciPosta)");
				if (this.IsAccessWrite("dorucovaciPosta"))
					dorucovaciPosta = value;
			}
		}

		public DBGuid EKodyUzemi_id
		{
			get
			{
				if (this.IsAccessRead("eKodyUzemi_id")) return eKodyUzemi_id; else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("eKodyUzemi_id") && value != (DBGuid)DBGuid.AccessDeny && !eKodyUzemi_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/eKodyUzemi_id)");
				if (this.IsAccessWrite("eKodyUzemi_id"))
					eKodyUzemi_id = value;
			}
		}

		public DBString Linie
		{
			get
			{
				if (this.IsAccessRead("linie")) return linie; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("linie") && value != (DBString)DBString.AccessDeny && !linie.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/linie)");
				if (this.IsAccessWrite("linie"))
					linie = value;
			}
		}

		public DBString Psc
		{
			get
			{
				if (this.IsAccessRead("psc")) return psc; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("psc") && value != (DBString)DBString.AccessDeny && !psc.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/psc)");
				if (this.IsAccessWrite("psc"))
					psc = value;
			}
		}

		/// <summary>
		/// Defaulted from the session by of_DataVychozi, as is CMena_id.
		/// </summary>
		public DBGuid CStat_id
		{
			get
			{
				if (this.IsAccessRead("cStat_id")) return cStat_id; else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("cStat_id") && value != (DBGuid)DBGuid.AccessDeny && !cStat_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/cStat_id)");
				if (this.IsAccessWrite("cStat_id"))
					cStat_id = value;
			}
		}

		public DBString FormaDotace
		{
			get
			{
				if (this.IsAccessRead("formaDotace")) return formaDotace; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("formaDotace") && value != (DBString)DBString.AccessDeny && !formaDotace.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/formaDotace)");
				if (this.IsAccessWrite("formaDotace"))
					formaDotace = value;
			}
		}

		public DBGuid EKodyOdvetvoveTrideni_id
		{
			get
			{
				if (this.IsAccessRead("eKodyOdvetvoveTrideni_id")) return eKodyOdvetvoveTrideni_id; else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("eKodyOdvetvoveTrideni_id") && value != (DBGuid)DBGuid.AccessDeny && !eKodyOdvetvoveTrideni_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/eKodyOdvetvoveTrideni_id)");
				if (this.IsAccessWrite("eKodyOdvetvoveTrideni_id"))
					eKodyOdvetvoveTrideni_id = value;
			}
		}

		public DBDateTime DatumVypracovani
		{
			get
			{
				if (this.IsAccessRead("datumVypracovani")) return datumVypracovani; else return (DBDateTime)DBDateTime.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("datumVypracovani") && value != (DBDateTime)DBDateTime.AccessDeny && !datumVypracovani.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/datumVypracovani)");
				if (this.IsAccessWrite("datumVypracovani"))
					datumVypracovani = value;
			}
		}

		/// <summary>
		/// Whatever is set here is replaced by server time in DataDoDT at each save.
		/// </summary>
		public DBDateTime DatumZapisu
		{
			get
			{
				if (this.IsAccessRead("datumZapisu")) return datumZapisu; else return (DBDateTime)DBDateTime.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("datumZapisu") && value != (DBDateTime)DBDateTime.AccessDeny && !datumZapisu.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/datumZapisu)");
				if (this.IsAccessWrite("datumZapisu"))
					datumZapisu = value;
			}
		}

		/// <summary>
		/// of_DataVychozi sets this through the setter, so the write-right check applies to that
		/// default too.
		/// </summary>
		public DBString Vypracoval
		{
			get
			{
				if (this.IsAccessRead("vypracoval")) return vypracoval; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("vypracoval") && value != (DBString)DBString.AccessDeny && !vypracoval.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/vypracoval)");
				if (this.IsAccessWrite("vypracoval"))
					vypracoval = value;
			}
		}

		public DBString VstupNaZaklade
		{
			get
			{
				if (this.IsAccessRead("vstupNaZaklade")) return vstupNaZaklade; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("vstupNaZaklade") && value != (DBString)DBString.AccessDeny && !vstupNaZaklade.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/vstupNaZaklade)");
				if (this.IsAccessWrite("vstupNaZaklade"))
					vstupNaZaklade = value;
			}
		}

		public DBString Individualni
		{
			get
			{
				if (this.IsAccessRead("individualni")) return individualni; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("individualni") && value != (DBString)DBString.AccessDeny && !individualni.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/individualni)");
				if (this.IsAccessWrite("individualni"))
					individualni = value;
			}
		}

		public DBGuid EKodySKP_id
		{
			get
			{
				if (this.IsAccessRead("eKodySKP_id")) return eKodySKP_id; else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("eKodySKP_id") && value != (DBGuid)DBGuid.AccessDeny && !eKodySKP_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/eKodySKP_id)");
				if (this.IsAccessWrite("eKodySKP_id"))
					eKodySKP_id = value;
			}
		}

		public DBInt VychoziRokIndikatoru
		{
			get
			{
				if (this.IsAccessRead("vychoziRokIndikatoru")) return vychoziRokIndikatoru; else return (DBInt)DBInt.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("vychoziRokIndikatoru") && value != (DBInt)DBInt.AccessDeny && !vychoziRokIndikatoru.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/vychoziRokIndikatoru)");
				if (this.IsAccessWrite("vychoziRokIndikatoru"))
					vychoziRokIndikatoru = value;
			}
		}

		public DBInt CilovyRokIndikatoru
		{
			get
			{
				if (this.IsAccessRead("cilovyRokIndikatoru")) return cilovyRokIndikatoru; else return (DBInt)DBInt.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("cilovyRokIndikatoru") && value != (DBInt)DBInt.AccessDeny && !cilovyRokIndikatoru.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/cilovyRokIndikatoru)");
				if (this.IsAccessWrite("cilovyRokIndikatoru"))
					cilovyRokIndikatoru = value;
			}
		}

		public DBGuid CStredisko_id
		{
			get
			{
				if (this.IsAccessRead("cStredisko_id")) return cStredisko_id; else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("cStredisko_id") && value != (DBGuid)DBGuid.AccessDeny && !cStredisko_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/cStredisko_id)");
				if (this.IsAccessWrite("cStredisko_id"))
					cStredisko_id = value;
			}
		}

		public DBGuid CMena_id
		{
			get
			{
				if (this.IsAccessRead("cMena_id")) return cMena_id; else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("cMena_id") && value != (DBGuid)DBGuid.AccessDeny && !cMena_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/cMena_id)");
				if (this.IsAccessWrite("cMena_id"))
					cMena_id = value;
			}
		}

		/// <summary>
		/// All four exchange rates start at 1 in of_DataVychozi.
		/// </summary>
		public DBDecimal KurzPrijeti
		{
			get
			{
				if (this.IsAccessRead("kurzPrijeti")) return kurzPrijeti; else return (DBDecimal)DBDecimal.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("kurzPrijeti") && value != (DBDecimal)DBDecimal.AccessDeny && !kurzPrijeti.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/kurzPrijeti)");
				if (this.IsAccessWrite("kurzPrijeti"))
					kurzPrijeti = value;
			}
		}

		public DBDecimal KurzPrislibu
		{
			get
			{
				if (this.IsAccessRead("kurzPrislibu")) return kurzPrislibu; else return (DBDecimal)DBDecimal.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("kurzPrislibu") && value != (DBDecimal)DBDecimal.AccessDeny && !kurzPrislibu.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/kurzPrislibu)");
				if (this.IsAccessWrite("kurzPrislibu"))
					kurzPrislibu = value;
			}
		}

		public DBDecimal KurzRozhodnuti
		{
			get
			{
				if (this.IsAccessRead("kurzRozhodnuti")) return kurzRozhodnuti; else return (DBDecimal)DBDecimal.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("kurzRozhodnuti") && value != (DBDecimal)DBDecimal.AccessDeny && !kurzRozhodnuti.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/kurzRozhodnuti)");
				if (this.IsAccessWrite("kurzRozhodnuti"))
					kurzRozhodnuti = value;
			}
		}

		public DBDecimal KurzVyhodnoceni
		{
			get
			{
				if (this.IsAccessRead("kurzVyhodnoceni")) return kurzVyhodnoceni; else return (DBDecimal)DBDecimal.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("kurzVyhodnoceni") && value != (DBDecimal)DBDecimal.AccessDeny && !kurzVyhodnoceni.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/kurzVyhodnoceni)");
				if (this.IsAccessWrite("kurzVyhodnoceni"))
					kurzVyhodnoceni = value;
			}
		}

		public DBString DeMinimis
		{
			get
			{
				if (this.IsAccessRead("deMinimis")) return deMinimis; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("deMinimis") && value != (DBString)DBString.AccessDeny && !deMinimis.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/deMinimis)");
				if (this.IsAccessWrite("deMinimis"))
					deMinimis = value;
			}
		}

		/// <summary>
		/// Changing it on a loaded project makes the next save prepare system schedules when the
		/// new type's code is E0 to E3.
		/// </summary>
		public DBGuid EKodyTypuProjektu_id
		{
			get
			{
				if (this.IsAccessRead("eKodyTypuProjektu_id")) return eKodyTypuProjektu_id; else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("eKodyTypuProjektu_id") && value != (DBGuid)DBGuid.AccessDeny && !eKodyTypuProjektu_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/eKodyTypuProjektu_id)");
				if (this.IsAccessWrite("eKodyTypuProjektu_id"))
					eKodyTypuProjektu_id = value;
			}
		}

		/// <summary>
		/// of_DataVychozi starts it at 5000 and Konec at 0.
		/// </summary>
		public DBInt Zacatek
		{
			get
			{
				if (this.IsAccessRead("zacatek")) return zacatek; else return (DBInt)DBInt.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("zacatek") && value != (DBInt)DBInt.AccessDeny && !zacatek.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/zacatek)");
				if (this.IsAccessWrite("zacatek"))
					zacatek = value;
			}
		}

		public DBInt Konec
		{
			get
			{
				if (this.IsAccessRead("konec")) return konec; else return (DBInt)DBInt.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("konec") && value != (DBInt)DBInt.AccessDeny && !konec.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/konec)");
				if (this.IsAccessWrite("konec"))
					konec = value;
			}
		}

		public DBString ProjektEDS
		{
			get
			{
				if (this.IsAccessRead("projektEDS")) return projektEDS; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("projektEDS") && value != (DBString)DBString.AccessDeny && !projektEDS.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/projektEDS)");
				if (this.IsAccessWrite("projektEDS"))
					projektEDS = value;
			}
		}

		/// <summary>
		/// Together with ERozpoctoveOpatreni_id it forms the lock that PridejDoNavrhu sets and
		/// VyradZNavrhu clears.
		/// </summary>
		public DBGuid CUzivatel_id_zamkl
		{
			get
			{
				if (this.IsAccessRead("cUzivatel_id_zamkl")) return cUzivatel_id_zamkl; else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("cUzivatel_id_zamkl") && value != (DBGuid)DBGuid.AccessDeny && !cUzivatel_id_zamkl.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/cUzivatel_id_zamkl)");
				if (this.IsAccessWrite("cUzivatel_id_zamkl"))
					cUzivatel_id_zamkl = value;
			}
		}

		public DBString EvidCis
		{
			get
			{
				if (this.IsAccessRead("evidCis")) return evidCis; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("evidCis") && value != (DBString)DBString.AccessDeny && !evidCis.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/evidCis)");
				if (this.IsAccessWrite("evidCis"))
					evidCis = value;
			}
		}

		public DBGuid RezervaUni1
		{
			get
			{
				if (this.IsAccessRead("rezervaUni1")) return rezervaUni1; else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("rezervaUni1") && value != (DBGuid)DBGuid.AccessDeny && !rezervaUni1.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/rezervaUni1)");
				if (this.IsAccessWrite("rezervaUni1"))
					rezervaUni1 = value;
			}
		}

		public DBString Rezerva1
		{
			get
			{
				if (this.IsAccessRead("rezerva1")) return rezerva1; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("rezerva1") && value != (DBString)DBString.AccessDeny && !rezerva1.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/rezerva1)");
				if (this.IsAccessWrite("rezerva1"))
					rezerva1 = value;
			}
		}

		public DBString Rezerva2
		{
			get
			{
				if (this.IsAccessRead("rezerva2")) return rezerva2; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("rezerva2") && value != (DBString)DBString.AccessDeny && !rezerva2.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/rezerva2)");
				if (this.IsAccessWrite("rezerva2"))
					rezerva2 = value;
			}
		}

		/// <summary>
		/// Links the participant by ID. Ucastnik and ProvazatSUcastnikem write the field directly,
		/// and ServerHardDelete uses it to delete the participant.
		/// </summary>
		public DBGuid EProjektUcastnik_id_noFK
		{
			get
			{
				if (this.IsAccessRead("eProjektUcastnik_id_noFK")) return eProjektUcastnik_id_noFK; else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("eProjektUcastnik_id_noFK") && value != (DBGuid)DBGuid.AccessDeny && !eProjektUcastnik_id_noFK.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/eProjektUcastnik_id_noFK)");
				if (this.IsAccessWrite("eProjektUcastnik_id_noFK"))
					eProjektUcastnik_id_noFK = value;
			}
		}

		/// <summary>
		/// A set value makes PridejDoNavrhu refuse with ErrVJinemNavrhu and stops
		/// ProvazatSUcastnikem from assigning participant IDs.
		/// </summary>
		public DBGuid ERozpoctoveOpatreni_id
		{
			get
			{
				if (this.IsAccessRead("eRozpoctoveOpatreni_id")) return eRozpoctoveOpatreni_id; else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("eRozpoctoveOpatreni_id") && value != (DBGuid)DBGuid.AccessDeny && !eRozpoctoveOpatreni_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/eRozpoctoveOpatreni_id)");
				if (this.IsAccessWrite("eRozpoctoveOpatreni_id"))
					eRozpoctoveOpatreni_id = value;
			}
		}

		/// <summary>
		/// Starts as N in of_DataVychozi, like TypDokumentu; ProjektEDS starts as E.
		/// </summary>
		public DBString Stav
		{
			get
			{
				if (this.IsAccessRead("stav")) return stav; else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("stav") && value != (DBString)DBString.AccessDeny && !stav.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/stav)");
				if (this.IsAccessWrite("stav"))
					stav = value;
			}
		}

		/// <summary>
		/// Read-only. Its column carries the unique index whose violation both saves turn into a
		/// duplicate-number message.
		/// </summary>
		public DBString UnqCisloEDS
		{
			get
			{
				if (this.IsAccessRead("unqCisloEDS")) return unqCisloEDS; else return (DBString)DBString.AccessDeny;
			}
		}

		/// <summary>
		/// Read-only like UnqCisloEDS and HashbyteCol; it is loaded but never written back.
		/// </summary>
		public DBInt HashIISSP
		{
			get
			{
				if (this.IsAccessRead("hashIISSP")) return hashIISSP; else return (DBInt)DBInt.AccessDeny;
			}
		}

		public DBString HashbyteCol
		{
			get
			{
				if (this.IsAccessRead("hashbyteCol")) return hashbyteCol; else return (DBString)DBString.AccessDeny;
			}
		}

		public DBGuid CRSPKodyZaznamovaJednotka_id
		{
			get
			{
				if (this.IsAccessRead("cRSPKodyZaznamovaJednotka_id")) return cRSPKodyZaznamovaJednotka_id; else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if (!this.IsAccessWrite("cRSPKodyZaznamovaJednotka_id") && value != (DBGuid)DBGuid.AccessDeny && !cRSPKodyZaznamovaJednotka_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjekt/cRSPKodyZaznamovaJednotka_id)");
				if (this.IsAccessWrite("cRSPKodyZaznamovaJednotka_id"))
					cRSPKodyZaznamovaJednotka_id = value;
			}
		}

		/// <summary>
		/// Names used by SetPropertiesFromDataRow to pick properties. It lists ID first, then the
		/// column properties in field order, read-only ones included.
		/// </summary>
		public enum Properties
		{
			ID,
			EKodyKapitola_id,
			Typ,
			EKodyPrioritaProjektu_id,
			EKodyFunkceStatu_id_1u,
			EKodyFunkceStatu_id,
			EKodyCinnost_id,
			CisloZadosti,
			CisloEDS,
			StrukturalniFond,
			Rok,
			Priorita,
			PrioritaII,
			EKodyKapitola_id_trankap,
			DispBilance,
			CStredisko_id_trankap,
			Nazev,
			TypDokumentu,
			Ulice,
			CisloEvidencni,
			CisloPopisne,
			CisloOrientacni,
			Obec,
			DorucovaciPosta,
			EKodyUzemi_id,
			Linie,
			Psc,
			CStat_id,
			FormaDotace,
			EKodyOdvetvoveTrideni_id,
			DatumVypracovani,
			DatumZapisu,
			Vypracoval,
			VstupNaZaklade,
			Individualni,
			EKodySKP_id,
			VychoziRokIndikatoru,
			CilovyRokIndikatoru,
			CStredisko_id,
			CMena_id,
			KurzPrijeti,
			KurzPrislibu,
			KurzRozhodnuti,
			KurzVyhodnoceni,
			DeMinimis,
			EKodyTypuProjektu_id,
			Zacatek,
			Konec,
			ProjektEDS,
			CUzivatel_id_zamkl,
			EvidCis,
			RezervaUni1,
			Rezerva1,
			Rezerva2,
			EProjektUcastnik_id_noFK,
			ERozpoctoveOpatreni_id,
			Stav,
			UnqCisloEDS,
			HashIISSP,
			HashbyteCol,
			CRSPKodyZaznamovaJednotka_id
		}
    }
}
