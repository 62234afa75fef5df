/*
 * Deletes CAD data from the database: all tables at once, or everything that belongs to one
 * project, variant, storey, object or list of objects. Object deletion first removes the rows that
 * depend on the objects (attributes, costs, previews, formulas, values with their geometry), then
 * the relations, and the callers then remove the object rows. Helpers that take a transaction work
 * inside the caller's transaction, cancel it on failure and rethrow. The public entry points open
 * their own transaction and commit it at the end.
 */
using System;
using arDotNet.Provider.Cad;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    internal class AcDatabaseReset : AcDatabase
    {
        internal AcDatabaseReset()
        {
        }

        /// <summary>
        /// Clears every CAD table listed below and resets the id counters kept for each one. Each
        /// table is reset in its own committed transaction, so a failure partway leaves the earlier
        /// tables already emptied.
        /// </summary>
        internal void ResetDatabase()
        {
            // Tables that hold rows per object come first. Objects, preview types, storeys,
            // buildings, variants and projects follow.
            ResetTable(DB.Get().DataProviderCadObjectAttribute);
            ResetTable(DB.Get().DataProviderCadObjectAttrTree);
            ResetTable(DB.Get().DataProviderCadObjectBoq);
            ResetTable(DB.Get().DataProviderCadObjectCost);
            ResetTable(DB.Get().DataProviderCadObjectFormula);
            ResetTable(DB.Get().DataProviderCadObjectGeometry);
            ResetTable(DB.Get().DataProviderCadObjectPreview);
            ResetTable(DB.Get().DataProviderCadObjectRelation);
            ResetTable(DB.Get().DataProviderCadObjectValue);
            ResetTable(DB.Get().DataProviderCadPicture);
            ResetTable(DB.Get().DataProviderCadSubstUnknown);
            ResetTable(DB.Get().DataProviderCadModificationBase);
            ResetTable(DB.Get().DataProviderCadObject);
            ResetTable(DB.Get().DataProviderCadPreviewType);
            ResetTable(DB.Get().DataProviderCadTypeId);
            ResetTable(DB.Get().DataProviderCadDocuText);
            ResetTable(DB.Get().DataProviderCadGuidMapping);
            ResetTable(DB.Get().DataProviderCadIfcMapping);
            ResetTable(DB.Get().DataProviderCadStorey);
            ResetTable(DB.Get().DataProviderCadBuilding);
            ResetTable(DB.Get().DataProviderCost);
            ResetTable(DB.Get().DataProviderCadVariant);
            ResetTable(DB.Get().DataProviderCadProject);
            ResetTable(DB.Get().DataProviderCadCamera);

            // Runs only after every table above has been cleared.
            AddType(0, "");
        }

        /// <summary>
        /// Deletes all rows of the table and sets the last-id counters stored under its table name
        /// back to the start of their key ranges. The id cache is cleared as well, so new ids start
        /// again from the reset counter.
        /// </summary>
        private void ResetTable(DataProviderTableCad provider)
        {
            DataCollectionCadLastId
                                    dcLastId;
            DbInterfaceDotNet.Transaction
                                    transaction;

            transaction = DB.Get().NewTransaction();
            try
            {
                transaction.Start();
                // The id cache is cleared before the rows are deleted, inside the same transaction
                // as the counter reset.
                provider.ResetIdCache();
                provider.DeleteAll(transaction);

                dcLastId = DB.Get().NewDataCollectionCadLastId();
                dcLastId.SelectByName(provider.TableName);
                for (int i = 0; i < dcLastId.Count; i ++)
                {
                    LanguageMode languageMode;
                    // Counter rows whose range id has no language mode keep their last id and are
                    // saved unchanged.
                    if (LanguageModes.GetLanguageMode(dcLastId[i].RangeId.Value, out languageMode))
                        dcLastId[i].LastId.Value = languageMode.StartId;
                    dcLastId[i].Save(transaction);
                }

                transaction.Commit();
            }
            catch (Exception)
            {
                if (transaction.Active)
                {
                    transaction.Cancel();
                }

                throw;
            }
        }

        /// <summary>
        /// Deletes every object in the project and variant that has the given CAD key, together
        /// with all its children and their dependent data, in one transaction. The CAD ids of every
        /// deleted object, children included, are appended to deletedObjectList.
        /// </summary>
        internal void DeleteObject(int projectId, int variantId, string cadDbKey,
            ref System.Collections.Generic.List<string> deletedObjectList)
        {
            DataCollectionCadObject dc;
            DbInterfaceDotNet.Transaction transaction;

            transaction = DB.Get().NewTransaction();
            try
            {
                transaction.Start();

                dc = DB.Get().NewDataCollectionCadObject();
                dc.SelectObjectByCadId(projectId, variantId, cadDbKey);
                System.Collections.Generic.List<int> objectIdList =
                    new System.Collections.Generic.List<int>();
                for (int i = 0; i < dc.Count; i ++)
                {
                    objectIdList.Add(dc[i].ObjectId.Value);
                    // Children are added to the same list, so everything below a matched object is
                    // deleted along with it.
                    GetChildrenOfObject(dc[i].ObjectId.Value, ref objectIdList);
                }

                DeleteObjectListData(transaction, objectIdList);

                // The collection is cleared and filled again from the full id list, so the CAD ids
                // and the final Delete cover the children as well as the matched objects.
                dc.Clear();
                dc.SelectObjects(objectIdList);
                for (int i = 0; i < dc.Count; i ++)
                {
                    deletedObjectList.Add(dc[i].CadId.Value);
                }

                // The object rows are deleted last, after their dependent rows have been removed.
                dc.Delete(transaction);

                transaction.Commit();
            }
            catch (Exception)
            {
                if (transaction.Active)
                {
                    transaction.Cancel();
                }

                throw;
            }
        }

        /// <summary>
        /// Deletes all relations in which the object is on either side. Before that, for each
        /// target of its relations, if exactly one relation from another object to that target
        /// remains, that relation is marked unique. For example, objects 5 and 7 both relate to 9:
        /// deleting 5 leaves 7 as the only relation to 9, so it gets IsUnique set to true.
        /// </summary>
        private void DeleteObjectRelations(int objectId)
        {
            DataCollectionCadObjectRelation
                                    dc;
            DbInterfaceDotNet.Transaction
                                    transaction;

            transaction = DB.Get().NewTransaction();
            try
            {
                transaction.Start();
                dc = DB.Get().NewDataCollectionCadObjectRelation();
                dc.SelectByObjectId(objectId);
                for (int i = 0; i < dc.Count; i ++)
                {
                    DataCollectionCadObjectRelation dcRel;

                    dcRel = DB.Get().NewDataCollectionCadObjectRelation();
                    // Finds the relations to the same target that start from some other object.
                    dcRel.SelectByObjectId2NotObjectId(dc[i].ObjectId2.Value,
                        objectId);
                    if (dcRel.Count == 1)
                    {
                        dcRel[0].IsUnique.Value = true;
                        dcRel[0].Save(transaction);
                    }
                }
                // Removes the relations that start from this object.
                dc.Delete(transaction);
                
                // The same collection is then used to select and delete the relations that point
                // to this object.
                dc.SelectByObjectId2(objectId);
                dc.Delete(transaction);

                transaction.Commit();
            }
            catch (Exception)
            {
                if (transaction.Active)
                {
                    transaction.Cancel();
                }

                throw;
            }
        }

        /// <summary>
        /// Deletes the value rows of the listed objects together with their geometry, inside the
        /// caller's transaction.
        /// </summary>
        private void DeleteObjectValues(DbInterfaceDotNet.Transaction transaction,
                                        System.Collections.Generic.List<int> objectIdList)
        {
            try
            {
                DataCollectionCadObjectValue    dcValue;

                dcValue = DB.Get().NewDataCollectionCadObjectValue();
                dcValue.SelectByObjectIdList(objectIdList);
                // Geometry is deleted first, keyed by the selected value rows, because those rows
                // are removed in the next step.
                DB.Get().DataProviderCadObjectGeometry.DeleteByObjectValueIdList(
                    transaction, dcValue);
                DB.Get().DataProviderCadObjectValue.DeleteByObjectIdList(transaction,
                                                     objectIdList);
            }
            catch (Exception)
            {
                // On failure the caller's transaction is cancelled here before the exception
                // reaches the caller.
                if (transaction.Active)
                {
                    transaction.Cancel();
                }

                throw;
            }
        }

        /// <summary>
        /// Deletes all variants of the project through DeleteVariant, then deletes the project
        /// rows. Each variant is removed in its own committed transaction; the project rows go in a
        /// last one.
        /// </summary>
        internal void DeleteProject(int projectId)
        {
            DataCollectionCadProject        dc;

            dc = DB.Get().NewDataCollectionCadProject();
            dc.SelectByProjectId(projectId);
            for (int ic = 0; ic < dc.Count; ic ++)
            {
                DataCollectionCadVariant    dcVariant;

                dcVariant = DB.Get().NewDataCollectionCadVariant();
                dcVariant.SelectByProjectId(dc[ic].ProjectId.Value);
                for (int iv = 0; iv < dcVariant.Count; iv ++)
                {
                    // Variants are passed by name; DeleteVariant looks them up again by project
                    // and name.
                    DeleteVariant(projectId, dcVariant[iv].Name.Value);
                }
            }
            
            DbInterfaceDotNet.Transaction   transaction;

            transaction = DB.Get().NewTransaction();
            try
            {
                transaction.Start();
                dc.Delete(transaction);
                transaction.Commit();
            }
            catch (Exception)
            {
                if (transaction.Active)
                {
                    transaction.Cancel();
                }

                throw;
            }
        }

        /// <summary>
        /// Deletes the variants with this name in the project, together with their modification
        /// bases, substitution entries, costs, buildings with their storeys and objects, GUID and
        /// IFC mappings and cameras, all in one transaction.
        /// </summary>
        internal void DeleteVariant(int projectId, string variant)
        {
            DbInterfaceDotNet.Transaction
                                    transaction;

            transaction = DB.Get().NewTransaction();
            try
            {
                transaction.Start();

                DataCollectionCadProject    dcProject;
                dcProject = DB.Get().NewDataCollectionCadProject();
                dcProject.SelectByProjectId(projectId);
                for (int ic = 0; ic < dcProject.Count; ic ++)
                {
                    DataCollectionCadVariant    dc;

                    dc = DB.Get().NewDataCollectionCadVariant();
                    dc.SelectByProjectIdName(dcProject[ic].ProjectId.Value,
                                             variant);
                    for (int iv = 0; iv < dc.Count; iv ++)
                    {
                        // These deletions are keyed by project and variant, so only the data of
                        // this variant is removed.
                        DB.Get().DataProviderCadModificationBase.DeleteByProjectIdVariantId(
                                    transaction, dcProject[ic].ProjectId.Value,
                                    dc[iv].VariantId.Value);
                        DB.Get().DataProviderCadSubstUnknown.DeleteByProjectIdVariantId(
                                    transaction, dcProject[ic].ProjectId.Value,
                                    dc[iv].VariantId.Value);
                        DB.Get().DataProviderCost.DeleteByVariantId(transaction,
                                    dc[iv].VariantId.Value);

                        // First delete all storeys, than the building
                        DataCollectionCadBuilding   dcBuilding;

                        dcBuilding = DB.Get().NewDataCollectionCadBuilding();
                        dcBuilding.SelectByProjectIdVariantId(
                                        dcProject[ic].ProjectId.Value,
                                        dc[iv].VariantId.Value);
                        // Each storey's objects are deleted before the storey rows of that
                        // building.
                        for (int ib = 0; ib < dcBuilding.Count; ib ++)
                        {
                            DataCollectionCadStorey dcStorey;

                            dcStorey = DB.Get().NewDataCollectionCadStorey();
                            dcStorey.SelectByBuildingId(dcBuilding[ib].BuildingId.Value);
                            for (int s = 0; s < dcStorey.Count; s ++)
                            {
                                DeleteStoreyData(transaction, dcStorey[s].StoreyId.Value);
                            }
                            DB.Get().DataProviderCadStorey.DeleteByBuildingId(transaction,
                                dcBuilding[ib].BuildingId.Value);
                        }

                        // Buildings are removed only after all of their storeys, as the comment
                        // above requires.
                        DB.Get().DataProviderCadBuilding.DeleteByProjectIdVariantId(
                                        transaction, dcProject[ic].ProjectId.Value,
                                        dc[iv].VariantId.Value);
                        DB.Get().DataProviderCadGuidMapping.DeleteByProjectIdVariantId(
                                        transaction, dcProject[ic].ProjectId.Value,
                                        dc[iv].VariantId.Value);
                        DB.Get().DataProviderCadIfcMapping.DeleteByProjectIdVariantId(
                                        transaction, dcProject[ic].ProjectId.Value,
                                        dc[iv].VariantId.Value);
                        DB.Get().DataProviderCadCamera.DeleteByProjectIdVariantId(
                                        transaction, dcProject[ic].ProjectId.Value,
                                        dc[iv].VariantId.Value);
                    }
                    // Deletes the selected variant rows of this project after their data is gone.
                    dc.Delete(transaction);
                }
                transaction.Commit();
            }
            catch (Exception)
            {
                if (transaction.Active)
                {
                    transaction.Cancel();
                }

                throw;
            }
        }

        /// <summary>
        /// Deletes all objects of a storey and their dependent data inside the caller's
        /// transaction. The storey row itself is left to the caller.
        /// </summary>
        internal void DeleteStoreyData(DbInterfaceDotNet.Transaction transaction,
                                       int storeyId)
        {
            try
            {
                DataCollectionCadObject dcObject;

                dcObject = DB.Get().NewDataCollectionCadObject();
                dcObject.SelectByStoreyId(storeyId);
                // An empty storey skips the dependent-data step, but the object delete below still
                // runs.
                if (dcObject.Count > 0)
                {
                    System.Collections.Generic.List<int> objectIdList =
                        new System.Collections.Generic.List<int>();
                    for (int i = 0; i < dcObject.Count; i ++)
                    {
                        objectIdList.Add(dcObject[i].ObjectId.Value);
                    }
                    DeleteObjectListData(transaction, objectIdList);
                }

                DB.Get().DataProviderCadObject.DeleteByStoreyId(transaction,
                                               storeyId);
            }
            catch (Exception)
            {
                if (transaction.Active)
                {
                    transaction.Cancel();
                }

                throw;
            }
        }

        /// <summary>
        /// Deletes everything that hangs off the listed objects except the object rows themselves,
        /// which the caller deletes afterwards. Any failure in the main block cancels the caller's
        /// transaction and rethrows.
        /// </summary>
        private void DeleteObjectListData(DbInterfaceDotNet.Transaction transaction,
                                          System.Collections.Generic.List<int> objectIdList)
        {
            try
            {
                // These per-object tables are each deleted by the whole id list in one call rather
                // than one object at a time.
                DB.Get().DataProviderCadObjectAttribute
                    .DeleteByObjectIdList(transaction, objectIdList);
		        DB.Get().DataProviderCadObjectAttrTree
                    .DeleteByObjectIdList(transaction, objectIdList);
                DB.Get().DataProviderCadObjectBoq
                    .DeleteByObjectIdList(transaction, objectIdList);
		        DB.Get().DataProviderCadObjectCost
                    .DeleteByObjectIdList(transaction, objectIdList);
		        DB.Get().DataProviderCadObjectPreview
                    .DeleteByObjectIdList(transaction, objectIdList);
		        DB.Get().DataProviderCadObjectFormulaBase
                    .DeleteByObjectIdList(transaction, objectIdList);
		        // Values come last in this block because their geometry rows are found through
		        // them.
		        DeleteObjectValues(transaction, objectIdList);
            }
            catch (Exception)
            {
                if (transaction.Active)
                {
                    transaction.Cancel();
                }

                throw;
            }

            // Relations are deleted after the main block, each in a transaction of its own. That
            // transaction joins the caller's, so a later cancel of the caller's transaction
            // restores them too.
            foreach (int objectId in objectIdList)
            {
		        DeleteObjectRelations(objectId);
            }
        }

        /// <summary>
        /// Deletes the listed objects and their dependent data in one transaction. Unlike
        /// DeleteObject, children are not collected, so only the ids given are removed.
        /// </summary>
        internal void DeleteObjectList(System.Collections.Generic.List<int> objectIdList_)
        {
            DbInterfaceDotNet.Transaction transaction;

            transaction = DB.Get().NewTransaction();
            try
            {
                transaction.Start();
                DeleteObjectListData(transaction, objectIdList_);
                // The object rows go last, after DeleteObjectListData has removed their dependent
                // rows and relations.
                DB.Get().DataProviderCadObject.DeleteByObjectIdList(transaction,
                    objectIdList_);
                transaction.Commit();
            }
            catch (Exception)
            {
                if (transaction.Active)
                {
                    transaction.Cancel();
                }

                throw;
            }
        }
    }
}
