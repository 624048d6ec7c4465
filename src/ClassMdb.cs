/*
 * Holds one ADO.NET connection and at most one transaction, with the provider and the connection
 * string template read from App.config. Callers Connect, optionally BeginTransaction, end with
 * CommitTransaction or RollbackTransaction, and Disconnect in a finally block. _con and _trn are
 * passed straight to the SQL helpers.
 */
using System.Configuration;
using System.Data.Common;
using System.IO;

namespace 故障処理作業
{
    /// <summary>
    /// データベース接続（エンジンは App.config の DbProvider / DbConnectionString）
    /// </summary>
    public class ClassMdb
    {
        public DbConnection _con;
        public DbTransaction _trn;

        public void Connect(string path, int timeout = -1)
        {
            DbProviderFactory factory = DbProviderFactories.GetFactory(ConfigurationManager.AppSettings["DbProvider"]);
            _con = factory.CreateConnection();
            // Windows 以外ではファイル名の \ を区切り文字に直す
            _con.ConnectionString = string.Format(ConfigurationManager.AppSettings["DbConnectionString"], path.Replace('\\', Path.DirectorySeparatorChar));
            _con.Open();
        }

        public void BeginTransaction()
        {
            _trn = _con.BeginTransaction();
        }

        public void CommitTransaction()
        {
            _trn?.Commit();
            // Clearing _trn makes a later commit or rollback do nothing.
            _trn = null;
        }

        public void RollbackTransaction()
        {
            _trn?.Rollback();
            _trn = null;
        }

        public void Disconnect()
        {
            _con?.Close();
            _con = null;
        }
    }
}
