/*
 * Loads one CAD object's value, formula, attribute and attribute-tree rows and calls Delete on
 * each collection straight away. Commit later writes all four collections in one transaction.
 */
using System;
using System.Collections.Generic;
using DbInterfaceDotNet;
using arDotNet.Provider.Cad;

namespace arDotNet
{
	/// <summary>
	/// Callers work with these collections between construction and Commit. The geometry rows of
	/// value rows flagged as deleted are removed at commit time.
	/// </summary>
	public class ObjectData
	{
		public int ObjectId { get; private set; }
		public DataCollectionCadObjectValue Values { get; private set; }
		public DataCollectionCadObjectFormula Formulas { get; private set; }
		public DataCollectionCadObjectAttribute Attributes { get; private set; }
		public DataCollectionCadObjectAttrTree AttrTreeNodes { get; private set; }
		
		
		public ObjectData(int objectId)
		{
			this.ObjectId = objectId;
			
			this.Values = DB.Get().NewDataCollectionCadObjectValue();
			this.Values.SelectByObjectId(this.ObjectId);
			this.Values.Delete();
			
			this.Formulas = DB.Get().NewDataCollectionCadObjectFormula();
			this.Formulas.SelectByObjectId(this.ObjectId);
			this.Formulas.Delete();
			
			this.Attributes = DB.Get().NewDataCollectionCadObjectAttribute();
			this.Attributes.SelectByObjectId(this.ObjectId);
			this.Attributes.Delete();
			
			this.AttrTreeNodes = DB.Get().NewDataCollectionCadObjectAttrTree();
			this.AttrTreeNodes.SelectByObjectId(this.ObjectId);
			this.AttrTreeNodes.Delete();
		}
		
		/// <summary>
		/// Value row ids with IsDeleted set are collected first. Geometry rows for those ids are
		/// deleted before the four collections are saved, all within the same transaction.
		/// </summary>
		public void Commit()
		{
			Transaction tr = DB.Get().NewTransaction();
			
			try
			{
				tr.Start();

				List<int> objectValueIdList = new List<int>();

				foreach (DataObjectCadObjectValue dataObjectCadObjectValue in this.Values)
				{
					if (dataObjectCadObjectValue.IsDeleted)
					{
						objectValueIdList.Add(dataObjectCadObjectValue.ObjectValueId.Value);
					}
				}

				DataCollectionCadObjectGeometry dataCollectionCadObjectGeometry = DB.Get().NewDataCollectionCadObjectGeometry();
				dataCollectionCadObjectGeometry.SelectByObjectValueIdList(objectValueIdList);
				dataCollectionCadObjectGeometry.Delete(tr);

				this.Values.Save(tr);
				this.Formulas.Save(tr);
				this.Attributes.Save(tr);
				this.AttrTreeNodes.Save(tr);

				tr.Commit();
			}
			catch (Exception)
			{
				// If anything fails, an active transaction is cancelled and the exception is
				// rethrown, so none of these steps is committed by this method.
				if (tr.Active) { tr.Cancel(); }
				
				throw;
			}
		}
	}
}
