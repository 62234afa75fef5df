// Stand-in for the maker's DbInterfaceDotNet library (DatabaseHelper, SqlCommand, DefinitionConditionApplicationBase).
using System;
using System.Globalization;

namespace DbInterfaceDotNet.Layer
{
    /// <summary>
    /// Builds SQL text: predicates and literals that callers concatenate into WHERE clauses.
    /// </summary>
    public class DatabaseHelper
    {
        public enum Operator { Equal, NotEqual, GreaterThan, GreaterThanOrEqual, LessThan, LessThanOrEqual, Like }

        /// <summary>
        /// E.g. "RMI_CAD_OBJECT.STOREY_ID = 5".
        /// </summary>
        public string Condition(string fullFieldName, Operator op, int value)
        {
            return Predicate(fullFieldName, op, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The value becomes a quoted literal, e.g. "T.NAME = 'it''s'".
        /// </summary>
        public string Condition(string fullFieldName, Operator op, string value)
        {
            return Predicate(fullFieldName, op, this.StringToDbString(value));
        }

        /// <summary>
        /// TRUE or FALSE, for PostgreSQL boolean columns.
        /// </summary>
        public string Condition(string fullFieldName, Operator op, bool value)
        {
            return Predicate(fullFieldName, op, value ? "TRUE" : "FALSE");
        }

        /// <summary>
        /// A quoted SQL string literal with single quotes doubled; null gives ''.
        /// </summary>
        public string StringToDbString(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        private static string Predicate(string fullFieldName, Operator op, string literal)
        {
            string sqlOperator;
            switch (op)
            {
                case Operator.Equal: sqlOperator = "="; break;
                case Operator.NotEqual: sqlOperator = "<>"; break;
                case Operator.GreaterThan: sqlOperator = ">"; break;
                case Operator.GreaterThanOrEqual: sqlOperator = ">="; break;
                case Operator.LessThan: sqlOperator = "<"; break;
                case Operator.LessThanOrEqual: sqlOperator = "<="; break;
                case Operator.Like: sqlOperator = "LIKE"; break;
                default: throw new ArgumentOutOfRangeException("op");
            }
            return fullFieldName + " " + sqlOperator + " " + literal;
        }
    }

    /// <summary>
    /// A non-query statement, run on the connection of the transaction's manager.
    /// </summary>
    public class SqlCommand
    {
        private readonly string sql;

        public SqlCommand(string sql)
        {
            this.sql = sql;
        }

        /// <summary>
        /// Runs inside the connection's open transaction, if any. The transaction must not be null:
        /// it is the only way to the connection.
        /// </summary>
        public void Execute(DbInterfaceDotNet.Transaction transaction)
        {
            transaction.DatabaseManager.DatabaseConnection.Execute(this.sql);
        }
    }

    /// <summary>
    /// A WHERE condition as SQL text; made implicitly from a string, ToString gives the SQL.
    /// </summary>
    public class DefinitionConditionApplicationBase
    {
        private readonly string condition;

        private DefinitionConditionApplicationBase(string condition)
        {
            this.condition = condition;
        }

        public static implicit operator DefinitionConditionApplicationBase(string condition)
        {
            return new DefinitionConditionApplicationBase(condition);
        }

        public override string ToString()
        {
            return this.condition;
        }
    }
}
