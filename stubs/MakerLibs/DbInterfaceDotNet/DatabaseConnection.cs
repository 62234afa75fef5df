// Stand-in for the maker's DbInterfaceDotNet library (DatabaseConnection, DatabaseQuery): PostgreSQL over unixODBC.
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Globalization;

namespace DbInterfaceDotNet.Layer
{
    /// <summary>
    /// One ODBC connection, e.g. "DSN=ar" with the psqlODBC driver. While a transaction is open every
    /// command gets it set, as ODBC requires.
    /// </summary>
    public class DatabaseConnection
    {
        public enum DatabaseType { PostgreSql }

        private OdbcConnection connection;
        private OdbcTransaction transaction;

        /// <summary>
        /// Number of active DbInterfaceDotNet.Transaction objects on this connection.
        /// </summary>
        internal int TransactionDepth;

        /// <summary>
        /// Set when an inner Transaction was cancelled; the outermost Commit then rolls back.
        /// </summary>
        internal bool TransactionCancelled;

        public DatabaseConnection()
        {
        }

        /// <summary>
        /// Opens the connection; an earlier one is closed first.
        /// </summary>
        public void Init(DatabaseType databaseType, string connectionString)
        {
            if (this.connection != null)
            {
                this.connection.Dispose();
            }
            this.transaction = null;
            this.TransactionDepth = 0;
            this.TransactionCancelled = false;
            this.connection = new OdbcConnection(connectionString);
            this.connection.Open();
        }

        /// <summary>
        /// Runs a SELECT and reads all rows at once, so the query needs no closing. Parameters are
        /// bound in order to the "?" placeholders.
        /// </summary>
        public DatabaseQuery OpenQuery(string sql, params object[] parameters)
        {
            using (OdbcCommand command = this.CreateCommand(sql, parameters))
            using (OdbcDataReader reader = command.ExecuteReader())
            {
                return new DatabaseQuery(reader);
            }
        }

        public void BeginTransaction()
        {
            this.transaction = this.connection.BeginTransaction();
        }

        public void ExecuteCommand(string sql)
        {
            this.Execute(sql);
        }

        public void CommitTransaction()
        {
            OdbcTransaction current = this.transaction;
            this.transaction = null;
            current.Commit();
        }

        /// <summary>
        /// Does nothing when no transaction is open.
        /// </summary>
        public void RollbackTransaction()
        {
            OdbcTransaction current = this.transaction;
            this.transaction = null;
            if (current != null)
            {
                current.Rollback();
            }
        }

        /// <summary>
        /// Runs a non-query; parameters as for OpenQuery. Returns the number of rows affected.
        /// </summary>
        internal int Execute(string sql, params object[] parameters)
        {
            using (OdbcCommand command = this.CreateCommand(sql, parameters))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// An OdbcParameter is bound as it is; any other value gets the ODBC type of its .NET type.
        /// </summary>
        private OdbcCommand CreateCommand(string sql, object[] parameters)
        {
            OdbcCommand command = new OdbcCommand(sql, this.connection, this.transaction);
            if (parameters != null)
            {
                foreach (object parameter in parameters)
                {
                    command.Parameters.Add(parameter as OdbcParameter ?? DbConvert.Parameter(DbConvert.OdbcTypeOf(parameter), parameter));
                }
            }
            return command;
        }
    }

    /// <summary>
    /// The complete result of a SELECT, held in memory. Column names match case-insensitively,
    /// because PostgreSQL returns unquoted names in lower case.
    /// </summary>
    public class DatabaseQuery
    {
        private readonly Dictionary<string, int> columns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private readonly List<object[]> rows = new List<object[]>();
        private int position = -1;

        internal DatabaseQuery(OdbcDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                // With duplicate names (e.g. "SELECT a.*, b.*") the first column wins.
                if (!this.columns.ContainsKey(reader.GetName(i)))
                {
                    this.columns.Add(reader.GetName(i), i);
                }
            }
            while (reader.Read())
            {
                object[] values = new object[reader.FieldCount];
                reader.GetValues(values);
                this.rows.Add(values);
            }
        }

        /// <summary>
        /// Moves to the next row; false when there is none.
        /// </summary>
        public bool Read()
        {
            if (this.position < this.rows.Count)
            {
                this.position++;
            }
            return this.position < this.rows.Count;
        }

        /// <summary>
        /// isNull is true for NULL and for a value that cannot be read as an integer; 0 is returned then.
        /// </summary>
        public int FieldAsInteger(string fieldName, out bool isNull)
        {
            return DbConvert.ToInt32(this.Value(fieldName), out isNull);
        }

        /// <summary>
        /// NULL is returned as an empty string.
        /// </summary>
        public string FieldAsString(string fieldName)
        {
            return DbConvert.ToString(this.Value(fieldName));
        }

        /// <summary>
        /// The raw value of a column in the current row; false if the result has no such column.
        /// </summary>
        internal bool TryGetValue(string fieldName, out object value)
        {
            int index;
            if (this.position < 0 || this.position >= this.rows.Count)
            {
                throw new InvalidOperationException("No current row");
            }
            bool found = this.columns.TryGetValue(fieldName, out index);
            value = found ? this.rows[this.position][index] : null;
            return found;
        }

        private object Value(string fieldName)
        {
            object value;
            if (!this.TryGetValue(fieldName, out value))
            {
                throw new ArgumentException("Unknown column " + fieldName);
            }
            return value;
        }
    }

    /// <summary>
    /// Conversions between ODBC result values and field values, and the parameter types the layer
    /// binds. psqlODBC returns boolean columns as the strings "1"/"0" (its default BoolsAsChar=1) or,
    /// with BoolsAsChar=0, as bool; both are read.
    /// </summary>
    internal static class DbConvert
    {
        internal static OdbcParameter Parameter(OdbcType type, object value)
        {
            OdbcParameter parameter = new OdbcParameter();
            parameter.OdbcType = type;
            parameter.Value = value ?? DBNull.Value;
            return parameter;
        }

        /// <summary>
        /// int Int, long BigInt, double Double, bool Bit, byte[] Binary (bytea, see DefinitionFieldBinary), anything else NVarChar.
        /// </summary>
        internal static OdbcType OdbcTypeOf(object value)
        {
            if (value is int) return OdbcType.Int;
            if (value is long) return OdbcType.BigInt;
            if (value is double) return OdbcType.Double;
            if (value is bool) return OdbcType.Bit;
            if (value is byte[]) return OdbcType.Binary;
            return OdbcType.NVarChar;
        }

        /// <summary>
        /// isNull is true for NULL and for values that are no integer in range.
        /// </summary>
        internal static int ToInt32(object value, out bool isNull)
        {
            long result;
            isNull = !TryToInt64(value, out result) || result < int.MinValue || result > int.MaxValue;
            return isNull ? 0 : (int)result;
        }

        internal static bool TryToInt64(object value, out long result)
        {
            result = 0;
            try
            {
                if (value == null || value is DBNull)
                {
                    return false;
                }
                string text = value as string;
                if (text != null)
                {
                    bool flag;
                    if (TryParseBool(text, out flag))
                    {
                        result = flag ? 1 : 0;
                        return true;
                    }
                    value = decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
                }
                result = Convert.ToInt64(value, CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException)
            {
                result = 0;
                return false;
            }
        }

        internal static double ToDouble(object value)
        {
            try
            {
                return (value == null || value is DBNull) ? 0 : Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException)
            {
                return 0;
            }
        }

        internal static bool ToBoolean(object value)
        {
            long number;
            return value is bool ? (bool)value : TryToInt64(value, out number) && number != 0;
        }

        /// <summary>
        /// NULL gives an empty string; numbers are formatted invariantly.
        /// </summary>
        internal static string ToString(object value)
        {
            return (value == null || value is DBNull) ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static bool TryParseBool(string text, out bool flag)
        {
            string word = text.Trim().ToLowerInvariant();
            flag = word == "t" || word == "true";
            return flag || word == "f" || word == "false";
        }
    }
}
