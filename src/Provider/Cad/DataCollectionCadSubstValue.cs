/*
 * Loads substitution-value rows into a typed collection and searches the loaded rows in memory.
 * Most lookups build a WHERE condition with DatabaseHelper.Condition, joining parts with " AND ",
 * and hand it to the base Select. The union, left-join and id-list queries are instead written out
 * as complete SQL with a StringBuilder and passed to the base Query after Clear. The stored
 * provider supplies the column names, the table name and the DatabaseManagerCad attribute
 * constants. GetValueList and Find read only rows that are already loaded, so one of the Select
 * methods has to run first.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
public class DataCollectionCadSubstValue : DataCollectionTableCad
{
/// <summary>
/// Kept as the concrete provider type so its column descriptors and DatabaseManagerCad constants
/// can be reached directly.
/// </summary>
private DataProviderCadSubstValue dataProviderCadSubstValue;

public DataCollectionCadSubstValue(DataProviderCadSubstValue dataProviderCadSubstValue) : 
		base(dataProviderCadSubstValue)
	{
	this.dataProviderCadSubstValue = dataProviderCadSubstValue;
	}

public DataProviderCadSubstValue DataProviderCadSubstValue
	{
	get
		{
		return dataProviderCadSubstValue;
		}
	}

/// <summary>
/// Creates an empty row object of this collection's row type and passes the collection itself to
/// it.
/// </summary>
public override DataObjectBase GenerateObject()
	{
	return new DataObjectCadSubstValue(this);
	}

/// <summary>
/// Hides the base indexer to return the typed row; the cast throws InvalidCastException if an item
/// is of another type.
/// </summary>
public new DataObjectCadSubstValue this[int index]
	{
	get
		{
		return (DataObjectCadSubstValue) base[index];
		}
	}

public void SelectByValueId(int valueId)
	{
	base.Select(DatabaseHelper.Condition(
		DataProviderCadSubstValue.ValueId.FullName,
		DatabaseHelper.Operator.Equal,
		valueId));
	}

public void SelectByValueId(int valueId, int languageId)
	{
	base.Select(DatabaseHelper.Condition(
		DataProviderCadSubstValue.ValueId.FullName,
		DatabaseHelper.Operator.Equal,
		valueId) + 

		" AND " +

		DatabaseHelper.Condition(
		DataProviderCadSubstValue.LanguageId.FullName,
		DatabaseHelper.Operator.Equal,
		languageId));
	}

public void SelectValues(int languageId)
	{
	base.Select(DatabaseHelper.Condition(
		DataProviderCadSubstValue.LanguageId.FullName,
		DatabaseHelper.Operator.Equal,
		languageId));
	}

/// <summary>
/// The ORDER BY text is appended to the condition string itself, so the string given to Select ends
/// with ordering on value id. orderAscending true sorts ascending and false sorts descending.
/// </summary>
public void SelectValues(int languageId, int languageState, bool orderAscending)
	{
	base.Select(DatabaseHelper.Condition(
		DataProviderCadSubstValue.LanguageId.FullName,
		DatabaseHelper.Operator.Equal,
		languageId) +

		" AND " +

		DatabaseHelper.Condition(
		DataProviderCadSubstValue.LanguageState.FullName,
		DatabaseHelper.Operator.Equal,
		languageState) +

		" ORDER BY " +

		DataProviderCadSubstValue.ValueId.FullName + 

		(orderAscending ? " ASC" : " DESC"));
	}

/// <summary>
/// Unions values that rules use as their source (VALUE_ID) with values that rules use as their
/// substitute (VALUE_SUBST_ID), both in the given language.
/// </summary>
public void SelectMaterialsInSubstitutions(int languageId)
	{
	base.Clear();

	StringBuilder queryBuilder = new StringBuilder();

	queryBuilder.Append("SELECT UNSUBST_MATERIALS.* FROM ((SELECT RMI_CAD_SUBST_VALUE.* FROM RMI_CAD_SUBST_VALUE INNER JOIN");
	queryBuilder.Append(" RMI_CAD_SUBST_RULE ON RMI_CAD_SUBST_VALUE.VALUE_ID = RMI_CAD_SUBST_RULE.VALUE_ID");
	queryBuilder.Append(" WHERE RMI_CAD_SUBST_VALUE.LANGUAGE_ID = " + languageId.ToString() +
		" AND RMI_CAD_SUBST_VALUE.ATTRIBUTE_ID = ");
	// Only the first branch is limited to the material attribute; the substitute branch filters on
	// language alone.
	queryBuilder.AppendFormat("{0}) UNION (SELECT RMI_CAD_SUBST_VALUE.*", DataProviderCadSubstValue.DatabaseManagerCad.AttributeIdMaterial);
	queryBuilder.Append(" FROM RMI_CAD_SUBST_VALUE INNER JOIN RMI_CAD_SUBST_RULE ON RMI_CAD_SUBST_VALUE.VALUE_ID =");
	queryBuilder.AppendFormat(" RMI_CAD_SUBST_RULE.VALUE_SUBST_ID WHERE RMI_CAD_SUBST_VALUE.LANGUAGE_ID = {0}", languageId);
	// UNION drops identical rows, and grouping by VALUE_ID and LANGUAGE_ID leaves one row per
	// value and language.
	queryBuilder.Append(")) AS UNSUBST_MATERIALS GROUP BY UNSUBST_MATERIALS.VALUE_ID, UNSUBST_MATERIALS.LANGUAGE_ID");

	base.Query(queryBuilder.ToString());
	}

/// <summary>
/// The LEFT JOIN leaves rule columns NULL exactly when no rule has this VALUE_ID, so only material
/// values never used as a rule source remain. Only VALUE_ID, DESCRIPTION and LANGUAGE_ID come back
/// from this query.
/// </summary>
public void SelectUnsubstitutedMaterials(int languageId)
	{
	base.Clear();

	StringBuilder queryBuilder = new StringBuilder();

	queryBuilder.Append("SELECT DISTINCT(RMI_CAD_SUBST_VALUE.VALUE_ID), RMI_CAD_SUBST_VALUE.DESCRIPTION,");
	queryBuilder.Append(" RMI_CAD_SUBST_VALUE.LANGUAGE_ID FROM RMI_CAD_SUBST_VALUE LEFT JOIN RMI_CAD_SUBST_RULE");
	queryBuilder.Append(" ON RMI_CAD_SUBST_VALUE.VALUE_ID = RMI_CAD_SUBST_RULE.VALUE_ID WHERE RMI_CAD_SUBST_RULE.VALUE_ID IS NULL");
	queryBuilder.AppendFormat(" AND RMI_CAD_SUBST_VALUE.ATTRIBUTE_ID = {0}", DataProviderCadSubstValue.DatabaseManagerCad.AttributeIdMaterial);
	queryBuilder.AppendFormat(" AND RMI_CAD_SUBST_VALUE.LANGUAGE_ID = {0}", languageId);

	base.Query(queryBuilder.ToString());
	}

public void SelectMaterial(string value, int languageId)
	{
	int attributeId = DataProviderCadSubstValue.DatabaseManagerCad.AttributeIdMaterial;
	base.Select(DatabaseHelper.Condition(
		DataProviderCadSubstValue.Value.FullName,
		DatabaseHelper.Operator.Equal,
		value) +

		" AND " +

		DatabaseHelper.Condition(
		DataProviderCadSubstValue.LanguageId.FullName,
		DatabaseHelper.Operator.Equal,
		languageId) +

		" AND " +

		DatabaseHelper.Condition(
		DataProviderCadSubstValue.AttributeId.FullName,
		DatabaseHelper.Operator.Equal,
		attributeId));
	}

/// <summary>
/// Same union as SelectMaterialsInSubstitutions, except that the source branch filters on the
/// caller's attribute. That filter is dropped entirely when attributeId equals AttributeIdNone.
/// </summary>
public void SelectSubstitutedValues(int attributeId, int languageId)
	{
	base.Clear();

	StringBuilder queryBuilder = new StringBuilder();

	queryBuilder.Append("SELECT UNSUBST_MATERIALS.* FROM ((SELECT RMI_CAD_SUBST_VALUE.* FROM RMI_CAD_SUBST_VALUE INNER JOIN");
	queryBuilder.Append(" RMI_CAD_SUBST_RULE ON RMI_CAD_SUBST_VALUE.VALUE_ID = RMI_CAD_SUBST_RULE.VALUE_ID");
	queryBuilder.AppendFormat(" WHERE RMI_CAD_SUBST_VALUE.LANGUAGE_ID = {0}", languageId);
	if (attributeId != DataProviderCadSubstValue.DatabaseManagerCad.AttributeIdNone)
		queryBuilder.AppendFormat(" AND RMI_CAD_SUBST_VALUE.ATTRIBUTE_ID = {0}", attributeId);
	queryBuilder.Append(") UNION (SELECT RMI_CAD_SUBST_VALUE.* FROM RMI_CAD_SUBST_VALUE INNER JOIN");
	queryBuilder.Append(" RMI_CAD_SUBST_RULE ON RMI_CAD_SUBST_VALUE.VALUE_ID = RMI_CAD_SUBST_RULE.VALUE_SUBST_ID");
	queryBuilder.AppendFormat(" WHERE RMI_CAD_SUBST_VALUE.LANGUAGE_ID = {0}", languageId);
	queryBuilder.Append(")) AS UNSUBST_MATERIALS GROUP BY UNSUBST_MATERIALS.VALUE_ID, UNSUBST_MATERIALS.LANGUAGE_ID");

	base.Query(queryBuilder.ToString());
	}

/// <summary>
/// Language is always filtered, and AttributeIdNone widens the result to every attribute. For
/// example, attribute none with language 2 leaves only the language condition.
/// </summary>
public void SelectAllValues(int attributeId, int languageId)
	{
	string query = DatabaseHelper.Condition(
		DataProviderCadSubstValue.LanguageId.FullName,
		DatabaseHelper.Operator.Equal,
		languageId);

	if (attributeId != DataProviderCadSubstValue.DatabaseManagerCad.AttributeIdNone)
	{
	query += " AND ";
	query += DatabaseHelper.Condition(
		DataProviderCadSubstValue.AttributeId.FullName,
		DatabaseHelper.Operator.Equal,
		attributeId);
	}

	base.Select(query);
	}

public void SelectValue(int attributeId, string value, int languageId)
	{
		base.Select(DatabaseHelper.Condition(
			DataProviderCadSubstValue.AttributeId.FullName,
			DatabaseHelper.Operator.Equal,
			attributeId) +

			" AND " +

			DatabaseHelper.Condition(
			DataProviderCadSubstValue.Value.FullName,
			DatabaseHelper.Operator.Equal,
			value) +

			" AND " +

			DatabaseHelper.Condition(
			DataProviderCadSubstValue.LanguageId.FullName,
			DatabaseHelper.Operator.Equal,
			languageId));
	}

public void SelectByValue(string value, int languageId)
	{
	base.Select(DatabaseHelper.Condition(
		DataProviderCadSubstValue.Value.FullName,
		DatabaseHelper.Operator.Equal,
		value) +

		" AND " +

		DatabaseHelper.Condition(
		DataProviderCadSubstValue.LanguageId.FullName,
		DatabaseHelper.Operator.Equal,
		languageId));
	}

/// <summary>
/// Both bounds are inclusive: startId 10 and lastId 12 load ids 10, 11 and 12. If startId is
/// greater than lastId, no row can meet both conditions.
/// </summary>
public void SelectByIdRange(int startId, int lastId)
	{
	base.Select(DatabaseHelper.Condition(
		DataProviderCadSubstValue.ValueId.FullName,
		DatabaseHelper.Operator.GreaterThanOrEqual,
		startId) +

		" AND " +

		DatabaseHelper.Condition(
		DataProviderCadSubstValue.ValueId.FullName,
		DatabaseHelper.Operator.LessThanOrEqual,
		lastId));
	}

public void SelectByValueIdList(List<int> valueIds)
	{
	base.Clear();
	// With an empty list no query runs, and the collection stays empty after Clear.
	if (valueIds.Count > 0)
	{
		StringBuilder queryBuilder = new StringBuilder();
		// The first id is written with the opening parenthesis and every further id gets a comma
		// prefix, so [4, 7, 9] produces IN (4, 7, 9).
		queryBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} IN ({2}",
			DataProviderCadSubstValue.TableName, DataProviderCadSubstValue.ValueId.FullName, valueIds[0]);
		for (int i=1; i<valueIds.Count; ++i)
			queryBuilder.AppendFormat(", {0}", valueIds[i].ToString());
		queryBuilder.Append(")");
		base.Query(queryBuilder.ToString());
	}
	}

public void SelectValues(int attributeId, int languageId, int languageState, List<int> ignoreValueIdList, bool orderAscending)
	{
	base.Clear();
	StringBuilder queryBuilder = new StringBuilder();
	queryBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} = {2} AND {3} = {4} AND {5} = {6}",
		DataProviderCadSubstValue.TableName, 
		DataProviderCadSubstValue.AttributeId.FullName, attributeId, 
		DataProviderCadSubstValue.LanguageState.FullName, languageState,
		DataProviderCadSubstValue.LanguageId.FullName, languageId);

	// NOT IN is added only for a non-empty ignore list, so an empty list excludes nothing and no
	// empty parentheses are written.
	if (ignoreValueIdList.Count > 0)
	{
		queryBuilder.AppendFormat(" AND {0} NOT IN ({1}",
			DataProviderCadSubstValue.ValueId.FullName, ignoreValueIdList[0]);

		for (int i=1; i<ignoreValueIdList.Count; ++i)
			queryBuilder.AppendFormat(", {0}", ignoreValueIdList[i].ToString());

		queryBuilder.Append(")");
	}

	if (orderAscending)
		queryBuilder.AppendFormat(" ORDER BY {0} ASC", DataProviderCadSubstValue.ValueId.FullName);
	else
		queryBuilder.AppendFormat(" ORDER BY {0} DESC", DataProviderCadSubstValue.ValueId.FullName);

	base.Query(queryBuilder.ToString());
	}

public void SelectByLanguageIdList(int attributeId, List<int> languageIdList)
	{
	base.Clear();
	// An empty language list runs no query. Otherwise, attribute 3 with languages [1, 2] loads
	// rows of attribute 3 in language 1 or 2, ordered by value id.
	if (languageIdList.Count > 0)
	{
		StringBuilder queryBuilder = new StringBuilder();
		queryBuilder.AppendFormat("SELECT * FROM {0} WHERE {1} = {2}",
			DataProviderCadSubstValue.TableName, DataProviderCadSubstValue.AttributeId.FullName, attributeId);
		queryBuilder.AppendFormat(" AND {0} IN ({1}",
			DataProviderCadSubstValue.LanguageId.FullName, languageIdList[0]);

		for (int i=1; i<languageIdList.Count; ++i)
			queryBuilder.AppendFormat(", {0}", languageIdList[i].ToString());

		queryBuilder.AppendFormat(") ORDER BY {0} ASC", DataProviderCadSubstValue.ValueId.FullName);
		base.Query(queryBuilder.ToString());
	}
	}

/// <summary>
/// Scans the loaded rows of one language, skipping ids in either list. Ids of Deleted rows are
/// added to the caller's deletedValueIdList, and every other row goes into two parallel lists of
/// ids and texts. The return value is the number of rows collected.
/// </summary>
public int GetValueList(int languageId, List<int> ignoreValueIdList, ref List<int> deletedValueIdList, out List<int> valueIdList, out List<string> valueList)
	{
	valueIdList = new List<int>();
	valueList = new List<string>();
	foreach (DataObjectCadSubstValue substValue in this)
	{
	if (substValue.LanguageId.Value == languageId &&
		!ignoreValueIdList.Contains(substValue.ValueId.Value) && 
		!deletedValueIdList.Contains(substValue.ValueId.Value))
	{
		// Order matters: rows (5, Deleted) then (5, active) put 5 in the deleted list and skip the
		// second row. The reverse order puts 5 in both the value list and the deleted list.
		if (substValue.LanguageState.Value == LanguageStates.Deleted)
		deletedValueIdList.Add(substValue.ValueId.Value);
		else
		{
		valueIdList.Add(substValue.ValueId.Value);
		valueList.Add(substValue.Value.Value);
		}
	}
	}

	return valueIdList.Count;
	}

/// <summary>
/// Linear scan where the first row matching both ids wins; if none matches, the out value is null
/// and the result is false.
/// </summary>
public bool Find(int valueId, int languageId, out DataObjectCadSubstValue substValue)
	{
	substValue = null;
	foreach (DataObjectCadSubstValue subst in this)
	{
	if (subst.ValueId.Value == valueId && subst.LanguageId.Value == languageId)
	{
		substValue = subst;
		break;
	}
	}

	return (substValue != null);
	}
}
}
