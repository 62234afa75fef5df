/*
 * Loads CAD type rows into a typed collection, filtered by name, type id and object kind. Most
 * lookups pass one condition string to the base Select, while SelectAvailableTypes writes an
 * EXISTS query for Query. Lookups by name or type id alone fix the object kind at 0; the other
 * lookups take the kind as a parameter.
 */
using System.Text;
using System.Data;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
public class DataCollectionCadTypeId : DataCollectionTableCad
{
private DataProviderCadTypeId dataProviderCadTypeId;

public DataCollectionCadTypeId(DataProviderCadTypeId dataProviderCadTypeId) : base(dataProviderCadTypeId)
	{

	this.dataProviderCadTypeId = dataProviderCadTypeId;
	}

public DataProviderCadTypeId DataProviderCadTypeId
	{
	get
		{
		return dataProviderCadTypeId;
		}
	}

public override DataObjectBase GenerateObject()
	{
	return new DataObjectCadTypeId(this);
	}

/// <summary>
/// The cast throws InvalidCastException if an item is not a DataObjectCadTypeId.
/// </summary>
public new DataObjectCadTypeId this[int index]
	{
	get
		{
		return (DataObjectCadTypeId) base[index];
		}
	}

/// <summary>
/// Restricted to object kind 0; for any other kind, SelectByNameObjectKindId takes the kind as a
/// parameter.
/// </summary>
public void SelectByName(string name)
	{
		base.Select(DatabaseHelper.Condition(
			DataProviderCadTypeId.Name.FullName,
			DatabaseHelper.Operator.Equal,
			name) +
	
			" AND " +

			DatabaseHelper.Condition(
			DataProviderCadTypeId.ObjectKindId.FullName,
			DatabaseHelper.Operator.Equal,
			0));
	}

public void SelectByTypeId(int typeId)
	{
	base.Select(DatabaseHelper.Condition(
		DataProviderCadTypeId.TypeId.FullName,
		DatabaseHelper.Operator.Equal,
		typeId) +

		" AND " +

		DatabaseHelper.Condition(
		DataProviderCadTypeId.ObjectKindId.FullName,
		DatabaseHelper.Operator.Equal,
		0));
	}

public void SelectByNameObjectKindId(string typeName, int objectKindId)
	{
	base.Select(DatabaseHelper.Condition(
		DataProviderCadTypeId.Name.FullName,
		DatabaseHelper.Operator.Equal,
		typeName) +

		" AND " +

		DatabaseHelper.Condition(
		DataProviderCadTypeId.ObjectKindId.FullName,
		DatabaseHelper.Operator.Equal,
		objectKindId));
	}

public void SelectByTypeIdObjectKindId(int typeId, int objectKindId)
	{
	base.Select(DatabaseHelper.Condition(
		DataProviderCadTypeId.TypeId.FullName,
		DatabaseHelper.Operator.Equal,
		typeId) +

		" AND " +

		DatabaseHelper.Condition(
		DataProviderCadTypeId.ObjectKindId.FullName,
		DatabaseHelper.Operator.Equal,
		objectKindId));
	}

/// <summary>
/// Rows with type id 0 are left out, so only non-zero types of the kind are loaded.
/// </summary>
public void SelectByObjectKindId(int objectKindId)
	{
	base.Select(DatabaseHelper.Condition(
		DataProviderCadTypeId.ObjectKindId.FullName,
		DatabaseHelper.Operator.Equal,
		objectKindId) +

		" AND " +

		DatabaseHelper.Condition(
		DataProviderCadTypeId.TypeId.FullName,
		DatabaseHelper.Operator.NotEqual,
		0));
	}

/// <summary>
/// Loads the non-zero types of the given kind that at least one object on the storey uses with that
/// same kind. EXISTS returns each type row once, however many objects reference it.
/// </summary>
public void SelectAvailableTypes(int storeyId, int objectKindId)
	{
	base.Clear();
	StringBuilder queryBuilder = new StringBuilder();

	queryBuilder.AppendFormat("SELECT RMI_CAD_TYPE_ID.* FROM RMI_CAD_TYPE_ID WHERE RMI_CAD_TYPE_ID.OBJECT_KIND_ID = {0}",
		objectKindId);

	queryBuilder.Append(" AND RMI_CAD_TYPE_ID.TYPE_ID <> 0 AND EXISTS (");
	queryBuilder.AppendFormat("SELECT * FROM RMI_CAD_OBJECT WHERE RMI_CAD_OBJECT.STOREY_ID = {0}",
		storeyId);
	queryBuilder.AppendFormat(" AND RMI_CAD_OBJECT.OBJECT_KIND_ID = {0} AND RMI_CAD_OBJECT.TYPE_ID = RMI_CAD_TYPE_ID.TYPE_ID)",
		objectKindId);

	Query(queryBuilder.ToString());
	}
}
}
