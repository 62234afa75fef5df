// Stand-in for the maker's DbInterfaceDotNet library (DataObjectBase, DataObjectTable and the DataField* values).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DbInterfaceDotNet.Layer;

namespace DbInterfaceDotNet.Provider
{
    /// <summary>
    /// One row. Save and Delete run on the connection of the row's provider, inside the transaction
    /// open on that connection (the transaction argument may be null for autocommit).
    /// </summary>
    public abstract class DataObjectBase
    {
        private bool isDeleted;

        /// <summary>
        /// The deletion mark; setting it to false revives the row.
        /// </summary>
        public bool IsDeleted
        {
            get { return this.isDeleted; }
            set { this.isDeleted = value; }
        }

        /// <summary>
        /// Deletes the row if it is marked deleted, inserts it if it is new, otherwise updates it
        /// by its key if a field changed.
        /// </summary>
        public void Save(Transaction transaction)
        {
            this.SaveRow();
        }

        /// <summary>
        /// Deletes the row from the database by its key and marks it deleted. It stays in its collection.
        /// </summary>
        public void Delete(Transaction transaction)
        {
            this.DeleteRow();
        }

        internal abstract void SaveRow();

        internal abstract void DeleteRow();
    }

    /// <summary>
    /// A row of a DataCollectionTable; the constructor appends it to the collection. The DataField*
    /// members of a subclass register themselves in construction order.
    /// </summary>
    public class DataObjectTable : DataObjectBase
    {
        private readonly DataCollectionTable dataCollectionTable;
        internal readonly List<DataFieldBase> Fields = new List<DataFieldBase>();

        /// <summary>
        /// True while the row exists in the database: loaded, or saved and not deleted since.
        /// </summary>
        internal bool IsStored;

        public DataObjectTable(DataCollectionTable dataCollectionTable)
        {
            this.dataCollectionTable = dataCollectionTable;
            dataCollectionTable.Add(this);
        }

        public DataCollectionTable DataCollectionTable
        {
            get { return this.dataCollectionTable; }
        }

        private DataProviderTable Provider
        {
            get { return this.dataCollectionTable.DataProviderTable; }
        }

        internal override void SaveRow()
        {
            if (this.IsDeleted)
            {
                this.DeleteRow();
                return;
            }
            if (!this.IsStored)
            {
                this.Insert();
            }
            else if (this.Fields.Exists(f => f.Changed))
            {
                this.Update();
            }
            this.AcceptChanges();
        }

        internal override void DeleteRow()
        {
            if (this.IsStored)
            {
                List<object> parameters = new List<object>();
                string where = this.KeyCondition(parameters);
                this.Provider.DatabaseConnection.Execute("DELETE FROM " + this.Provider.TableName + " WHERE " + where, parameters.ToArray());
                this.IsStored = false;
            }
            this.IsDeleted = true;
        }

        /// <summary>
        /// Marks the current values as the stored ones (after loading or saving).
        /// </summary>
        internal void AcceptChanges()
        {
            this.IsStored = true;
            foreach (DataFieldBase field in this.Fields)
            {
                field.StoredValue = field.DbValue;
                field.Changed = false;
            }
        }

        private void Insert()
        {
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            List<object> parameters = new List<object>();
            foreach (DataFieldBase field in this.Fields)
            {
                columns.Append(columns.Length > 0 ? ", " : "").Append(field.Definition.FieldName);
                values.Append(values.Length > 0 ? ", ?" : "?");
                parameters.Add(field.Parameter(field.DbValue));
            }
            this.Provider.DatabaseConnection.Execute(
                "INSERT INTO " + this.Provider.TableName + " (" + columns + ") VALUES (" + values + ")", parameters.ToArray());
        }

        /// <summary>
        /// Writes every field, key fields included, to the row found by the key values as stored, so
        /// a changed key is written too.
        /// </summary>
        private void Update()
        {
            StringBuilder set = new StringBuilder();
            List<object> parameters = new List<object>();
            foreach (DataFieldBase field in this.Fields)
            {
                set.Append(set.Length > 0 ? ", " : "").Append(field.Definition.FieldName).Append(" = ?");
                parameters.Add(field.Parameter(field.DbValue));
            }
            string where = this.KeyCondition(parameters);
            this.Provider.DatabaseConnection.Execute("UPDATE " + this.Provider.TableName + " SET " + set + " WHERE " + where, parameters.ToArray());
        }

        /// <summary>
        /// "K1 = ? AND K2 = ?" over the provider's key fields; their stored values are added to parameters.
        /// </summary>
        private string KeyCondition(List<object> parameters)
        {
            if (this.Provider.Keys.Count == 0)
            {
                throw new InvalidOperationException("Table " + this.Provider.TableName + " has no key fields");
            }
            StringBuilder where = new StringBuilder();
            foreach (DefinitionFieldBase key in this.Provider.Keys)
            {
                DataFieldBase field = this.Fields.Find(f => f.Definition == key);
                if (field == null)
                {
                    throw new InvalidOperationException("Row of " + this.Provider.TableName + " has no field " + key.FieldName);
                }
                where.Append(where.Length > 0 ? " AND " : "").Append(key.FieldName).Append(" = ?");
                parameters.Add(field.Parameter(field.StoredValue));
            }
            return where.ToString();
        }
    }

    /// <summary>
    /// The value of one column in one row; the constructor adds it to its row.
    /// </summary>
    public abstract class DataFieldBase
    {
        private readonly DataObjectTable owner;
        private readonly DefinitionFieldBase definition;

        /// <summary>
        /// Set when Value is given a different value; cleared when the row is loaded or saved.
        /// </summary>
        internal bool Changed;

        /// <summary>
        /// The value as last loaded or saved; the key values of updates and deletes.
        /// </summary>
        internal object StoredValue;

        protected DataFieldBase(DataObjectTable owner, DefinitionFieldBase definition)
        {
            this.owner = owner;
            this.definition = definition;
            owner.Fields.Add(this);
        }

        internal DataObjectTable Owner
        {
            get { return this.owner; }
        }

        internal DefinitionFieldBase Definition
        {
            get { return this.definition; }
        }

        /// <summary>
        /// The current value, boxed, as it is written to the database.
        /// </summary>
        internal abstract object DbValue { get; }

        /// <summary>
        /// Sets the value from a result column without marking it changed; NULL gives the default.
        /// </summary>
        internal abstract void Load(object value);

        internal object Parameter(object value)
        {
            return DbConvert.Parameter(this.definition.OdbcType, value);
        }
    }

    /// <summary>
    /// A value of type T; assigning a different value marks the field changed.
    /// </summary>
    public abstract class DataFieldValue<T> : DataFieldBase
    {
        private T value;

        protected DataFieldValue(DataObjectTable owner, DefinitionFieldBase definition)
            : base(owner, definition)
        {
        }

        public T Value
        {
            get { return this.value; }
            set
            {
                if (!EqualityComparer<T>.Default.Equals(this.value, value))
                {
                    this.value = value;
                    this.Changed = true;
                }
            }
        }

        internal override object DbValue
        {
            get { return this.value; }
        }

        internal override void Load(object value)
        {
            this.value = this.Convert(value);
        }

        /// <summary>
        /// The value of a result column; NULL gives the default.
        /// </summary>
        protected abstract T Convert(object value);
    }

    public class DataFieldInteger : DataFieldValue<int>
    {
        public DataFieldInteger(DataObjectTable owner, DefinitionFieldInteger definition)
            : base(owner, definition)
        {
        }

        protected override int Convert(object value)
        {
            bool isNull;
            return DbConvert.ToInt32(value, out isNull);
        }
    }

    public class DataFieldIntegerId : DataFieldInteger
    {
        public DataFieldIntegerId(DataObjectTable owner, DefinitionFieldIntegerId definition)
            : base(owner, definition)
        {
        }

        /// <summary>
        /// Asks the provider of the row's collection for a new key (NewKey), which sets Value.
        /// </summary>
        public void NewId()
        {
            this.Owner.DataCollectionTable.DataProviderTable.NewKey(this);
        }
    }

    /// <summary>
    /// A string value; null is stored as an empty string, and NULL reads as an empty string.
    /// </summary>
    public class DataFieldString : DataFieldBase
    {
        private string value = string.Empty;

        public DataFieldString(DataObjectTable owner, DefinitionFieldString definition)
            : base(owner, definition)
        {
        }

        public string Value
        {
            get { return this.value; }
            set
            {
                if (this.value != (value ?? string.Empty))
                {
                    this.value = value ?? string.Empty;
                    this.Changed = true;
                }
            }
        }

        internal override object DbValue
        {
            get { return this.value; }
        }

        internal override void Load(object value)
        {
            this.value = DbConvert.ToString(value);
        }
    }

    public class DataFieldDouble : DataFieldValue<double>
    {
        public DataFieldDouble(DataObjectTable owner, DefinitionFieldDouble definition)
            : base(owner, definition)
        {
        }

        protected override double Convert(object value)
        {
            return DbConvert.ToDouble(value);
        }
    }

    public class DataFieldBoolean : DataFieldValue<bool>
    {
        public DataFieldBoolean(DataObjectTable owner, DefinitionFieldBoolean definition)
            : base(owner, definition)
        {
        }

        protected override bool Convert(object value)
        {
            return DbConvert.ToBoolean(value);
        }
    }

    public class DataFieldLong : DataFieldValue<long>
    {
        public DataFieldLong(DataObjectTable owner, DefinitionFieldLong definition)
            : base(owner, definition)
        {
        }

        protected override long Convert(object value)
        {
            long result;
            return DbConvert.TryToInt64(value, out result) ? result : 0;
        }
    }

    /// <summary>
    /// A byte[] value of a bytea column; default and NULL are null. Any assignment counts as a change.
    /// </summary>
    public class DataFieldBinary : DataFieldBase
    {
        private byte[] value;

        public DataFieldBinary(DataObjectTable owner, DefinitionFieldBinary definition)
            : base(owner, definition)
        {
        }

        public byte[] Value
        {
            get { return this.value; }
            set
            {
                this.value = value;
                this.Changed = true;
            }
        }

        /// <summary>
        /// Writes the bytes to the stream; nothing for null.
        /// </summary>
        public void WriteTo(Stream stream)
        {
            if (this.value != null)
            {
                stream.Write(this.value, 0, this.value.Length);
            }
        }

        internal override object DbValue
        {
            get { return this.value; }
        }

        internal override void Load(object value)
        {
            this.value = value as byte[];
        }
    }
}
