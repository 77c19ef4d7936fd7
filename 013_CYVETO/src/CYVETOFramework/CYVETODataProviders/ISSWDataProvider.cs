/*
 * Abstracts database access: it fetches data and row counts and runs statements that return no
 * rows. It also begins, commits and rolls back transactions and exposes their current info. It can
 * kill a process and report its connection string and the request text of the last execution
 * error. Each operation takes its own parameter object, and CYVETODispose handles disposal because
 * the interface does not extend IDisposable.
 */
using System.Data.SqlClient;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using System.Data.OleDb;
using System.Data.Odbc;

namespace CYVETO.CYVETOFramework.CYVETODataProviders
{
	public interface ISSWDataProvider
	{
		CYVETODataProviderReturnValue GetData( CYVETODataProviderRequestParams parameters );
		CYVETODataProviderReturnValue GetRowsCount( CYVETODataProviderRequestParams parameters );
		void ExecuteNonQuery( CYVETODataProviderRequestParams parameters );
		void BeginTransaction( CYVETODataProviderTranParams parameters );
		void CommitTransaction();
		void RollbackTransaction();
		CYVETOTransactionInfo TransactionInfo { get;  }
		void CYVETODispose();
		bool KillProcess(CYVETODataProviderKillProcessParams parameters);
		string GetConnectionString();
		string GetLastExecErrorRequestText();
	}
}
