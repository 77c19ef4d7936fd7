/*
 * A list data source for history records, which loads its table for the id held in
 * `IDProHistorii`. The two-argument constructor presets the procedure name and session id. When
 * `Enviroment.JsemNaProseku()` is true and the id is empty, `LoadTable` logs an error and shows a
 * message box, yet still loads with that id.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.TransparentProxy;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Interfaces;
using System.ServiceModel;

namespace CYVETO.WinControls.Agendy
{
	public class DataProHistorii: DataProSeznam, IDataSource, ICustomCYVETODataProviderSingl
	{
		/// <summary>
		/// Stays null until set; null is passed on as is to `LoadTable(string)`.
		/// </summary>
		private string idProHistorii = null;

		public DataProHistorii() : base()
		{

		}

		public DataProHistorii(string jmenoProcedury, DBGuid sId) : base()
		{
			sqlObjectName = jmenoProcedury;
			sessionId = sId;
		}
		public override DataTable LoadTable()
		{
			// The empty-id check runs only when this environment test is true; otherwise a missing
			// id goes straight to the load.
			if (Enviroment.JsemNaProseku())
				if (IDProHistorii == null || IDProHistorii.Trim().Length == 0)
				{
					CYVETO.CYVETOFramework.Exceptions.OnlyErrorLogException e = new CYVETO.CYVETOFramework.Exceptions.OnlyErrorLogException("Load historie bez id");
					CYVETOErrors.UserErrors(e, Session.Current.ID, Session.Current.LoginName);

					System.Windows.Forms.MessageBox.Show(@"Systém se pokouší načíst historii bez identifikátoru! Informujte programátora.");
				}

			// The load still runs after the warning.
			return LoadTable(idProHistorii);
		}

		public string IDProHistorii
		{
			get { return idProHistorii; }
			set { idProHistorii = value; }
		}

	}
}
