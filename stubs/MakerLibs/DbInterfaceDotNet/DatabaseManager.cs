// Stand-in for the maker's DbInterfaceDotNet library (DatabaseManager, Transaction, DataRevision).
using System;
using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace DbInterfaceDotNet
{
    /// <summary>
    /// Holds the registered table providers and the one database connection they share.
    /// </summary>
    public class DatabaseManager
    {
        private readonly List<DataProviderTable> tables = new List<DataProviderTable>();
        private DatabaseConnection databaseConnection;

        /// <summary>
        /// No database access here; Init connects.
        /// </summary>
        public DatabaseManager()
        {
        }

        /// <summary>
        /// The main connection; null before Init.
        /// </summary>
        public DatabaseConnection DatabaseConnection
        {
            get { return this.databaseConnection; }
        }

        /// <summary>
        /// Opens the main connection, e.g. with "DSN=ar". A second Init reopens the same connection object.
        /// </summary>
        public void Init(DatabaseConnection.DatabaseType databaseType, string connectionString)
        {
            if (this.databaseConnection == null)
            {
                this.databaseConnection = new DatabaseConnection();
            }
            this.databaseConnection.Init(databaseType, connectionString);
        }

        public int TableCount()
        {
            return this.tables.Count;
        }

        public DataProviderTable Table(int index)
        {
            return this.tables[index];
        }

        /// <summary>
        /// Called by the DataProviderTable constructor.
        /// </summary>
        internal void AddTable(DataProviderTable table)
        {
            this.tables.Add(table);
        }
    }

    /// <summary>
    /// A database transaction on the manager's connection. Transactions nest: a Start while another
    /// Transaction of the same connection is active joins it, and only the outermost Commit commits.
    /// A Cancel at any depth rolls the database transaction back at once. If outer transactions are
    /// still active, a fresh database transaction is begun for them and the whole nest is marked
    /// cancelled, so the outermost Commit then rolls back instead of committing a half transaction.
    /// </summary>
    public class Transaction
    {
        private readonly DatabaseManager databaseManager;
        private bool active;

        public Transaction(DatabaseManager databaseManager)
        {
            this.databaseManager = databaseManager;
        }

        /// <summary>
        /// True between Start and Commit or Cancel of this instance.
        /// </summary>
        public bool Active
        {
            get { return this.active; }
        }

        internal DatabaseManager DatabaseManager
        {
            get { return this.databaseManager; }
        }

        public void Start()
        {
            if (this.active)
            {
                throw new InvalidOperationException("Transaction already started");
            }
            DatabaseConnection connection = this.databaseManager.DatabaseConnection;
            if (connection.TransactionDepth == 0)
            {
                connection.BeginTransaction();
                connection.TransactionCancelled = false;
            }
            connection.TransactionDepth++;
            this.active = true;
        }

        /// <summary>
        /// Commits if this is the outermost transaction; an inner Commit only leaves the nest.
        /// </summary>
        public void Commit()
        {
            if (!this.active)
            {
                throw new InvalidOperationException("Transaction not active");
            }
            DatabaseConnection connection = this.databaseManager.DatabaseConnection;
            this.active = false;
            connection.TransactionDepth--;
            if (connection.TransactionDepth == 0)
            {
                if (connection.TransactionCancelled)
                {
                    connection.RollbackTransaction();
                }
                else
                {
                    connection.CommitTransaction();
                }
                connection.TransactionCancelled = false;
            }
        }

        /// <summary>
        /// Rolls back the database transaction, whatever the depth (see the class summary).
        /// </summary>
        public void Cancel()
        {
            if (!this.active)
            {
                return;
            }
            DatabaseConnection connection = this.databaseManager.DatabaseConnection;
            this.active = false;
            connection.TransactionDepth--;
            connection.RollbackTransaction();
            if (connection.TransactionDepth > 0)
            {
                connection.BeginTransaction();
                connection.TransactionCancelled = true;
            }
            else
            {
                connection.TransactionCancelled = false;
            }
        }
    }

    /// <summary>
    /// Exists only because the project creates one; it carries no behaviour.
    /// </summary>
    public class DataRevision
    {
        public DataRevision()
        {
        }
    }
}
