// Stand-in for the maker's DbInterfaceDotNet library (DataProviderTable and the DefinitionField* column definitions).
using System.Collections.Generic;
using System.Data.Odbc;
using DbInterfaceDotNet.Layer;

namespace DbInterfaceDotNet.Provider
{
    /// <summary>
    /// The definition of one table: its name, its columns in declaration order and its key columns.
    /// </summary>
    public abstract class DataProviderTable
    {
        private readonly DatabaseManager databaseManager;
        private readonly string tableName;
        private readonly DatabaseHelper databaseHelper = new DatabaseHelper();
        internal readonly List<DefinitionFieldBase> Fields = new List<DefinitionFieldBase>();
        internal readonly List<DefinitionFieldBase> Keys = new List<DefinitionFieldBase>();

        /// <summary>
        /// Registers the provider with the manager; no database access.
        /// </summary>
        protected DataProviderTable(DatabaseManager databaseManager, string tableName, string displayName)
        {
            this.databaseManager = databaseManager;
            this.tableName = tableName;
            databaseManager.AddTable(this);
        }

        public string TableName
        {
            get { return this.tableName; }
        }

        public DatabaseManager DatabaseManager
        {
            get { return this.databaseManager; }
        }

        public DatabaseHelper DatabaseHelper
        {
            get { return this.databaseHelper; }
        }

        internal DatabaseConnection DatabaseConnection
        {
            get { return this.databaseManager.DatabaseConnection; }
        }

        /// <summary>
        /// Appends one key column; rows are updated and deleted by their key.
        /// </summary>
        protected void KeyFields(DefinitionFieldBase keyField)
        {
            this.Keys.Add(keyField);
        }

        /// <summary>
        /// DELETE FROM table WHERE condition, its ? bound to the parameters.
        /// </summary>
        public void Delete(Transaction transaction, string condition, params object[] parameters)
        {
            this.DatabaseConnection.Execute("DELETE FROM " + this.tableName + " WHERE " + condition, parameters);
        }

        public void DeleteAll(Transaction transaction)
        {
            this.DatabaseConnection.Execute("DELETE FROM " + this.tableName);
        }

        /// <summary>
        /// Gives a key field a new value (called by DataFieldIntegerId.NewId).
        /// </summary>
        public abstract void NewKey(DataFieldBase dataFieldBase);
    }

    /// <summary>
    /// One column of a provider; the constructor adds it to its provider.
    /// </summary>
    public abstract class DefinitionFieldBase
    {
        private readonly DataProviderTable owner;
        private readonly string fieldName;

        protected DefinitionFieldBase(DataProviderTable owner, string fieldName)
        {
            this.owner = owner;
            this.fieldName = fieldName;
            owner.Fields.Add(this);
        }

        /// <summary>
        /// The bare column name.
        /// </summary>
        public string FieldName
        {
            get { return this.fieldName; }
        }

        /// <summary>
        /// TABLE.COLUMN.
        /// </summary>
        public string FullName
        {
            get { return this.owner.TableName + "." + this.fieldName; }
        }

        /// <summary>
        /// The type the layer binds values of this column as.
        /// </summary>
        internal abstract OdbcType OdbcType { get; }
    }

    public class DefinitionFieldInteger : DefinitionFieldBase
    {
        public DefinitionFieldInteger(DataProviderTable owner, string fieldName)
            : base(owner, fieldName)
        {
        }

        internal override OdbcType OdbcType
        {
            get { return OdbcType.Int; }
        }
    }

    /// <summary>
    /// An integer key column whose values come from the provider's NewKey.
    /// </summary>
    public class DefinitionFieldIntegerId : DefinitionFieldInteger
    {
        public DefinitionFieldIntegerId(DataProviderTable owner, string fieldName)
            : base(owner, fieldName)
        {
        }
    }

    public class DefinitionFieldString : DefinitionFieldBase
    {
        private readonly int fieldLength;

        public DefinitionFieldString(DataProviderTable owner, string fieldName, int fieldLength)
            : base(owner, fieldName)
        {
            this.fieldLength = fieldLength;
        }

        /// <summary>
        /// The declared maximum length; the layer does not truncate.
        /// </summary>
        public int FieldLength
        {
            get { return this.fieldLength; }
        }

        internal override OdbcType OdbcType
        {
            get { return OdbcType.NVarChar; }
        }
    }

    public class DefinitionFieldDouble : DefinitionFieldBase
    {
        /// <summary>
        /// decimals is the number of decimals of the column; values are not rounded by the layer.
        /// </summary>
        public DefinitionFieldDouble(DataProviderTable owner, string fieldName, int decimals)
            : base(owner, fieldName)
        {
        }

        internal override OdbcType OdbcType
        {
            get { return OdbcType.Double; }
        }
    }

    public class DefinitionFieldBoolean : DefinitionFieldBase
    {
        public DefinitionFieldBoolean(DataProviderTable owner, string fieldName)
            : base(owner, fieldName)
        {
        }

        internal override OdbcType OdbcType
        {
            get { return OdbcType.Bit; }
        }
    }

    public class DefinitionFieldLong : DefinitionFieldBase
    {
        public DefinitionFieldLong(DataProviderTable owner, string fieldName)
            : base(owner, fieldName)
        {
        }

        internal override OdbcType OdbcType
        {
            get { return OdbcType.BigInt; }
        }
    }

    /// <summary>
    /// A PostgreSQL bytea column, read back as byte[]. Values are bound as OdbcType.Binary: Mono sends
    /// VarBinary values over 8000 bytes as SQL_LONGVARBINARY, which psqlODBC with ByteaAsLongVarBinary=0
    /// takes for a large object ("type lo does not exist"); Binary works with either DSN setting.
    /// </summary>
    public class DefinitionFieldBinary : DefinitionFieldBase
    {
        public DefinitionFieldBinary(DataProviderTable owner, string fieldName)
            : base(owner, fieldName)
        {
        }

        internal override OdbcType OdbcType
        {
            get { return OdbcType.Binary; }
        }
    }
}
