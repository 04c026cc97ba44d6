/*
 * Resolves a named App.config connection string and its provider once, then gives every service
 * object this same factory, so all services taken from one instance reach one database. A factory
 * for another database on the same server is derived by rewriting only the Database key and
 * reusing the provider object. Services are built fresh on every call and never cached.
 */
using System;
using System.Configuration;
using System.Data.Common;

namespace Veldazo
{
	/// <summary>
	/// Hands out the services of one database, named by a connection string of App.config; the
	/// provider is the connection string's providerName, reached through DbProviderFactories.
	/// </summary>
	public class ServiceFactory
	{
		/// <summary>
		/// Set only in the constructors; a factory never switches database after it is built.
		/// </summary>
		public readonly string ConnectionString;
		public readonly DbProviderFactory ProviderFactory;

		public ServiceFactory(string connectionStringName)
		{
			ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[connectionStringName];
			// An unknown name fails at construction, with the missing name in the message.
			if (settings == null)
			{
				throw new Exception("App.config holds no connection string named " + connectionStringName);
			}
			this.ConnectionString = settings.ConnectionString;
			// GetFactory throws if providerName is not a registered provider invariant name.
			this.ProviderFactory = DbProviderFactories.GetFactory(settings.ProviderName);
		}

		/// <summary>
		/// Only ForDatabase calls this, so a derived factory needs no App.config entry of its own.
		/// </summary>
		private ServiceFactory(string connectionString, DbProviderFactory providerFactory)
		{
			this.ConnectionString = connectionString;
			this.ProviderFactory = providerFactory;
		}

		/// <summary>
		/// The services of another database of the same server (an inter-company database).
		/// </summary>
		public ServiceFactory ForDatabase(string databaseName)
		{
			if (string.IsNullOrEmpty(databaseName))
			{
				throw new Exception("The other database must be named");
			}
			// The connection string is parsed and rebuilt, so the other keys carry over; assigning
			// Database replaces its value or adds the key. For example, Server=S;Database=A with B
			// becomes the same string with Database=B.
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = this.ConnectionString;
			builder["Database"] = databaseName;
			return new ServiceFactory(builder.ConnectionString, this.ProviderFactory);
		}

		/// <summary>
		/// Each call returns a new service bound to this factory, so callers can take one per
		/// operation.
		/// </summary>
		public CommonService GetCommonService() { return new CommonService(this); }
		public AccountService GetAccountService() { return new AccountService(this); }
		public ReceivableService GetReceivableService() { return new ReceivableService(this); }
		public StockService GetStockService() { return new StockService(this); }
		public PayableService GetPayableService() { return new PayableService(this); }
		public CashBookService GetCashBookService() { return new CashBookService(this); }
		public GeneralLedgerService GetGeneralLedgerService() { return new GeneralLedgerService(this); }
		public PayrollService GetPayrollService() { return new PayrollService(this); }
		public FixedAssetService GetFixedAssetService() { return new FixedAssetService(this); }
		public PPSRService GetPPSRService() { return new PPSRService(this); }
		public GarleRixService GetGarleRixService() { return new GarleRixService(this); }
	}
}
