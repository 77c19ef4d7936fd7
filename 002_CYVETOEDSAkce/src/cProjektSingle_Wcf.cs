namespace CYVETO.EDS.Akce
{
	using System;
	using System.Data;
	using System.ServiceModel;

	/// <summary>
	/// Obsahuje funkce pro práci se záznamy formy popisu projektu.
	/// </summary>
	public class cProjektSingle_Wcf : IcProjektSingle_Wcf
	{
		/// <summary>
		/// Testovací procedura, vrací informace o testovaném spojení.
		/// </summary>
		/// <returns>Informace o testovaném spojení</returns>
		public string EDSTestSpojeni()
		{
			// The call is dispatched by name: the assembly file, the full type name and the method
			// name must match the back-office implementation exactly, or the lookup fails at run
			// time and reaches the caller as a fault.
			try  { return (string) CYVETO.CYVETOFramework.CallProcedure.
				InvokeWcf("baEDSForm.dll", "CYVETO.EDS.Akce.cProjektSingle", 
					"EDSTestSpojeni");
			} 
			catch (Exception ex)  {
				// Every failure, including a failed dispatch or cast, is wrapped so the client
				// receives a typed fault rather than a generic service error.
				CYVETO.CYVETOFramework.WebServiceFault wsf = new CYVETO.CYVETOFramework.WebServiceFault(ex);
				// The fault reason is taken from the wrapped exception's message, so the client
				// sees the original error text.
				throw new System.ServiceModel.FaultException<CYVETO.CYVETOFramework.WebServiceFault>(wsf, wsf.ExceptionMessage);
			}
		}
		
		/// <summary>
		/// Metoda vrací textový popis stavu projektu.
		/// </summary>
		/// <param name="ID">ID záznamu projektu v databázi.</param>
		/// <param name="vratitPlnyText">Pokud true, vrátí se plný text popisu stavu, pokud false, jen jeho zkratka.</param>
		/// <returns>Textový popis stavu projektu</returns>
		public string EDSDejStav(string ID, bool vratitPlnyText)
		{
			// Arguments are passed positionally, so their order must match the target method's
			// parameter list; vratitPlnyText chooses full text (true) or the abbreviation (false).
			try  { return (string) CYVETO.CYVETOFramework.CallProcedure.
				InvokeWcf("baEDSForm.dll", "CYVETO.EDS.Akce.cProjektSingle", 
					"EDSDejStav", ID, vratitPlnyText);
			} 
			catch (Exception ex)  {
				CYVETO.CYVETOFramework.WebServiceFault wsf = new CYVETO.CYVETOFramework.WebServiceFault(ex);
				throw new System.ServiceModel.FaultException<CYVETO.CYVETOFramework.WebServiceFault>(wsf, wsf.ExceptionMessage);
			}
		}

		/// <summary>
		/// Metoda slouží k propojení a aktualizaci dat na webu s daty aplikace.
		/// </summary>
		/// <param name="projektEDS">TRUE, pokud jde o projekt EDS, FALSE pokud ne (díky tomu metoda navíc projekt zaregistruje na webu.).</param>
		/// <param name="eProjekt_ID">ID projektu v KIS v CYVETO.CYVETOFramework.DBGuid.</param>
		/// <param name="projekt">Objekt cProjekt s daty k uložení</param>
		/// <param name="ucastnik">Objekt cProjektUcastnik s daty k uložení.</param>
		/// <param name="investTable">DataTable s informacemi o tabulce investice. Jejím řádkem je objekt cFinance.</param>
		/// <param name="neinvestTable">DataTable s informacemi o tabulce neinvestice. Jejím řádkem je objekt cFinance.</param>
		/// <param name="ai_minRokI">Minimální rok v tabulce investic.</param>
		/// <param name="ai_maxRokI">Maximální rok v tabulce investic.</param>
		/// <param name="ai_minRokN">Minimální rok v tabulce neinvestic</param>
		/// <param name="ai_maxRokN">Maximální rok v tabulce neinvestic.</param>
		/// <param name="harmonogramTable">DataTable s informacemi o harmonogramu projektu. Jejím řádkem je objekt cHarmonogram.</param>
		/// <param name="parametryTable">DataTable s informacemi o parametrech projektu. Jejím řádkem je objekt cParametrProjektu.</param>
		/// <param name="cileTable">DataTable s informacemi o cílech projektu. Jejím řádkem je objekt cCilProjektu.</param>
		/// <param name="indikatoryTable">DataTable s informacemi o indikátorech projektu. Jejím řádkem je objekt cIndikator.</param>
		/// <param name="poznamkyTable">DataTable s informacemi o poznámkách k projektu. Jejím řádkem je objekt cPoznamky.</param>
		/// <returns>Aktualizovaný/uložený objekt projektu</returns>
		public NH_Projekt EDSUlozDataZWebu(bool projektEDS, CYVETO.CYVETOFramework.DBGuid eProjekt_ID, 
		                                   cProjekt projekt, 
		                                   cProjektUcastnik ucastnik, 
		                                   DataTable investTable,
		                                   DataTable neinvestTable,
		                                   int ai_minRokI,
		                                   int ai_maxRokI,
		                                   int ai_minRokN,
		                                   int ai_maxRokN,
		                                   DataTable harmonogramTable,
		                                   DataTable parametryTable,
		                                   DataTable cileTable,
		                                   DataTable indikatoryTable,
		                                   DataTable poznamkyTable)
		{
			// The fifteen arguments are forwarded in declaration order; reordering the parameters
			// here or in the target breaks the call without any compile-time error. The result is
			// cast to NH_Projekt, so a different return type from the target surfaces as a fault.
			try  { return (NH_Projekt) CYVETO.CYVETOFramework.CallProcedure.
				InvokeWcf("baEDSForm.dll", "CYVETO.EDS.Akce.cProjektSingle", 
					"EDSUlozDataZWebu",
					projektEDS,
					eProjekt_ID,
					projekt,
					ucastnik,
					investTable,
					neinvestTable,
					ai_minRokI,
					ai_maxRokI,
					ai_minRokN,
					ai_maxRokN,
					harmonogramTable,
					parametryTable,
					cileTable,
					indikatoryTable,
					poznamkyTable);
			} 
			catch (Exception ex)  {
				// Same fault wrapping as the other operations, so clients can handle all three
				// operations the same way.
				CYVETO.CYVETOFramework.WebServiceFault wsf = new CYVETO.CYVETOFramework.WebServiceFault(ex);
				throw new System.ServiceModel.FaultException<CYVETO.CYVETOFramework.WebServiceFault>(wsf, wsf.ExceptionMessage);
			}
		}
	}
}
