/*
 * Keeps a per-list set of saved server-side filters as eleven parallel ArrayLists, where index i
 * in every list describes the same filter. NaplnSeznam loads them from the user configuration
 * under a key prefix built from the uid. UlozFilter, PridejKriterium and SmazFilter change the
 * lists in memory. SaveAllToXML writes each list back as one pipe-delimited string. The static
 * helpers each build a fresh instance for the uid, pick the first entry flagged as default, and
 * hand its WHERE text and sub-list expressions to callers or to a data source.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace CYVETO.WinControls.Filter
{
	public class cSeznamKriterii
	{
		/// <summary>
		/// Every list below is indexed by filter position, so a maintainer adding or removing an
		/// entry must touch all eleven lists at the same index or later lookups will read another
		/// filter's values.
		/// </summary>
		ArrayList nazvy = new ArrayList();
		ArrayList vyrazy = new ArrayList();
		ArrayList joinVyrazyPodseznamu = new ArrayList();
		ArrayList wherePodseznamu = new ArrayList();
		ArrayList celeCSVyrazy = new ArrayList();
		ArrayList nazvyPodseznamu = new ArrayList();
		ArrayList vyrazyPodseznamu = new ArrayList();
		ArrayList sqlVyrazyPodseznamu = new ArrayList();
		ArrayList isDefaults = new ArrayList();
		ArrayList logicOperators = new ArrayList();
		ArrayList isCounts = new ArrayList();

		public cSeznamKriterii()
		{
		}
		/// <summary>
		/// Loads the stored filters straight away; the bool result of NaplnSeznam is discarded, so
		/// a uid with no stored names just leaves the lists empty.
		/// </summary>
		public cSeznamKriterii(string uid)
		{
			NaplnSeznam(uid);
		}
		#region Properties
		public ArrayList Nazvy
		{
			get { return this.nazvy; }
		}
		public ArrayList Vyrazy
		{
			get { return this.vyrazy; }
		}
		public ArrayList JoinVyrazyPodseznamu
		{
			get { return this.joinVyrazyPodseznamu; }
		}
		public ArrayList WherePodseznamu
		{
			get { return this.wherePodseznamu; }
		}
		public ArrayList CeleCSVyrazy
		{
			get { return this.celeCSVyrazy; }
		}
		public ArrayList NazvyPodseznamu
		{
			get { return this.nazvyPodseznamu; }
		}
		public ArrayList VyrazyPodseznamu
		{
			get { return this.vyrazyPodseznamu; }
		}
		public ArrayList SqlVyrazyPodseznamu
		{
			get { return this.sqlVyrazyPodseznamu; }
		}
		public ArrayList IsDefaults
		{
			get { return this.isDefaults; }
		}
		public ArrayList LogicOperators
		{
			get { return this.logicOperators; }
		}


		public ArrayList IsCounts
		{
			get { return this.isCounts; }
		}


		#endregion

		#region Metody
		/// <summary>
		/// Returns false as soon as the Nazev setting is missing, empty or just "|", leaving all
		/// lists cleared; otherwise fills every list and returns true.
		/// </summary>
		public bool NaplnSeznam(string uid)
		{
			// Every setting for this uid lives under this prefix, and SaveAllToXML builds the same
			// prefix, so both sides must stay in step.
			string nastaveni = "AvSeznamServerSideFilterSettings\\" + uid + "\\";
			nazvy.Clear();
			celeCSVyrazy.Clear();
			nazvyPodseznamu.Clear();
			vyrazyPodseznamu.Clear();
			sqlVyrazyPodseznamu.Clear();
			vyrazy.Clear();
			logicOperators.Clear();
			isCounts.Clear();
			isDefaults.Clear();
			joinVyrazyPodseznamu.Clear();
			wherePodseznamu.Clear();

			string[] poleNazvu;
			// "houby" is the default returned when the key is absent, and each read below compares
			// against it to choose between stored values and per-name defaults.
			string nazev = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(nastaveni + "Nazev", "houby");
			if ((nazev != "houby" && nazev.Length > 0 && nazev != null && nazev != "|"))
			{
				// Stored values look like "|A|B|", so dropping the first and last character and
				// splitting gives ["A","B"]; "||" gives one empty name.
				poleNazvu = nazev.Substring(1, nazev.Length - 2).Split('|'); //rozdelit nazvy 
				foreach (string item in poleNazvu)
				{
					nazvy.Add(item);
					// Looks for a second "|item|" after the first one; for "|A|A|" the first match
					// is at 0 and the search from 1 finds the one at 2, so both iterations for A
					// show the message.
					if (nazev.IndexOf("|" + item + "|", nazev.IndexOf("|" + item + "|") + 1) > -1)
						CYVETO.WinControls.Basic.AvMessageBox.Show("Filtr se stejným jménem!", "Info", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
					
				}
			}
			else
			{
				// Returning here is what guarantees poleNazvu is assigned before the
				// default-filling loops below use its length.
				return false;

			}

			// When a list's setting is absent, it gets one default entry per name so its indexes
			// line up with nazvy.
			string celeCSV = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(nastaveni + "CeleCSVyrazy", "houby");
			if ((celeCSV != "houby" && celeCSV.Length > 0 && celeCSV != null && celeCSV != "|"))
			{
				string[] celeCSVyrazy2 = celeCSV.Substring(1, celeCSV.Length - 2).Split('|'); //rozdelit kod pod filtem
				foreach (string item in celeCSVyrazy2)
					celeCSVyrazy.Add(item);
			}
			else
			{
				for (int i = 0; i < poleNazvu.Length; i++)
					celeCSVyrazy.Add("");

			}

			// Both lists get one empty string per name, keeping them the same length as nazvy.
			string jsoinVyrazyPodseznamu2 = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(nastaveni + "joinVyrazyPodseznamu", "houby");
			for (int i = 0; i < poleNazvu.Length; i++)
				joinVyrazyPodseznamu.Add("");
			string wherePodseznamu2 = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(nastaveni + "wherePodseznamu", "houby");
			for (int i = 0; i < poleNazvu.Length; i++)
				wherePodseznamu.Add("");

			// Defaults when the setting is absent are "True" for IsCount, " and " for
			// LogicOperator and "False" for IsDefault.
			string isCountSer = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(nastaveni + "IsCount", "houby");
			if ((isCountSer != "houby" && isCountSer.Length > 0 && isCountSer != null && isCountSer != "|"))
			{
				string[] isCountArr = isCountSer.Substring(1, isCountSer.Length - 2).Split('|'); //rozdelit kod pod filtem
				foreach (string item in isCountArr)
					isCounts.Add(item);
			}
			else
			{
				for (int i = 0; i < poleNazvu.Length; i++)
					isCounts.Add("True");

			}

			string logicOperatorser = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(nastaveni + "LogicOperator", "houby");
			if ((logicOperatorser != "houby" && logicOperatorser.Length > 0 && logicOperatorser != null && logicOperatorser != "|"))
			{
				string[] logicOperatorArr = logicOperatorser.Substring(1, logicOperatorser.Length - 2).Split('|'); //rozdelit kod pod filtem
				foreach (string item in logicOperatorArr)
					logicOperators.Add(item);
			}
			else
			{
				for (int i = 0; i < poleNazvu.Length; i++)
					logicOperators.Add(" and ");

			}

			string vyraz = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(nastaveni + "Vyraz", "houby");
			// Parsed the same way as the other settings; this check has no "|" test.
			if ((vyraz != "houby" && vyraz.Length > 0 && vyraz != null))
			{
				string[] pole = vyraz.Substring(1, vyraz.Length - 2).Split('|'); //rozdelit kod pod filtem
				foreach (string item in pole)
					vyrazy.Add(item);
			}
			else
			{
				for (int i = 0; i < poleNazvu.Length; i++)
					vyrazy.Add("");

			}

			string sqlVyrazyPodseznam = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(nastaveni + "SqlVyrazPodseznam", "houby");
			if (sqlVyrazyPodseznam != "houby" && sqlVyrazyPodseznam != null && sqlVyrazyPodseznam.Length > 0 && sqlVyrazyPodseznam != "|")
			{
				string[] pole = sqlVyrazyPodseznam.Substring(1, sqlVyrazyPodseznam.Length - 2).Split('|'); //rozdelit kod pod filtem
				foreach (string item in pole)
					sqlVyrazyPodseznamu.Add(item);

			}
			else
			{
				for (int i = 0; i < poleNazvu.Length; i++)
					sqlVyrazyPodseznamu.Add("");
			}

			string vyrazyPodseznam = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(nastaveni + "VyrazPodseznam", "houby");
			if (vyrazyPodseznam != "houby" && vyrazyPodseznam != null && vyrazyPodseznam.Length > 0 && vyrazyPodseznam != "|")
			{
				string[] pole = vyrazyPodseznam.Substring(1, vyrazyPodseznam.Length - 2).Split('|'); //rozdelit kod pod filtem
				foreach (string item in pole)
					vyrazyPodseznamu.Add(item);
			}
			else
			{
				for (int i = 0; i < poleNazvu.Length; i++)
					vyrazyPodseznamu.Add("");

			}

			string nazevPodseznam = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(nastaveni + "NazevPodseznam", "houby");
			if (nazevPodseznam != "houby" && nazevPodseznam != null && nazevPodseznam.Length > 0 && nazevPodseznam != "|")
			{
				string[] pole = nazevPodseznam.Substring(1, nazevPodseznam.Length - 2).Split('|'); //rozdelit kod pod filtem
				foreach (string item in pole)
					nazvyPodseznamu.Add(item);

			}
			else
			{
				for (int i = 0; i < poleNazvu.Length; i++)
					nazvyPodseznamu.Add("");

			}

			string isDefaul = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(nastaveni + "IsDefault", "houby");
			// The stored flags are compared case-insensitively with "true" by the static getters,
			// so "True" and "true" both mark a default.
			if ((isDefaul != "houby" && isDefaul.Length > 0 && isDefaul != null))
			{
				string[] isDefaul2 = isDefaul.Substring(1, isDefaul.Length - 2).Split('|'); //rozdelit kod pod filtem
				foreach (string item in isDefaul2)
				{
					isDefaults.Add(item);
					// This warns once, with the first item, when "|True|" occurs more than once,
					// meaning more than one default filter. The static getters then use only the first one.
					if (isDefaults.Count == 1 && isDefaul.IndexOf("|True|", isDefaul.IndexOf("|True|") + 1) > -1)
						CYVETO.WinControls.Basic.AvMessageBox.Show("Více implicitních filtrů!", "Info", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);

				}
			}
			else
			{
				for (int i = 0; i < poleNazvu.Length; i++)
					isDefaults.Add("False");

			}

				
			return true;
		}




		private string getSqlPodseznamVyraz(CYVETO.WinControls.CiselnikyWhere.AvSeznamSCudlyWhere[] seznamy)
		{
			string sqlSyntax = "";
			if (seznamy == null ||seznamy.Length < 1)
				return sqlSyntax;
			foreach (CYVETO.WinControls.CiselnikyWhere.AvSeznamSCudlyWhere item in seznamy)
			{
				sqlSyntax += item.GetSqlSyntax() + "/**/";
			}
			sqlSyntax = sqlSyntax.Substring(0, sqlSyntax.Length - 4);
			return sqlSyntax;
		}

		/// <summary>
		/// Same join as above, but over each sub-list's Syntax property.
		/// </summary>
		private string getPodseznamVyraz(CYVETO.WinControls.CiselnikyWhere.AvSeznamSCudlyWhere[] seznamy)
		{
			string locToNewUIDs = "";
			if (seznamy == null || seznamy.Length < 1)
				return locToNewUIDs;

			foreach (CYVETO.WinControls.CiselnikyWhere.AvSeznamSCudlyWhere item in seznamy)
			{
				locToNewUIDs += item.Syntax + "/**/";
				
			}
			locToNewUIDs = locToNewUIDs.Substring(0, locToNewUIDs.Length - 4);
			return locToNewUIDs;
		}


		/// <summary>
		/// Same join over the sub-lists' UIDs; these names are later paired by position with the
		/// SQL pieces, so all three joins must walk the array in the same order.
		/// </summary>
		private string getPodseznamNazev(CYVETO.WinControls.CiselnikyWhere.AvSeznamSCudlyWhere[] seznamy)
		{
			string vyraz = "";
			if (seznamy == null || seznamy.Length < 1)
				return vyraz;

			string uid = "";
			foreach (CYVETO.WinControls.CiselnikyWhere.AvSeznamSCudlyWhere item in seznamy)
			{
				uid = item.UID;
				vyraz += uid + "/**/";
			}
			vyraz = vyraz.Substring(0, vyraz.Length - 4);
			return vyraz;
		}


		/// <summary>
		/// Builds the three sub-list strings from seznamy, writes the filter into the lists and
		/// persists everything; it always returns true.
		/// </summary>
		public bool UlozFilter(string nazev, string vyraz, string celyCSVyraz, string isDefault, string uid, string logicOperator, string isCount, CYVETO.WinControls.CiselnikyWhere.AvSeznamSCudlyWhere[] seznamy)
		{


			// A null expression is stored as "", so the persisted "|...|" string keeps one slot
			// for this filter.
			if (vyraz == null) vyraz = "";

			string sqlVyrazPodseznam = getSqlPodseznamVyraz(seznamy);
			string vyrazPodseznam = getPodseznamVyraz(seznamy);
			string nazevPodseznam = getPodseznamNazev(seznamy);

			bool nexti = false;
			// The loop does not stop at the first match, so if a name appears more than once every
			// copy is overwritten with the same values.
			for (int i = 0; i < nazvy.Count; i++)
			{
				if (nazvy[i].ToString() == nazev)
				{
					nazvy[i] = nazev;
					vyrazy[i] = vyraz;
					celeCSVyrazy[i] = celyCSVyraz;
					// The join and where entries for this filter are reset to empty on every save.
					joinVyrazyPodseznamu[i] = "";
					wherePodseznamu[i] = "";
					sqlVyrazyPodseznamu[i] = sqlVyrazPodseznam;
					vyrazyPodseznamu[i] = vyrazPodseznam;
					nazvyPodseznamu[i] = nazevPodseznam;
					isDefaults[i] = isDefault;
					logicOperators[i] = logicOperator;
					isCounts[i] = isCount;
					nexti = true;
				}
			}
			// No existing name matched, so the filter is appended at the end of every list,
			// keeping them aligned.
			if (!nexti)
			{
				nazvy.Add(nazev);
				vyrazy.Add(vyraz);
				celeCSVyrazy.Add(celyCSVyraz);
				joinVyrazyPodseznamu.Add("");
				wherePodseznamu.Add("");
				sqlVyrazyPodseznamu.Add(sqlVyrazPodseznam);
				vyrazyPodseznamu.Add(vyrazPodseznam);
				nazvyPodseznamu.Add(nazevPodseznam);
				isDefaults.Add(isDefault);
				logicOperators.Add(logicOperator);
				isCounts.Add(isCount);
			}

			// Persisting after every change means the whole set, not just this filter, is
			// rewritten to configuration.
			SaveAllToXML(uid);

			return true;
		}

		public int FindIndex(string name)
		{
			return FindIndex(name, true);
		}
		/// <summary>
		/// Returns the first position whose name equals name, or -1; with vyhoditChybuKdyzNic true
		/// a miss throws instead.
		/// </summary>
		public int FindIndex(string name, bool vyhoditChybuKdyzNic)
		{
			int index = -1;
			for (int i = 0; i < this.Nazvy.Count; i++)
			{
				if (this.Nazvy[i].ToString() == name)
				{
					index = i;
					break;
				}
			}
			if (vyhoditChybuKdyzNic && index == -1)
				throw new Exception("Nazev " + name + " v seznamu filtru nenalezen.");
			return index;
		}

		public bool SmazFilter(string name, string uid)
		{
			// Uses the throwing overload, so an unknown name raises an exception before any list
			// is changed.
			int index = this.FindIndex(name);
			this.Nazvy.RemoveAt(index);
			this.Vyrazy.RemoveAt(index);
			this.CeleCSVyrazy.RemoveAt(index);
			this.JoinVyrazyPodseznamu.RemoveAt(index);
			this.WherePodseznamu.RemoveAt(index);
			this.SqlVyrazyPodseznamu.RemoveAt(index);
			this.VyrazyPodseznamu.RemoveAt(index);
			this.NazvyPodseznamu.RemoveAt(index);
			this.IsDefaults.RemoveAt(index);
			this.LogicOperators.RemoveAt(index);
			this.IsCounts.RemoveAt(index);

			this.SaveAllToXML(uid);
			
			return true;
		}

		/// <summary>
		/// Same add-or-update rule as UlozFilter, but it takes the joined sub-list strings
		/// ready-made and does not persist; call SaveAllToXML afterwards to store the change.
		/// </summary>
		public void PridejKriterium(string nazev, string vyraz, string celyCSVyraz, string sqlVyrazPodseznamu, string vyrazPodseznamu, string nazevPodseznamu, string isDefault, string logicOperator, string isCount)
		{
			if (vyraz == null) vyraz = "";
			bool nexti = false;
			for (int i = 0; i < nazvy.Count; i++)
			{
				if ((string)nazvy[i] == nazev)
				{
					nazvy[i] = nazev;
					vyrazy[i] = vyraz;
					celeCSVyrazy[i] = celyCSVyraz;
					joinVyrazyPodseznamu[i] = "";
					wherePodseznamu[i] = "";
					sqlVyrazyPodseznamu[i] = sqlVyrazPodseznamu;
					vyrazyPodseznamu[i] = vyrazPodseznamu;
					nazvyPodseznamu[i] = nazevPodseznamu;
					isDefaults[i] = isDefault;
					logicOperators[i] = logicOperator;
					isCounts[i] = isCount;
					nexti = true;
				}
			}
			if (!nexti)
			{
				nazvy.Add(nazev);
				vyrazy.Add(vyraz);
				celeCSVyrazy.Add(celyCSVyraz);
				joinVyrazyPodseznamu.Add("");
				wherePodseznamu.Add("");
				sqlVyrazyPodseznamu.Add(sqlVyrazPodseznamu);
				vyrazyPodseznamu.Add(vyrazPodseznamu);
				nazvyPodseznamu.Add(nazevPodseznamu);
				isDefaults.Add(isDefault);
				logicOperators.Add(logicOperator);
				isCounts.Add(isCount);
			}
		}


		/// <summary>
		/// Ulozi nastaveni filtru do uzivatelske konfigurace.
		/// </summary>
		public void SaveAllToXML(string uid)
		{
			// The prefix must match the one NaplnSeznam reads, or the saved filters will not be
			// found on the next load.
			string nastaveni = "AvSeznamServerSideFilterSettings\\" + uid + "\\";

			string nazev = "";
			string vyraz = "";
			string celeCSVyrazy = "";
			string joinVyrazyPodseznamu = "";
			string wherePodseznamu = "";
			string sqlVyrazyPodseznamu = "";
			string vyrazyPodseznamu = "";
			string nazvyPodseznamu = "";
			string isDefaults = "";
			string logicOperators = "";
			string isCouts = "";
			for (int i = 0; i < nazvy.Count; i++)
			{
				// Each entry is prefixed with "|", and a final "|" is appended below, so names A
				// and B become "|A|B|", the form NaplnSeznam unwraps.
				nazev += "|" + nazvy[i];
				vyraz += "|" + vyrazy[i];
				celeCSVyrazy += "|" + this.celeCSVyrazy[i];
				joinVyrazyPodseznamu += "|" + this.joinVyrazyPodseznamu[i];
				wherePodseznamu += "|" + this.wherePodseznamu[i];
				sqlVyrazyPodseznamu += "|" + this.sqlVyrazyPodseznamu[i];
				vyrazyPodseznamu += "|" + this.vyrazyPodseznamu[i];
				nazvyPodseznamu += "|" + this.nazvyPodseznamu[i];
				isDefaults += "|" + this.isDefaults[i];
				logicOperators += "|" + this.logicOperators[i];
				isCouts += "|" + this.isCounts[i];

			}
			// With no filters each string ends up as "|", which NaplnSeznam treats as no names and
			// answers with false.
			nazev += "|";
			vyraz += "|";
			celeCSVyrazy += "|";
			joinVyrazyPodseznamu += "|";
			wherePodseznamu += "|";
			sqlVyrazyPodseznamu += "|";
			vyrazyPodseznamu += "|";
			nazvyPodseznamu += "|";
			isDefaults += "|";
			logicOperators += "|";
			isCouts += "|";
			
			// The settings are collected first and then written in one SetProperty call; the casts
			// below take element 0 of the returned array as the key array and element 1 as the
			// value array.
			CYVETO.CYVETOFramework.TransparentProxy.PoleProSetProperty poleProSet = new CYVETO.CYVETOFramework.TransparentProxy.PoleProSetProperty();
			poleProSet.PridejDoPoleProSetProperty(nastaveni + "Nazev",nazev);
			poleProSet.PridejDoPoleProSetProperty(nastaveni + "Vyraz",vyraz);
			poleProSet.PridejDoPoleProSetProperty(nastaveni + "CeleCSVyrazy",celeCSVyrazy);
			poleProSet.PridejDoPoleProSetProperty(nastaveni + "SqlVyrazPodseznam",sqlVyrazyPodseznamu);
			poleProSet.PridejDoPoleProSetProperty(nastaveni + "VyrazPodseznam",vyrazyPodseznamu);
			poleProSet.PridejDoPoleProSetProperty(nastaveni + "NazevPodseznam",nazvyPodseznamu);
			poleProSet.PridejDoPoleProSetProperty(nastaveni + "IsDefault",isDefaults);
			poleProSet.PridejDoPoleProSetProperty(nastaveni + "LogicOperator",logicOperators);
			poleProSet.PridejDoPoleProSetProperty(nastaveni + "IsCount",isCouts);
			
			object[] hodnoty = poleProSet.VratPoleProSetProperty();
			poleProSet = null;
			CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.SetProperty((string[])hodnoty[0], (string[])hodnoty[1], true);


		}


		/// <summary>
		/// Sets one data-source parameter per sub-list of the default filter. It returns without
		/// changing dataSource when there is no default or it has no sub-lists.
		/// </summary>
		public static void PridejParametryPodSeznamu(CYVETO.CYVETOFramework.IDataSource dataSource, string uid)
		{
			// Each of these getters builds and loads its own instance for uid, so the
			// configuration is read twice here.
			string imlicitniSqlVyrazyPodseznamu = GetImplicitSqlVyrazyPodseznamu(uid);
			if (imlicitniSqlVyrazyPodseznamu == null || imlicitniSqlVyrazyPodseznamu.Length < 1)
				return;
			string imlicitniNazevyPodseznamu = getImplicitNazevPodseznamu(uid);
			if (imlicitniNazevyPodseznamu == null || imlicitniNazevyPodseznamu.Length < 1)
				return;
			// Separators become "|" for splitting, and single quotes are doubled for SQL; the last
			// step undoes double escaping, so O'Neil becomes O''Neil, while O''Neil becomes
			// O''''Neil and then O''Neil again.
			imlicitniSqlVyrazyPodseznamu = imlicitniSqlVyrazyPodseznamu
				.Replace("/**/", "|")
				.Replace("'", "''")
				.Replace("''''", "''");
			imlicitniNazevyPodseznamu = imlicitniNazevyPodseznamu.Replace("/**/", "|");

			string[] podseznamySql = imlicitniSqlVyrazyPodseznamu.Split('|');
			string[] NazvyPodseznamuArr = imlicitniNazevyPodseznamu.Split('|');
			// Names and SQL pieces are paired by position, so a differing count is fatal; a "|"
			// inside a SQL piece would also shift the split and trigger this.
			if (podseznamySql.Length != NazvyPodseznamuArr.Length)
				throw new Exception("Chyba nacteni implicitnich podseznamu delka sqlVyrazyPodseznamu a nazvyPodseznamu musi byt shodna!");
			
			string nazvyPodseznamu_select = "";
			System.Collections.Hashtable additionalParms = new System.Collections.Hashtable();
			
			for (int i = 0; i < podseznamySql.Length; i++)
			{
				// Parameter key for sub-list X is "dsp_X_select$where"; when a name repeats, the
				// later SQL replaces the earlier one.
				nazvyPodseznamu_select = "dsp_" + NazvyPodseznamuArr[i] + "_select$where";
				if (additionalParms.ContainsKey(nazvyPodseznamu_select))
					additionalParms.Remove(nazvyPodseznamu_select);
				additionalParms.Add(nazvyPodseznamu_select, podseznamySql[i]);

			}
			
			// Assigns a new table, replacing whatever AdditionalParms the data source held before.
			dataSource.AdditionalParms = additionalParms;

		}


		/// <summary>
		/// Returns the joined sub-list names of the first default filter, or "" when none is
		/// flagged.
		/// </summary>
		private static string getImplicitNazevPodseznamu(string uid)
		{

			cSeznamKriterii seznamKriterii = new cSeznamKriterii(uid);
			for (int i = 0; i < seznamKriterii.isDefaults.Count; i++)
			{
				// Only the first entry flagged "true" counts; later defaults are ignored.
				if (seznamKriterii.isDefaults[i].ToString().ToLower() == "true") 
				{
					return seznamKriterii.nazvyPodseznamu[i].ToString(); 
				}
			}
			return "";
		}

		/// <summary>
		/// Returns the joined sub-list SQL of the first default filter, or "" when none is flagged.
		/// </summary>
		public static string GetImplicitSqlVyrazyPodseznamu(string uid)
		{

			cSeznamKriterii seznamKriterii = new cSeznamKriterii(uid);
			for (int i = 0; i < seznamKriterii.isDefaults.Count; i++)
			{
				if (seznamKriterii.isDefaults[i].ToString().ToLower() == "true") return seznamKriterii.sqlVyrazyPodseznamu[i].ToString();
			}
			return "";
		}

		/// <summary>
		/// Fills the ref outputs from the first default filter and returns true; otherwise it
		/// writes neutral fallbacks and returns false.
		/// </summary>
		public static bool GetImplicitKompletniWhere
			(string uid,
			ref string implWhere,
			ref string implName,
			ref bool implIsCount,
			ref string implCSSyntax,
			ref string[] implNazvyPodseznamu,
			ref string[] implVyrazyPodseznamu,
			ref string implLogicOperator)
		{
			bool exists = false;
			cSeznamKriterii seznamKriterii = new cSeznamKriterii(uid);
			for (int i = 0; i < seznamKriterii.isDefaults.Count; i++)
			{
				if (seznamKriterii.isDefaults[i].ToString().ToLower() == "true") 
				{
					string implVyraz = seznamKriterii.vyrazy[i].ToString();
					EP_Solution expertniPodminka;
					// A stored expression starting with "EXPWHERE" and longer than that prefix is
					// parsed as an expert condition, and the WHERE it produces is used; any other
					// text is used as it is.
					if (implVyraz.Length > "EXPWHERE".Length && implVyraz.Substring(0, "EXPWHERE".Length) == "EXPWHERE")
					{
						expertniPodminka = new EP_Solution();
						expertniPodminka.LoadFromString(implVyraz);
						implWhere = expertniPodminka.VratWhere(false);
					}
					else
					{
						implWhere = implVyraz;
					}

						implName = seznamKriterii.nazvy[i].ToString(); 
						implIsCount = (seznamKriterii.isCounts[i].ToString().ToLower() == "true" ? true : false); 
						implCSSyntax = seznamKriterii.CeleCSVyrazy[i].ToString();
						implNazvyPodseznamu = seznamKriterii.nazvyPodseznamu[i].ToString().Replace("/**/", "|").Split('|');
						implVyrazyPodseznamu = seznamKriterii.vyrazyPodseznamu[i].ToString().Replace("/**/", "|").Split('|');
						implLogicOperator = seznamKriterii.logicOperators[i].ToString();
					exists = true;
					break;
				}
			}

			// The fallbacks are a WHERE that matches every row, counting on, the " and " operator
			// and null for the syntax and sub-list arrays.
			if (!exists)
			{
				implWhere = " 1 = 1 ";
				implName = "";
				implIsCount = true;
				implCSSyntax = null;
				implNazvyPodseznamu = null;
				implVyrazyPodseznamu = null;	
				implLogicOperator = " and ";
			}
			
			return exists;
		}


		#endregion
	}
}
