// Stand-in for the maker's DbInterfaceDotNet library (signatures; bodies follow).
using System;
using System.Collections;
using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace DbInterfaceDotNet
{
    public class DatabaseManager
    {
        public DatabaseManager() { }
        public DatabaseConnection DatabaseConnection { get { throw null; } }
        public void Init(DatabaseConnection.DatabaseType databaseType, string connectionString) { }
        public int TableCount() { throw null; }
        public DataProviderTable Table(int index) { throw null; }
    }

    public class Transaction
    {
        public Transaction(DatabaseManager databaseManager) { }
        public void Start() { }
        public void Commit() { }
        public void Cancel() { }
        public bool Active { get { throw null; } }
    }

    public class DataRevision
    {
        public DataRevision() { }
    }
}

namespace DbInterfaceDotNet.Layer
{
    public class DatabaseConnection
    {
        public enum DatabaseType { PostgreSql }
        public DatabaseConnection() { }
        public void Init(DatabaseType databaseType, string connectionString) { }
        public DatabaseQuery OpenQuery(string sql, params object[] parameters) { throw null; }
        public void BeginTransaction() { }
        public void ExecuteCommand(string sql) { }
        public void CommitTransaction() { }
        public void RollbackTransaction() { }
    }

    public class DatabaseQuery   // CHOICE of namespace: src allows DbInterfaceDotNet, .Layer or .Provider
    {
        public bool Read() { throw null; }
        public int FieldAsInteger(string fieldName, out bool isNull) { throw null; }
        public string FieldAsString(string fieldName) { throw null; }
    }

    public class DatabaseHelper
    {
        public enum Operator { Equal, NotEqual, GreaterThan, GreaterThanOrEqual, LessThan, LessThanOrEqual }
        // Must be an INSTANCE method (this.DatabaseHelper.Condition at DataProviderCadStorey.cs:51). CHOICE: returns string;
        // returning DefinitionConditionApplicationBase plus implicit string<->DCAB conversions and a ToString() that gives SQL also compiles.
        public string Condition(string fullFieldName, Operator op, int value) { throw null; }
        public string Condition(string fullFieldName, Operator op, string value) { throw null; }
        public string Condition(string fullFieldName, Operator op, bool value) { throw null; }
        public string StringToDbString(string value) { throw null; }   // CHOICE: static or instance both compile (Color-Color rule)
    }

    public class SqlCommand   // CHOICE of namespace: DbInterfaceDotNet, .Layer or .Provider. Not System.Data.SqlClient: that one has no Execute(Transaction)
    {
        public SqlCommand(string sql) { }
        public void Execute(DbInterfaceDotNet.Transaction transaction) { }
    }

    public class DefinitionConditionApplicationBase   // CHOICE of namespace: .Layer or .Provider, NOT .Type (4 files that use it lack that using)
    {
        public static implicit operator DefinitionConditionApplicationBase(string condition) { throw null; }
    }
}


namespace DbInterfaceDotNet.Provider
{
    public abstract class DataProviderTable   // CHOICE of namespace for DataProviderTable, DefinitionField*, DataFieldBase: DbInterfaceDotNet, .Layer or .Provider
    {
        protected DataProviderTable(DatabaseManager databaseManager, string tableName, string displayName) { }
        public string TableName { get { throw null; } }
        public DatabaseManager DatabaseManager { get { throw null; } }
        public DatabaseHelper DatabaseHelper { get { throw null; } }
        protected void KeyFields(DefinitionFieldBase keyField) { }   // CHOICE: protected or public; only called from subclass constructors
        public void Delete(Transaction transaction, string condition) { }   // only called from subclasses; a DCAB parameter would also compile
        public void DeleteAll(Transaction transaction) { }
        public abstract void NewKey(DataFieldBase dataFieldBase);   // CHOICE: abstract or virtual (DataProviderTableCad overrides it)
    }

    public abstract class DefinitionFieldBase
    {
        protected DefinitionFieldBase(DataProviderTable owner, string fieldName) { }
        public string FieldName { get { throw null; } }
        public string FullName { get { throw null; } }
    }
    public class DefinitionFieldInteger : DefinitionFieldBase { public DefinitionFieldInteger(DataProviderTable owner, string fieldName) : base(owner, fieldName) { } }
    public class DefinitionFieldIntegerId : DefinitionFieldInteger { public DefinitionFieldIntegerId(DataProviderTable owner, string fieldName) : base(owner, fieldName) { } }
    public class DefinitionFieldString : DefinitionFieldBase
    {
        public DefinitionFieldString(DataProviderTable owner, string fieldName, int fieldLength) : base(owner, fieldName) { }
        public int FieldLength { get { throw null; } }
    }
    public class DefinitionFieldDouble : DefinitionFieldBase { public DefinitionFieldDouble(DataProviderTable owner, string fieldName, int decimals) : base(owner, fieldName) { } }
    public class DefinitionFieldBoolean : DefinitionFieldBase { public DefinitionFieldBoolean(DataProviderTable owner, string fieldName) : base(owner, fieldName) { } }
    public class DefinitionFieldLong : DefinitionFieldBase { public DefinitionFieldLong(DataProviderTable owner, string fieldName) : base(owner, fieldName) { } }

    public abstract class DataObjectBase
    {
        public bool IsDeleted { get { throw null; } set { } }
        public void Save(Transaction transaction) { }
        public void Delete(Transaction transaction) { }
    }

    public class DataObjectTable : DataObjectBase
    {
        public DataObjectTable(DataCollectionTable dataCollectionTable) { }
        public DataCollectionTable DataCollectionTable { get { throw null; } }
    }

    public abstract class DataFieldBase
    {
        protected DataFieldBase(DataObjectTable owner, DefinitionFieldBase definition) { }
    }
    public class DataFieldInteger : DataFieldBase
    {
        public DataFieldInteger(DataObjectTable owner, DefinitionFieldInteger definition) : base(owner, definition) { }
        public int Value { get { throw null; } set { } }
    }
    public class DataFieldIntegerId : DataFieldInteger
    {
        public DataFieldIntegerId(DataObjectTable owner, DefinitionFieldIntegerId definition) : base(owner, definition) { }
        public void NewId() { }
    }
    public class DataFieldString : DataFieldBase
    {
        public DataFieldString(DataObjectTable owner, DefinitionFieldString definition) : base(owner, definition) { }
        public string Value { get { throw null; } set { } }
    }
    public class DataFieldDouble : DataFieldBase
    {
        public DataFieldDouble(DataObjectTable owner, DefinitionFieldDouble definition) : base(owner, definition) { }
        public double Value { get { throw null; } set { } }
    }
    public class DataFieldBoolean : DataFieldBase
    {
        public DataFieldBoolean(DataObjectTable owner, DefinitionFieldBoolean definition) : base(owner, definition) { }
        public bool Value { get { throw null; } set { } }
    }
    public class DefinitionFieldBinary : DefinitionFieldBase { public DefinitionFieldBinary(DataProviderTable owner, string fieldName) : base(owner, fieldName) { } }
    public class DataFieldBinary : DataFieldBase
    {
        public DataFieldBinary(DataObjectTable owner, DefinitionFieldBinary definition) : base(owner, definition) { }
        public byte[] Value { get { throw null; } set { } }
        public void WriteTo(System.IO.Stream stream) { }
    }
    public class DataFieldLong : DataFieldBase
    {
        public DataFieldLong(DataObjectTable owner, DefinitionFieldLong definition) : base(owner, definition) { }
        public long Value { get { throw null; } set { } }
    }

    public abstract class DataCollectionTable : IEnumerable   // CHOICE: IEnumerable<DataObjectBase> or a List<DataObjectBase> base also work
    {
        protected DataCollectionTable(DataProviderTable dataProviderTable) { }
        public DatabaseHelper DatabaseHelper { get { throw null; } }   // may instead live on the missing project class DataCollectionTableCad. Its type must be exactly DatabaseHelper (Color-Color)
        public abstract DataObjectBase GenerateObject();   // CHOICE: abstract or virtual
        public DataObjectBase this[int index] { get { throw null; } }
        public int Count { get { throw null; } }
        public IEnumerator GetEnumerator() { throw null; }
        public void Clear() { }
        public void Select(DefinitionConditionApplicationBase condition) { }
        public void Select(DefinitionConditionApplicationBase condition, string orderBy) { }
        public virtual void SelectAll() { }
        public int SelectCount(DefinitionConditionApplicationBase condition) { throw null; }
        public void Query(string sql) { }
        public void Delete() { }
        public void Delete(Transaction transaction) { }
        public void Save(Transaction transaction) { }
    }
}
