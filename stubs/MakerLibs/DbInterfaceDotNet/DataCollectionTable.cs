// Stand-in for the maker's DbInterfaceDotNet library (DataCollectionTable): the rows of one table in memory.
using System.Collections;
using System.Collections.Generic;
using DbInterfaceDotNet.Layer;

namespace DbInterfaceDotNet.Provider
{
    /// <summary>
    /// Rows of the provider's table. Select* replace the loaded rows, Query appends. A loaded row is
    /// made by GenerateObject (whose DataObjectTable constructor appends it) and its fields are filled
    /// from the result columns of the same name, case-insensitively.
    /// </summary>
    public abstract class DataCollectionTable : IEnumerable
    {
        private readonly DataProviderTable dataProviderTable;
        private readonly List<DataObjectBase> rows = new List<DataObjectBase>();

        protected DataCollectionTable(DataProviderTable dataProviderTable)
        {
            this.dataProviderTable = dataProviderTable;
        }

        public DatabaseHelper DatabaseHelper
        {
            get { return this.dataProviderTable.DatabaseHelper; }
        }

        internal DataProviderTable DataProviderTable
        {
            get { return this.dataProviderTable; }
        }

        /// <summary>
        /// Creates an empty row of this collection; called for each row read.
        /// </summary>
        public abstract DataObjectBase GenerateObject();

        public DataObjectBase this[int index]
        {
            get { return this.rows[index]; }
        }

        public int Count
        {
            get { return this.rows.Count; }
        }

        /// <summary>
        /// Enumerates by index, so rows appended meanwhile are enumerated too.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < this.rows.Count; i++)
            {
                yield return this.rows[i];
            }
        }

        /// <summary>
        /// Empties the in-memory rows; the database is not touched.
        /// </summary>
        public void Clear()
        {
            this.rows.Clear();
        }

        /// <summary>
        /// SELECT * FROM table WHERE condition; the condition may end in its own ORDER BY.
        /// </summary>
        public void Select(DefinitionConditionApplicationBase condition)
        {
            this.Clear();
            this.Load("SELECT * FROM " + this.dataProviderTable.TableName + " WHERE " + condition);
        }

        public void Select(DefinitionConditionApplicationBase condition, string orderBy)
        {
            this.Clear();
            this.Load("SELECT * FROM " + this.dataProviderTable.TableName + " WHERE " + condition + " ORDER BY " + orderBy);
        }

        public virtual void SelectAll()
        {
            this.Clear();
            this.Load("SELECT * FROM " + this.dataProviderTable.TableName);
        }

        /// <summary>
        /// The number of rows matching the condition; nothing is loaded.
        /// </summary>
        public int SelectCount(DefinitionConditionApplicationBase condition)
        {
            bool isNull;
            DatabaseQuery query = this.dataProviderTable.DatabaseConnection.OpenQuery(
                "SELECT COUNT(*) AS ROW_COUNT FROM " + this.dataProviderTable.TableName + " WHERE " + condition);
            query.Read();
            return query.FieldAsInteger("ROW_COUNT", out isNull);
        }

        /// <summary>
        /// Runs a complete SELECT, its ? bound to the parameters, and appends its rows.
        /// </summary>
        public void Query(string sql, params object[] parameters)
        {
            this.Load(sql, parameters);
        }

        /// <summary>
        /// Only marks every row deleted; the next Save deletes them from the database.
        /// </summary>
        public void Delete()
        {
            foreach (DataObjectBase row in this.rows)
            {
                row.IsDeleted = true;
            }
        }

        /// <summary>
        /// Deletes every row from the database by its key; the rows stay in memory, marked deleted.
        /// </summary>
        public void Delete(Transaction transaction)
        {
            foreach (DataObjectBase row in this.rows)
            {
                row.Delete(transaction);
            }
        }

        /// <summary>
        /// Saves every row (see DataObjectBase.Save); rows marked deleted are then dropped from memory.
        /// </summary>
        public void Save(Transaction transaction)
        {
            foreach (DataObjectBase row in this.rows)
            {
                row.Save(transaction);
            }
            this.rows.RemoveAll(row => row.IsDeleted);
        }

        /// <summary>
        /// Called by the DataObjectTable constructor.
        /// </summary>
        internal void Add(DataObjectBase row)
        {
            this.rows.Add(row);
        }

        private void Load(string sql, params object[] parameters)
        {
            DatabaseQuery query = this.dataProviderTable.DatabaseConnection.OpenQuery(sql, parameters);
            while (query.Read())
            {
                DataObjectTable row = (DataObjectTable)this.GenerateObject();
                foreach (DataFieldBase field in row.Fields)
                {
                    object value;
                    if (query.TryGetValue(field.Definition.FieldName, out value))
                    {
                        field.Load(value);
                    }
                }
                row.AcceptChanges();
            }
        }
    }
}
