/*
 * Loads project variant rows into a typed collection by variant id, by project id, by project and
 * name, or by project and variant together. Each method passes one equality condition string to
 * the base Select.
 */
using System.Data;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
public class DataCollectionCadVariant : DataCollectionTableCad
{
private DataProviderCadVariant dataProviderCadVariant;

public DataCollectionCadVariant(DataProviderCadVariant dataProviderCadVariant) : 
		base(dataProviderCadVariant)
	{
	this.dataProviderCadVariant = dataProviderCadVariant;
	}

public DataProviderCadVariant DataProviderCadVariant
	{
	get
		{
		return dataProviderCadVariant;
		}
	}

public override DataObjectBase GenerateObject()
	{
	return new DataObjectCadVariant(this);
	}

/// <summary>
/// The cast throws InvalidCastException if an item is not a DataObjectCadVariant.
/// </summary>
public new DataObjectCadVariant this[int index]
	{
	get
		{
		return (DataObjectCadVariant) base[index];
		}
	}

public void SelectByVariantId(int variantId)
	{
	base.Select(DatabaseHelper.Condition(
		DataProviderCadVariant.VariantId.FullName,
		DatabaseHelper.Operator.Equal,
		variantId));
	}

public void SelectByProjectId(int projectId)
	{
	base.Select(DatabaseHelper.Condition(
		DataProviderCadVariant.ProjectId.FullName,
		DatabaseHelper.Operator.Equal,
		projectId));
	}

/// <summary>
/// The name must match exactly, within the given project only.
/// </summary>
public void SelectByProjectIdName(int projectId, string name)
	{
	base.Select(DatabaseHelper.Condition(
		DataProviderCadVariant.ProjectId.FullName,
		DatabaseHelper.Operator.Equal,
		projectId) + 

		" AND " +
		
		DatabaseHelper.Condition(
		DataProviderCadVariant.Name.FullName,
		DatabaseHelper.Operator.Equal,
		name));
	}

/// <summary>
/// Both conditions must hold, so a variant id that belongs to another project loads nothing.
/// </summary>
public void SelectVariant(int projectId, int variantId)
	{
	base.Select(DatabaseHelper.Condition(
		DataProviderCadVariant.ProjectId.FullName,
		DatabaseHelper.Operator.Equal,
		projectId) +

		" AND " +

		DatabaseHelper.Condition(
		DataProviderCadVariant.VariantId.FullName,
		DatabaseHelper.Operator.Equal,
		variantId));
	}
}
}
