/*
 * Loads cost rows into a typed collection by cost id or by variant id, each through one equality
 * condition passed to the base Select. The typed indexer casts stored items to DataObjectCost, the
 * type that GenerateObject creates.
 */
using System.Data;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
public class DataCollectionCost : DataCollectionTableCad
{
private DataProviderCost dataProviderCost;

public DataCollectionCost(DataProviderCost dataProviderCost) : base(dataProviderCost)
	{

	this.dataProviderCost = dataProviderCost;
	}

public DataProviderCost DataProviderCost
	{
	get
		{
		return dataProviderCost;
		}
	}

public override DataObjectBase GenerateObject()
	{
	return new DataObjectCost(this);
	}

public new DataObjectCost this[int index]
	{
	get
		{
		return (DataObjectCost) base[index];
		}
	}

public void SelectById(int costId)
	{
	base.Select(DatabaseHelper.Condition(
		DataProviderCost.CostId.FullName,
		DatabaseHelper.Operator.Equal,
		costId));
	}

public void SelectByVariantId(int variantId)
	{
	base.Select(DatabaseHelper.Condition(
		DataProviderCost.VariantId.FullName,
		DatabaseHelper.Operator.Equal,
		variantId));
	}
}
}
