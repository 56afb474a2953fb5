/*
 * Wraps one SqlConnection built from the AgencyConnection setting, and opens or closes it only
 * when its state requires that. Transaction calls act only while level is zero. Begin reuses any
 * existing transaction, and commit or rollback ends the transaction and clears the field so the
 * next begin starts a fresh one.
 */
using System.Data.SqlClient;
using System.Data;
using System.Configuration;

namespace CommonLibrary
{
    public class MyConnection
    {
        SqlConnection _connection;
        SqlTransaction _transaction;
        int _level;

        public SqlConnection connection { get => _connection; set => _connection = value; }
        public SqlTransaction transaction { get => _transaction; set => _transaction = value; }
        public int level { get => _level; set => _level = value; }

        public void closeConnection()
        {
            // Both close and open check the state first, so calling either one twice does no extra
            // work.
            if (connection.State != ConnectionState.Closed)
                connection.Close();
        }

        public void openConnection()
        {
            if (connection.State == ConnectionState.Closed)
                connection.Open();
        }

        public void beginTransaction()
        {
            // Nothing in this class changes level, so callers must set it, and any nonzero value
            // makes begin, commit and rollback do nothing.
            if (level == 0)     // if is outer transaction
            {
                // get a sql transaction
                if (transaction == null)
                    transaction = connection.BeginTransaction();
            }
        }

        public void commitTransaction()
        {
            if (level == 0)
            {
                if (transaction != null)
                    transaction.Commit();
                transaction = null;
            }
        }

        public void rollbackTransaction()
        {
            if (level == 0)
            {
                if (transaction != null)
                    transaction.Rollback();
                transaction = null;
            }
        }

        /**
     * Constructor
     * sets up the connection using the ConnectionString from the configuration file
     */
        public MyConnection()
        {
            // This throws if the configuration has no AgencyConnection entry, because the indexer
            // then returns null.
            string connectionString = ConfigurationManager.ConnectionStrings["AgencyConnection"].ConnectionString;
            this.connection = new SqlConnection(connectionString); // create an object of type SqlConnection and pass the connection string as parameter
        }
    }
}
