/*
 * Groups lookup pickers for purpose, budget source, spending/revenue circuit, ISPROFIN
 * subprogramme, action and the two row codes, and drives their lists, enabled and required state
 * from the current cUcOperace. SetOperace stores the operation, decides access and required flags,
 * blanks disabled pickers, then for source, circuit, subprogramme and action loads either a list
 * bound to the operation or the general list, and picks defaults unless a saved row is being
 * loaded (nacitamRadek). Key-change handlers cascade along purpose → circuit → subprogramme →
 * action → row codes by narrowing the next picker's RowFilter and rerunning SetEnablePovinneISP.
 * The ...DleOperace flags persist between SetOperace calls, and the ReadOnly flag of the nearest
 * AvFormBasedOnUserControl ancestor suppresses most of the cascade.
 */
#pragma warning disable 1591, 1592
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.LanbeVan.PodvojneUcetnictvi;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;
using System.Collections;
using CYVETO.CYVETOFramework.Interfaces;

namespace CYVETO.LanbeVan.SharedClasses {

	public partial class UcelyOkruhy : AvUserControl {
		/// <summary>
		/// Subscribers receive the purpose picker's new key; it is forwarded from
		/// cisUcel_AfterKeyChangeEvent after this control's own cascade has run.
		/// </summary>
		public delegate void CiselnikKeyChangeEventHandler(object sender, string newKey);
		CiselnikKeyChangeEventHandler cisUcelAfterKeyChange;
        /// <summary>
        /// Re-entrancy guard for ciselnikBlokAOkruh1_AfterKeyChangeEvent, so SetEnablePovinneISP is
        /// not re-entered if a key change made inside it raises the circuit event again.
        /// </summary>
        private bool jsemVCyklu = false;
		/// <summary>
		/// Passed to SpolecneDokladoveKontroly.SetUcel both in SetOperace and on the purpose
		/// refresh button.
		/// </summary>
		private bool novyRadek;
		/// <summary>
		/// When true, disableAll leaves the purpose picker untouched, and a circuit change enables
		/// the subprogramme directly from operace.Program instead of through SetEnablePovinneISP.
		/// </summary>
		private bool modPU;


        /// <summary>
        /// Each flag records whether the last SetOperace loaded an operation-bound list; true means
        /// defaults come from priority selection instead of the purpose row, and a change from true
        /// to false triggers a reload of the general list.
        /// </summary>
        private bool zdrojeDleOperace = false;
        private bool okruhyDleOperace = false;
        private bool programyDleOperace = false;
        private bool akceDleOperace = false;
        /// <summary>
        /// Set through the write-only Opis; while true, enabling the source picker does not pick a
        /// default.
        /// </summary>
        private bool opis = false;
		/// <summary>
		/// Set by the caller while a saved row is loaded; while true no defaults are chosen and
		/// SetEmptyDisabledCis keeps the purpose key, so stored values are not overwritten.
		/// </summary>
		public bool nacitamRadek = false;
		/// <summary>
		/// Assigned only in SetOperace; setPristup, setPovinne and the modPU branch of the circuit
		/// handler dereference it directly, while SetEnablePovinneISP and NastavCharDleUctu test it
		/// for null.
		/// </summary>
		private cUcOperace operace;
        /// <summary>
        /// ANDed into the purpose, source, circuit, subprogramme and action enable decisions, so
        /// false keeps those pickers disabled.
        /// </summary>
        private bool editUdajePravomoce = true;
        /// <summary>
        /// While true, disabling the purpose picker keeps its key instead of clearing it.
        /// </summary>
        private bool semVDetailu = false;

		public UcelyOkruhy() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            
            // Sets Aktual on every picker except cisAkceISP before any list is loaded.
            SetAktual(true);

            // Both row-code pickers share one type; Charakter tells the source picker ("Z") from
            // the requirement picker ("P").
            cisKodRadkuISPZdroj.Charakter = "Z";
            cisKodRadkuISPPotreba.Charakter = "P";
			cisAkceISP.WHEre = "typ in ('R','E')";
			// This placeholder stays until an action is chosen, when
			// cisAkceISP_AfterKeyChangeEvent replaces it with the action key and rereads the data.
			cisKodRadkuISPPotreba.Akce_id = System.Guid.NewGuid().ToString(); //id pro rezervaci akce vydajoveho rad

		}


		public bool NovyRadek {
			get {return novyRadek;}
			set {novyRadek = value; }
		}


		public bool ModPU {
			get {return modPU;}
			set {modPU = value;}
		}


		/// <summary>
		/// Write-only; read only by ciselnikZdrojRozpoctu1_EnabledChanged.
		/// </summary>
		public bool Opis {
			set {opis = value;}
		}

        /// <summary>
        /// Subscription uses a compare-and-swap loop, so concurrent add or remove calls retry until
        /// no other thread has replaced cisUcelAfterKeyChange in between, and no handler is lost.
        /// </summary>
        public event CiselnikKeyChangeEventHandler CisUcel_AfterKeyChangeEvent {
			add {
				CiselnikKeyChangeEventHandler prev;
				CiselnikKeyChangeEventHandler tmp = cisUcelAfterKeyChange;
				do {
					prev = tmp;
					CiselnikKeyChangeEventHandler next = (CiselnikKeyChangeEventHandler) Delegate.Combine(prev, value);
					tmp = System.Threading.Interlocked.CompareExchange(ref cisUcelAfterKeyChange, next, prev);
				} while (tmp != prev);
			}
			// Delegate.Remove yields null once the last handler is removed, so the field returns
			// to null and the forwarding check in cisUcel_AfterKeyChangeEvent skips the call.
			remove {
				CiselnikKeyChangeEventHandler prev;
				CiselnikKeyChangeEventHandler tmp = cisUcelAfterKeyChange;
				do {
					prev = tmp;
					CiselnikKeyChangeEventHandler next = (CiselnikKeyChangeEventHandler) Delegate.Remove(prev, value);
					tmp = System.Threading.Interlocked.CompareExchange(ref cisUcelAfterKeyChange, next, prev);
				} while (tmp != prev);
			}
		}


        public void SetAktual(bool jak) 
		{
            //boolean pro naplneni ciselniku vsemi platnymi a neplatnymi zaznamy
            ciselnikBlokAOkruh1.Aktual        = jak;
            ciselnikProgramISP1.Aktual        = jak;
            ciselnikZdrojRozpoctu1.Aktual     = jak;

            cisKodRadkuISPPotreba.Aktual      = jak;
            cisKodRadkuISPZdroj.Aktual        = jak;
            cisUcel.Aktual                    = jak;
		}

		/// <summary>
		/// Each GuidProPrava_ property is write-only and forwards to GuidProPravo of one picker;
		/// cisAkceISP is included here although SetAktual skips it.
		/// </summary>
		public string GuidProPrava_CisAkceISP {
			set {cisAkceISP.GuidProPravo = value;}
		}

		public string GuidProPrava_CiselnikBlokAOkruh1 {
			set {ciselnikBlokAOkruh1.GuidProPravo = value;}
		}

		public string GuidProPrava_CiselnikProgramISP1 {
			set {ciselnikProgramISP1.GuidProPravo = value;}
		}

		public string GuidProPrava_CiselnikZdrojRozpoctu1 {
			set {ciselnikZdrojRozpoctu1.GuidProPravo = value;}
		}

		public string GuidProPrava_CisKodRadkuISPPotreba {
			set {cisKodRadkuISPPotreba.GuidProPravo = value;}
		}

		public string GuidProPrava_CisKodRadkuISPZdroj {
			set {cisKodRadkuISPZdroj.GuidProPravo = value;}
		}

		public string GuidProPrava_CisUcel {
			set {cisUcel.GuidProPravo = value;}
		}

		/// <summary>
		/// Key/Display properties forward straight to the pickers; setting a Key here may raise the
		/// same key-change handlers as user input.
		/// </summary>
		public string CisAkceISP_Key {
			get { return cisAkceISP.Key; }
			set { cisAkceISP.Key = value; }
		}
		public string CisAkceISP_Display {
			get { return cisAkceISP.Display; }
			set { cisAkceISP.Display = value; }
		}

		public string CiselnikBlokAOkruh1_Key {
			get { return ciselnikBlokAOkruh1.Key; }
			set { ciselnikBlokAOkruh1.Key = value; }
		}
		public string CiselnikBlokAOkruh1_Display {
			get { return ciselnikBlokAOkruh1.Display; }
			set { ciselnikBlokAOkruh1.Display = value; }
		}

		public string CiselnikProgramISP1_Key {
			get { return ciselnikProgramISP1.Key; }
			set { ciselnikProgramISP1.Key = value; }
		}
		public string CiselnikProgramISP1_Display {
			get { return ciselnikProgramISP1.Display; }
			set { ciselnikProgramISP1.Display = value; }
		}

		public string CiselnikZdrojRozpoctu1_Key {
			get { return ciselnikZdrojRozpoctu1.Key; }
			set { ciselnikZdrojRozpoctu1.Key = value; }
		}
		public string CiselnikZdrojRozpoctu1_Display {
			get { return ciselnikZdrojRozpoctu1.Display; }
			set { ciselnikZdrojRozpoctu1.Display = value; }
		}

		public string CisKodRadkuISPPotreba_Key {
			get { return cisKodRadkuISPPotreba.Key; }
			set { cisKodRadkuISPPotreba.Key = value; }
		}
		public string CisKodRadkuISPPotreba_Display {
			get { return cisKodRadkuISPPotreba.Display; }
			set { cisKodRadkuISPPotreba.Display = value; }
		}

		public string CisKodRadkuISPZdroj_Key {
			get { return cisKodRadkuISPZdroj.Key; }
			set { cisKodRadkuISPZdroj.Key = value; }
		}

		public string CisUcel_Key {
			get { return cisUcel.Key; }
			set { cisUcel.Key = value; }
		}
		public string CisUcel_Display {
			get { return cisUcel.Display; }
			set { cisUcel.Display = value; }
		}

        #region metody pro povinnosti a pristup

        /// <summary>
        /// Nastaveni parametrů controlu pro práci s aktuální operací
        /// </summary>
        /// <param name="_operace"></param>
		public void SetOperace(cUcOperace _operace) {
			// Order matters: access and required flags are set and disabled pickers blanked before
			// any list is loaded, so defaults are applied only to pickers that ended up enabled.
			this.operace = _operace;

            SpolecneDokladoveKontroly.SetUcel(cisUcel,operace, novyRadek);

			setPristup(); //rozhoduje jestli ciselnik aktivni
			setPovinne();
			SetEmptyDisabledCis();

			//je-li operace vazana na zdroj u jednotlivych radku - nastavuj nabidku a vychozi zdroj pouze z teto vazby
			if(!String.IsNullOrEmpty(operace.ID)) {
				Hashtable param = new Hashtable();
				param.Add("cUcOperace_id",operace.ID);

				DataTable nabidkaDleOperace = null;

                //načteme zdroj z dd v operaci
				nabidkaDleOperace = cBaseDataCommunication.VratTabulkuZSQL("cCiselnikZdrojOperace", operace.SessionId, null, param);
				// Example: operation A has bound sources, so the flag becomes true; next operation
				// B has none, so the flag was true and the general list is reloaded; a third
				// operation without sources reloads nothing because the flag is already false.
				if(nabidkaDleOperace.Rows.Count > 0) {
					zdrojeDleOperace = true;
					ciselnikZdrojRozpoctu1.LoadSeznam(nabidkaDleOperace);
				} else {
					if(zdrojeDleOperace) {
						zdrojeDleOperace = false;
						ciselnikZdrojRozpoctu1.LoadSeznam(cBaseDataCommunication.VratTabulkuZSQL("_kodyZdroj",operace.SessionId));
					}
				}
				// Defaults are picked only for an enabled picker and never while a saved row is
				// loaded.
				if(ciselnikZdrojRozpoctu1.Enabled && !nacitamRadek) {
					if(zdrojeDleOperace)
						ciselnikZdrojRozpoctu1.VyberPrioritZroj();
					else
                    //byl doplňen default z univerzální šablony, pokud nenašel jiný, tak vybereme SR jako default
						ciselnikZdrojRozpoctu1.VyberSRDefault();
				}


                //načteme blok a okruh z dd v operaci
				nabidkaDleOperace = cBaseDataCommunication.VratTabulkuZSQL("cCiselnikBlokAOkruhDDOperace", operace.SessionId, null, param);
				if(nabidkaDleOperace.Rows.Count > 0) {
					okruhyDleOperace = true;
					ciselnikBlokAOkruh1.LoadSeznam(nabidkaDleOperace);
					// The bound list is already specific to the operation, so the filter gets no
					// purpose condition.
					ciselnikBlokAOkruh1.CurrentDataView.RowFilter = ciselnikBlokAOkruh1.VratRowFilter();
				} else {
					if(okruhyDleOperace) {
						okruhyDleOperace = false;
						ciselnikBlokAOkruh1.LoadSeznam(cBaseDataCommunication.VratTabulkuZSQL("cROBlokAOkruhDD", operace.SessionId));
					}
					// With the general list, circuits are narrowed to those of the chosen purpose.
					if(!String.IsNullOrEmpty(cisUcel.Key))
						ciselnikBlokAOkruh1.CurrentDataView.RowFilter = ciselnikBlokAOkruh1.VratRowFilter()
								+ " and cUcel_id = '" + cisUcel.Key + "'";
				
				}
				if(ciselnikBlokAOkruh1.Enabled && !nacitamRadek) {
					if(okruhyDleOperace) {
						ciselnikBlokAOkruh1.VyberPrioritZroj();
					} else if (!String.IsNullOrEmpty(cisUcel.Key))
                        ciselnikBlokAOkruh1.Key = cisUcel.CurrentDataRow["isp_kodyBlokOkruh_id"].ToString(); //default z uctu
				}



                //načteme program-podprogram z dd v operaci
				nabidkaDleOperace = cBaseDataCommunication.VratTabulkuZSQL("CiselnikProgramPodprogramOperace", operace.SessionId, null, param);
				if(nabidkaDleOperace.Rows.Count > 0) {
					programyDleOperace = true;
					ciselnikProgramISP1.LoadSeznam(nabidkaDleOperace);
					ciselnikProgramISP1.CurrentDataView.RowFilter = ciselnikProgramISP1.VratRowFilter();
				} else {
					if(programyDleOperace) {
						programyDleOperace = false;
						ciselnikProgramISP1.LoadSeznam(cBaseDataCommunication.VratTabulkuZSQL("_prgKodyProgramPodprogram", operace.SessionId));
					}
					// The subprogramme list is narrowed by circuit only in general-list mode;
					// CurrentDataView is checked for null first.
					if(!String.IsNullOrEmpty(ciselnikBlokAOkruh1.Key))
						if(ciselnikProgramISP1.CurrentDataView != null)
                            ciselnikProgramISP1.CurrentDataView.RowFilter = ciselnikProgramISP1.VratRowFilter()
								+ " and kodyBlokOkruh_id = '" + ciselnikBlokAOkruh1.Key + "'";
				}


                //načteme akci z dd v operaci
				nabidkaDleOperace = cBaseDataCommunication.VratTabulkuZSQL("CiselnikAkceISPOperace", operace.SessionId, null, param);
				if(nabidkaDleOperace.Rows.Count > 0) {
					akceDleOperace = true;
					cisAkceISP.LoadSeznam(nabidkaDleOperace);
				} else {
					if(akceDleOperace) {
						akceDleOperace = false;
						cisAkceISP.LoadSeznam(cBaseDataCommunication.VratTabulkuZSQL("cCiselnikAkceISP", operace.SessionId));
					}
				}
				// While a stored row is being loaded, the subprogramme default is skipped so it
				// does not overwrite the saved value.
				if(ciselnikProgramISP1.Enabled && !nacitamRadek) {
					if(programyDleOperace) {
						//vybere se priorita z DD pokud existuje
						ciselnikProgramISP1.VyberPrioritProgram();
					} else if (!String.IsNullOrEmpty(cisUcel.Key))
                        ciselnikProgramISP1.Key = cisUcel.CurrentDataRow["isp_prgKodyProgramPodprogram_id"].ToString();
				}

				// With a subprogramme chosen, actions are narrowed to it; without one the filter
				// is reset, the action key cleared and, for a bound list, a priority action picked
				// whose row then back-fills the subprogramme.
				if(cisAkceISP.Enabled) {
					if(!String.IsNullOrEmpty(ciselnikProgramISP1.Key)) {
                        cisAkceISP.CurrentDataView.RowFilter = "prgKodyProgramPodprogram_id = '"
							+ ciselnikProgramISP1.Key + "'";

						// vybere se priorita z DD pokud existuje
						if (akceDleOperace && !nacitamRadek) cisAkceISP.VyberPrioritAkci(ciselnikProgramISP1.Key);
					} else {
						cisAkceISP.CurrentDataView.RowFilter = cisAkceISP.VratRowFilter();
                        cisAkceISP.Key = null;
						//vybere se akce a doplni se k ni podprogram
						if(akceDleOperace && !nacitamRadek) {
							//vybere se priorita z DD pokud existuje
							cisAkceISP.VyberPrioritAkci(ciselnikProgramISP1.Key);
							ciselnikProgramISP1.Key = cisAkceISP.CurrentDataRow["prgKodyProgramPodprogram_id"].ToString();
						}
					}
				}

			}

		}


		/// <summary>
		/// Purpose is enabled only if the operation has a debit or credit account, rights allow
		/// editing and Ucel is not "N"; whenever an account exists the ISP pickers are also
		/// recomputed, even if purpose stayed disabled.
		/// </summary>
		private void setPristup() {
			if(!operace.CUcetMD_id.IsNull || !operace.CUcetD_id.IsNull) {
                cisUcel.Enabled = editUdajePravomoce /*kvuli knize faktur mod*/ &&
                                                    operace.Ucel.ToString() != "N";
                SetEnablePovinneISP();
			} else {
                cisUcel.Enabled = false;
			}
		}

		/// <summary>
		/// Applies the same purpose-access rule to the given operation, without storing it or
		/// touching the ISP pickers.
		/// </summary>
		public void SetPristup(cUcOperace operace) {
			if(!operace.CUcetMD_id.IsNull || !operace.CUcetD_id.IsNull) {
                cisUcel.Enabled = editUdajePravomoce /*kvuli knize faktur mod*/ &&
                                                    operace.Ucel.ToString() != "N";
			} else {
                cisUcel.Enabled = false;
			}
		}



        /// <summary>
        /// Clears keys of disabled pickers to ""; the purpose key survives while a saved row is
        /// loaded.
        /// </summary>
        public void SetEmptyDisabledCis() {
            if(!cisUcel.Enabled && !nacitamRadek) 
                cisUcel.Key = "";
            if(!cisAkceISP.Enabled) 
                cisAkceISP.Key = "";
            if(!cisKodRadkuISPZdroj.Enabled) 
                cisKodRadkuISPZdroj.Key = "";
            if(!cisKodRadkuISPPotreba.Enabled) 
                cisKodRadkuISPPotreba.Key = "";
            if(!ciselnikZdrojRozpoctu1.Enabled) 
                ciselnikZdrojRozpoctu1.Key = "";
            if(!ciselnikBlokAOkruh1.Enabled) 
                ciselnikBlokAOkruh1.Key = "";
            if(!ciselnikProgramISP1.Enabled) 
                ciselnikProgramISP1.Key = "";
        }

        /// <summary>
        /// disableAll must run first so every picker it disables is then blanked by
        /// SetEmptyDisabledCis.
        /// </summary>
        public void ResetValues() {
			disableAll();
			SetEmptyDisabledCis();
		}



        /// <summary>
        /// vsechno povinnosti na false
        /// </summary>
        private void setDefaultPovinnostVolna() {
            cisUcel.Povinne = false;
            cisAkceISP.Povinne = false;
            cisKodRadkuISPZdroj.Povinne = false;
            cisKodRadkuISPPotreba.Povinne = false;
		}


		/// <summary>
		/// With an account present, purpose is required only when the operation's Ucel is "A".
		/// </summary>
		private void setPovinne() {
			if(!operace.CUcetMD_id.IsNull || !operace.CUcetD_id.IsNull) {
                cisUcel.Povinne = operace.Ucel.ToString() == "A";
			} else {
				//obe dve strany volne - povinnost bude skryta na frm.
				setDefaultPovinnostVolna();
			}
		}

        private void setDefaultEnable() {
            cisUcel.Enabled = false;
		}


        public void SetDefaultPovinne() {
            cisUcel.Povinne = false;
        }


        /// <summary>
        /// The setter can only switch pickers off; setting true re-enables nothing until setPristup
        /// or SetEnablePovinneISP runs again, and the row-code pickers are not affected.
        /// </summary>
        public bool EditUdajePravomoce {
            get { return editUdajePravomoce; }
            set {
                editUdajePravomoce = value;
                cisUcel.Enabled                   = editUdajePravomoce && cisUcel.Enabled;

                ciselnikZdrojRozpoctu1.Enabled    = editUdajePravomoce && ciselnikZdrojRozpoctu1.Enabled;
                ciselnikBlokAOkruh1.Enabled       = editUdajePravomoce && ciselnikBlokAOkruh1.Enabled;
                ciselnikProgramISP1.Enabled       = editUdajePravomoce && ciselnikProgramISP1.Enabled;
                cisAkceISP.Enabled                = editUdajePravomoce && cisAkceISP.Enabled;
            }
        }


		/// <summary>
		/// Reruns SetUcel with the stored operation and novyRadek.
		/// </summary>
		private void refreshButtonUcel_Click(object sender, EventArgs e) {
            SpolecneDokladoveKontroly.SetUcel(cisUcel, operace, novyRadek);
		}


		private void prenactiCiselnik(string nazevCiselniku, string where) {
			switch(nazevCiselniku) {
				case "cCiselnikUcel":
                    cisUcel.LoadSeznam(cBaseDataCommunication.VratTabulkuZSQL(null, "cCiselnikUcel", Session.Current.ID, where, null, false));
				break;

			}
		}


        public bool SemVDetailu {
            get { return semVDetailu; }
            set { semVDetailu = value; }
        }


        /// <summary>
        /// A disabled purpose loses its key unless the control is in detail mode.
        /// </summary>
        private void cisUcel_EnabledChanged(object sender, EventArgs e) {
            if(!cisUcel.Enabled && !semVDetailu) cisUcel.Key = "";
        }


        /// <summary>
        /// Purpose is enabled unless the account's Ucel is "N"; required if the account or the
        /// operation says "A"; Povinne stays unchanged when no operation is set.
        /// </summary>
        public void NastavCharDleUctu(cUcet ucet) {
            cisUcel.Enabled = editUdajePravomoce && ucet.Ucel.ToString() != "N";
            if(operace != null)
                cisUcel.Povinne = ucet.Ucel.ToString() == "A" || operace.Ucel.ToString() == "A";
    }

		/// <summary>
		/// Both accounts are merged with VyberLepsi; with one null the other is used alone, and
		/// with both null nothing changes.
		/// </summary>
		public void NastavCharDleUctu(cUcet ucet1, cUcet ucet2) {
            if ((ucet1 != null) && (ucet2 != null)) {
                cisUcel.Enabled = editUdajePravomoce && VyberLepsi(ucet1.Ucel.ToString(), ucet2.Ucel.ToString()) != "N";
                if(operace != null)
                    cisUcel.Povinne = VyberLepsi(ucet1.Ucel.ToString(), ucet2.Ucel.ToString()) == "A" || operace.Ucel.ToString() == "A";
            } else {
                cUcet ucet = ucet1;
                if (ucet1 == null) ucet = ucet2;
                if (ucet != null) NastavCharDleUctu(ucet);
            }
		}


        /// <summary>
        /// Merge rule: new "A" wins, new "N" keeps the old value, new "M" yields to old "A", any
        /// other new value replaces the old. Examples: ("M","N") → "M", ("A","M") → "A", ("N","M")
        /// → "M", ("A","X") → "X".
        /// </summary>
        public static string VyberLepsi(string stary, string novy) {
            if (novy == "A") {
                return novy;
            } else if (novy == "N") {
                return stary;
            } else if (novy == "M" && stary == "A") {
                return stary;
            } else {
                return novy;
            }
        }


        /// <summary>
        /// Nothing runs, including forwarding to subscribers, when the hosting form is read-only.
        /// </summary>
        private void cisUcel_AfterKeyChangeEvent(object sender, string newKey) {
            if (!readOnly) {
                if (newKey != null) {
                    if (okruhyDleOperace) {
                        if (!nacitamRadek) ciselnikBlokAOkruh1.VyberPrioritZroj();
                    } else {
                        ciselnikBlokAOkruh1.CurrentDataView.RowFilter = ciselnikBlokAOkruh1.VratRowFilter() + " and cUcel_id = '" + newKey + "'";
                        //čtení nového učtu změní default okruh pro účel vždy podle účtu
                        if (!nacitamRadek) ciselnikBlokAOkruh1.Key = cisUcel.CurrentDataRow["isp_kodyBlokOkruh_id"].ToString();
                    }

                    if (!nacitamRadek) {
                        if (programyDleOperace) ciselnikProgramISP1.VyberPrioritProgram();
                        else ciselnikProgramISP1.Key = cisUcel.CurrentDataRow["isp_prgKodyProgramPodprogram_id"].ToString(); //default z uctu
                    }

                }
                // Forwarded after the circuit and subprogramme defaults are set, so subscribers
                // see the updated keys.
                if (cisUcelAfterKeyChange != null)
					cisUcelAfterKeyChange(sender, newKey);
				SetEnablePovinneISP();
			}
		}

        #endregion



        #region isp povinnost
		/// <summary>
		/// Example: purpose and operation set, AkceIsprofin "M", KodRadkuIsprofin "A", Program "N":
		/// action enabled but optional, row codes enabled and required once an action key exists,
		/// subprogramme disabled and its key blanked by the final SetEmptyDisabledCis.
		/// </summary>
		public void SetEnablePovinneISP() {
            if (cisUcel.Key != null && operace != null) {
                cisAkceISP.Enabled = editUdajePravomoce && (operace.AkceIsprofin.ToString() != "N");
                cisAkceISP.Povinne = (operace.AkceIsprofin.ToString() == "A");

				//zdroj a okruh jsou vzdy povinne
                ciselnikZdrojRozpoctu1.Enabled = editUdajePravomoce;
                // Source and circuit are required whenever the purpose has a key; only rights
                // decide whether they are editable.
                ciselnikZdrojRozpoctu1.Povinne = true;

                ciselnikBlokAOkruh1.Enabled = editUdajePravomoce;
                ciselnikBlokAOkruh1.Povinne = true;

                if(cisAkceISP.Key != null) {
                    // Row-code enabling ignores editUdajePravomoce and depends only on the
                    // operation's KodRadkuIsprofin.
                    cisKodRadkuISPZdroj.Enabled = (operace.KodRadkuIsprofin.ToString() != "N");
                    cisKodRadkuISPPotreba.Enabled = (operace.KodRadkuIsprofin.ToString() != "N");
                    cisKodRadkuISPZdroj.Povinne = (operace.KodRadkuIsprofin.ToString() == "A");
                    cisKodRadkuISPPotreba.Povinne = (operace.KodRadkuIsprofin.ToString() == "A");
				} else {
                    cisKodRadkuISPZdroj.Enabled = false;
                    cisKodRadkuISPPotreba.Enabled = false;
                    cisKodRadkuISPZdroj.Povinne = false;
                    cisKodRadkuISPPotreba.Povinne = false;
				}

                // The subprogramme needs a circuit key before it can be enabled or required.
                ciselnikProgramISP1.Enabled = editUdajePravomoce && ciselnikBlokAOkruh1.Key != null && (operace.Program.ToString() != "N");
                ciselnikProgramISP1.Povinne = ciselnikBlokAOkruh1.Key != null && (operace.Program.ToString() == "A");
			} else {
				disableAll();
			}
            SetEmptyDisabledCis();
		}

		/// <summary>
		/// Action and row-code keys are set to null here; source, circuit and subprogramme keys are
		/// left for SetEmptyDisabledCis, which callers run afterwards.
		/// </summary>
		private void disableAll() {
			if(!modPU) {
                cisUcel.Enabled = false;
                cisUcel.Key = "";
			}
            
            ciselnikProgramISP1.Enabled = false;
            ciselnikProgramISP1.Povinne = false;

            cisAkceISP.Enabled = false;
            cisKodRadkuISPZdroj.Enabled = false;
            cisKodRadkuISPPotreba.Enabled = false;

            cisAkceISP.Key = null;
            cisKodRadkuISPZdroj.Key = null;
            cisKodRadkuISPPotreba.Key = null;

            cisAkceISP.Povinne = false;
            cisKodRadkuISPZdroj.Povinne = false;
            cisKodRadkuISPPotreba.Povinne = false;

            ciselnikZdrojRozpoctu1.Enabled = false;
            ciselnikZdrojRozpoctu1.Povinne = false;

            ciselnikBlokAOkruh1.Enabled = false;
            ciselnikBlokAOkruh1.Povinne = false;

		}
        #endregion


		/// <summary>
		/// Runs on every enabled change but only picks a default when the picker becomes enabled
		/// outside row loading and copying.
		/// </summary>
		private void ciselnikZdrojRozpoctu1_EnabledChanged(object sender, EventArgs e) {
			if(ciselnikZdrojRozpoctu1.Enabled && !nacitamRadek && !opis) {
				if(zdrojeDleOperace)
                    //vybere default z DD
					ciselnikZdrojRozpoctu1.VyberPrioritZroj();
				else
                    //byl doplněn default z univerzální šablony, pokud nenašel jiný, tak vybereme SR jako default
					ciselnikZdrojRozpoctu1.VyberSRDefault();
			}
		}

		/// <summary>
		/// Walks up the parent chain to the first AvFormBasedOnUserControl and uses its ReadOnly;
		/// false when there is none.
		/// </summary>
		private bool readOnly {
			get {
				bool ret = false;
				AvFormBasedOnUserControl a = null;
				for(Control c = this; c.Parent != null; c = c.Parent) {
					if(c.Parent is AvFormBasedOnUserControl) {
						a = (AvFormBasedOnUserControl)c.Parent;
						break;
					}
				}
				if(a != null) ret = a.ReadOnly;
				return ret;
			}
		}

		/// <summary>
		/// The previous guard value is restored in finally, so an exception cannot leave the guard
		/// stuck and block later recomputation.
		/// </summary>
		private void ciselnikBlokAOkruh1_AfterKeyChangeEvent(object sender, string newKey) {
			if(!modPU) {
                bool prevState = jsemVCyklu;
                try {
					ciselnikProgramISP1SetRowFilter(newKey);
					if(!jsemVCyklu) {
                        jsemVCyklu = true;
						SetEnablePovinneISP();
					}
				} finally {
                    jsemVCyklu = prevState;
				}

			} else {
				// In modPU mode the subprogramme is enabled straight from the operation's Program
				// setting; a cleared circuit disables it and clears its key.
				if(!readOnly) {
					if(newKey != null) {
                        ciselnikProgramISP1.Enabled = editUdajePravomoce && operace.Program.ToString() != "N";
                        ciselnikProgramISP1.Povinne = operace.Program.ToString() == "A";
						ciselnikProgramISP1SetRowFilter(newKey);
					} else {
                        ciselnikProgramISP1.Enabled = false;
                        ciselnikProgramISP1.Povinne = false;
                        ciselnikProgramISP1.Key = null;
					}
				}
			}

		}

		/// <summary>
		/// A chosen subprogramme narrows actions to it; a cleared one resets the action filter and
		/// clears the action key.
		/// </summary>
		private void ciselnikProgramISP1_AfterKeyChangeEvent(object sender, string newKey) {
			if(!readOnly) {
				if(newKey != null) {
                    cisAkceISP.CurrentDataView.RowFilter = "prgKodyProgramPodprogram_id = '" + newKey + "'";
				} else {
                    cisAkceISP.CurrentDataView.RowFilter = cisAkceISP.VratRowFilter();
                    cisAkceISP.Key = null;
				}

				if(akceDleOperace && !nacitamRadek) cisAkceISP.VyberPrioritAkci(newKey);
			}
		}

		/// <summary>
		/// A chosen action back-fills an empty subprogramme from its row when lists are
		/// operation-bound, narrows the source row codes to the action and rereads the requirement
		/// row codes for it.
		/// </summary>
		private void cisAkceISP_AfterKeyChangeEvent(object sender, string newKey) {
			if(!readOnly) {
				if(newKey != null) {
                    // jestliže se nenastavuje podprogram z DD operace nebo z aktivity, doplní se podprogram podle vybrané akce. 
                    if(akceDleOperace && string.IsNullOrEmpty(ciselnikProgramISP1.Key)) {
                        ciselnikProgramISP1.Key = cisAkceISP.CurrentDataRow["prgKodyProgramPodprogram_id"].ToString();
					}

                    cisKodRadkuISPZdroj.CurrentDataView.RowFilter = cisKodRadkuISPZdroj.VratRowFilter() + " AND akce_ID = '" + newKey + "'";
					cisKodRadkuISPPotreba.Akce_id = newKey;
                    cisKodRadkuISPPotreba.ReadData();
				}

				SetEnablePovinneISP();
			}
		}


		/// <summary>
		/// Narrowing happens only with the general list, since a bound list is already specific; a
		/// null key leaves the current filter as it is.
		/// </summary>
		private void ciselnikProgramISP1SetRowFilter(string newKey) {
			if(!readOnly && newKey != null && !programyDleOperace) {
				if(ciselnikProgramISP1.CurrentDataView != null)
                    ciselnikProgramISP1.CurrentDataView.RowFilter = ciselnikProgramISP1.VratRowFilter()
						+ " and kodyBlokOkruh_id = '" + newKey + "'";
			}
		}

	}
}
#pragma warning restore 1591, 1592
