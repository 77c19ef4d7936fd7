using System;
using CYVETO.Prizpusobeni;
using System.Collections;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.Prizpusobeni
{
	public class WinCekaciOkno : CYVETO.Prizpusobeni.ICekaciOkno
	{
		public WinCekaciOkno()
		{
		}
		#region ICekaciOkno Members

		/// <summary>
		/// Runs the function with a wait window shown. An exception is reported and default(T) is
		/// returned, so the caller cannot tell a failure from a real default result.
		/// </summary>
		public T CekaciOknoTryCatchFinally<T>(Func<T> funkce, string message)
		{
			string guidOkna = CYVETO.WinControls.Custom.CekaciOkno.NahodOkno(message);
			T vr = default(T);
			try
			{
				vr = funkce();
				return vr;

				
			}catch (Exception e){
				CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(e);
				return vr;
				

			}finally
				{
				// Closes the window in every case, including after an error.
				CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(guidOkna);
				}
		}
		/// <summary>
		/// Tato metoda provádí obalení akce (delegát, lambda výraz) ve funkci CekaciOknoTryCatchFinally. Lambda výraz je možné získat z Basic.cBasicLinqExt funkcemi 
		/// VratDelegatBezParametruAtRef a VratDelegatBezParametruAtRefJakoLambdaVyraz
		/// </summary>
		/// <param name="akce">Delegát, který se provede s pokrytím v CekaciOknoTryCatchFinally</param>
		/// <param name="message">Obsah, který se zobrazí v okně při provádění akce. Pokud je message prázdné, nezobrazí se okno. Pokud není okno, je akce zobrazena standardně.</param>
		public void CekaciOknoTryCatchFinally(Action akce, string message)
		{
			// Same wrapping for an action without a result; errors are reported, never thrown to
			// the caller.
			string guidOkna = CYVETO.WinControls.Custom.CekaciOkno.NahodOkno(message);
			try
			{
				
				akce();                
			}
			catch (Exception e)
			{
				CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(e);
				
			}
			finally
			{
				CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(guidOkna);
			}
		}

		/// <summary>
		/// Začne zjevení okénka čekej. Čekací okno za chychu nebo uměle končí do 4s
		/// </summary>
		/// <returns>Vrátí GUID okna. Pokud je vráceno null, nemělo by se pokračovat</returns>
		public string NahodOkno(string text, bool zobrazOkno)
		{
			return CYVETO.WinControls.Custom.CekaciOkno.NahodOkno(text, zobrazOkno);
		}
        /// <summary>
        /// Změní text okna, v případě chyby nic nedělá
        /// </summary>
        /// <param name="text"></param>
        public void ZmenText( string text)
        {
            WinControls.Custom.CekaciOkno.ZmenText(text);
        }

        /// <summary>
        /// Začne zjevení okénka čekej. Čekací okno za chychu nebo uměle končí do 4s
        /// </summary>
        /// <returns>Vrátí GUID okna. Pokud je vráceno null, nemělo by se pokračovat</returns>
		public string NahodOkno(string text)
		{
            return CYVETO.WinControls.Custom.CekaciOkno.NahodOkno(text);
		}
		/// <summary>
		/// Zabije se jeden "hajzlík" = okno s daným GUDem
		/// </summary>
		/// <param name="guid">Guid vráceného stringu, pokud je null, neprovede se nic</param>
		/// 
		public void ShodOkno(string guid)
		{
			CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(guid);
		}

        /// <summary>
        /// Zobrazí všechna čekací okna podle přeché definice. Čekací okna se nezabíjí, pouze se skrývají a opět zobrazují podle hodnoty v statesRef
        /// </summary>
        /// <param name="states">Návratová hodnota HideAllWorkingWindow</param>
        public void ShowAllWorkingWindow( Hashtable states)
        {
            CYVETO.WinControls.Custom.CekaciOkno.ShowAllWorkingWindow(states);
        }

        /// <summary>
        /// Skrije všechna čekací okna buď do barvy pozadí, nebo pokud je to zakázané do průhlednosti (v závislosti na statickém parametru WinControls.Custom.CekaciOkno.SKRIVAT_SE_DO_PRUHLEDNOSTI, který se přednastaví podle konfiguračního souboru). Před skrytím se vygeneruje Hashtable, kterou je nutno vstupním ref parametrem předat do komplementární metody ShowAllWorkingWindow, aby bylo možné vrátit vše do původního stavu
        /// </summary>
        /// <returns></returns>
        public Hashtable HideAllWorkingWindow()
        {
            return CYVETO.WinControls.Custom.CekaciOkno.HideAllWorkingWindow();
        }

		#endregion
	}
}
