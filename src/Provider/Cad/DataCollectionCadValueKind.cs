/*
 * Loads value-kind rows through the base table collection. Each Select overload joins
 * DatabaseHelper conditions with AND and hands the WHERE text to base.Select.
 * SelectByValueKindIdList instead clears the collection and sends a full query built by another
 * utility. GenerateObject returns a DataObjectCadValueKind bound to this collection, and the
 * indexer casts stored rows back to that type. The provider given to the constructor supplies the
 * table and column names used in every condition.
 */
using System.Data;
using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
/// <summary>
/// Value kinds, with each row identified by kind id, norm id and language id.
/// </summary>
public class DataCollectionCadValueKind : DataCollectionTableCad
{
private DataProviderCadValueKind dataProviderCadValueKind;

public DataCollectionCadValueKind(DataProviderCadValueKind dataProviderCadValueKind) : 
		base(dataProviderCadValueKind)
	{
	this.dataProviderCadValueKind = dataProviderCadValueKind;
	}

public DataProviderCadValueKind DataProviderCadValueKind
	{
	get
		{
		return dataProviderCadValueKind;
		}
	}

public override DataObjectBase GenerateObject()
	{
	return new DataObjectCadValueKind(this);
	}

public new DataObjectCadValueKind this[int index]
	{
	get
		{
		return (DataObjectCadValueKind) base[index];
		}
	}

/// <summary>
/// Filters on the kind id alone, so several rows can come back, one for each norm and language
/// stored under that id.
/// </summary>
public void Select(int valueKindId)
	{
	base.Select(DatabaseHelper.Condition(
		DataProviderCadValueKind.ValueKindId.FullName,
		DatabaseHelper.Operator.Equal,
		valueKindId));
	}

/// <summary>
/// Returns every kind of one norm in one language.
/// </summary>
public void Select(int normId, int languageId)
	{
	base.Select(DatabaseHelper.Condition(
		DataProviderCadValueKind.NormId.FullName,
		DatabaseHelper.Operator.Equal,
		normId) + 

		" AND " +

		DatabaseHelper.Condition(
		DataProviderCadValueKind.LanguageId.FullName,
		DatabaseHelper.Operator.Equal,
		languageId));
	}

/// <summary>
/// Matching all three ids narrows the result to that kind's row in one norm and one language.
/// </summary>
public void Select(int valueKindId, int normId, int
		languageId)
	{
		base.Select(DatabaseHelper.Condition(
			DataProviderCadValueKind.ValueKindId.FullName,
			DatabaseHelper.Operator.Equal,
			valueKindId) +

			" AND " +

			DatabaseHelper.Condition(
			DataProviderCadValueKind.NormId.FullName,
			DatabaseHelper.Operator.Equal,
			normId) +

			" AND " +

			DatabaseHelper.Condition(
			DataProviderCadValueKind.LanguageId.FullName,
			DatabaseHelper.Operator.Equal,
			languageId));
	}

/// <summary>
/// Looks up a kind by exact name, but only within the given norm and language, so the same name
/// elsewhere is not returned.
/// </summary>
public void Select(string name, int normId, int 
		languageId)
	{
		base.Select(DatabaseHelper.Condition(
			DataProviderCadValueKind.Name.FullName,
			DatabaseHelper.Operator.Equal,
			name) +

			" AND " +

			DatabaseHelper.Condition(
			DataProviderCadValueKind.NormId.FullName,
			DatabaseHelper.Operator.Equal,
			normId) +

			" AND " +

			DatabaseHelper.Condition(
			DataProviderCadValueKind.LanguageId.FullName,
			DatabaseHelper.Operator.Equal,
			languageId));
	}

/// <summary>
/// The query is built by AcDatabaseUtility; when it comes back empty, no query is sent and the
/// collection stays cleared.
/// </summary>
public void SelectByValueKindIdList(List<int> valueKindIdList, List<int> ignoreValueKindIdList)
	{
	// The utility writes the query through ref, so starting from an empty string lets the Length
	// check below tell whether anything was written.
	string query = "";
	base.Clear();
	AcDatabaseUtility.GenerateSimpleSelectQuery(ref query, DataProviderCadValueKind.TableName,
		DataProviderCadValueKind.ValueKindId.FullName, valueKindIdList, ignoreValueKindIdList);
	if (query.Length > 0)
		base.Query(query);
	}
}
}
