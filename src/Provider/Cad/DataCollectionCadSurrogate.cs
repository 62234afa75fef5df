/*
 * Asks the database for a new surrogate id for an object name within a project variant and loads
 * the single resulting row.
 */
using System.Text;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
public class DataCollectionCadSurrogate : DataCollectionTableCad
{
private DataProviderCadSurrogate dataProviderCadSurrogate;

public DataCollectionCadSurrogate(DataProviderCadSurrogate dataProviderCadSurrogate) : 
		base(dataProviderCadSurrogate)
	{
	this.dataProviderCadSurrogate = dataProviderCadSurrogate;
	}

public DataProviderCadSurrogate DataProviderCadSurrogate
	{
	get
		{
		return dataProviderCadSurrogate;
		}
	}

public override DataObjectBase GenerateObject()
	{
	return new DataObjectCadSurrogate(this);
	}

public new DataObjectCadSurrogate this[int index]
	{
	get
		{
		return (DataObjectCadSurrogate) base[index];
		}
	}

public void Select(int projectId, int variantId, string objectName)
	{
	base.Clear();

	StringBuilder queryBuilder = new StringBuilder();
	// There is no FROM clause: the query returns one row whose SURROGATE_ID is computed by
	// get_new_surrogate_id from the same three values.
	queryBuilder.AppendFormat("SELECT {0} AS PROJECT_ID, {1} AS VARIANT_ID, {2} AS OBJECT_NAME, get_new_surrogate_id({0}, {1}, {2}) AS SURROGATE_ID",
		projectId, variantId, QuoteLiteral(objectName));
	base.Query(queryBuilder.ToString());
	}

/// <summary>
/// Single quotes are doubled, so door's becomes 'door''s', and null becomes the unquoted keyword
/// NULL.
/// </summary>
private static string QuoteLiteral(string value)
	{
	if (value == null)
		return "NULL";
	return "'" + value.Replace("'", "''") + "'";
	}
}
}
