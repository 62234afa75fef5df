/*
 * Tests resynchronisation after a recalculation and the delete operations of AcDatabaseCalc. A
 * recalculation runs in a fixed order: reset, identify the storey's existing data, add objects
 * again and commit, then delete obsolete report data, storeys and buildings. Whatever was not
 * written again is removed, and modification statistics list new, modified and deleted objects.
 * Other tests keep marked objects and their children, reset CAD times, delete an object with its
 * children, delete a variant or a project, and reset the whole database.
 */
using System.Collections.Generic;
using arDotNet.Provider.Cad;
using Xunit;

namespace arDotNet.Tests
{
    public class SyncTests
    {
        /// <summary>
        /// W1 with its window W1.F1 on EG, D1 on OG, and a second building B2 without storeys.
        /// </summary>
        private static TestModel NewCalculatedModel(AcDatabaseCalc calc)
        {
            TestModel model = TestDatabase.NewModel("SYNC");
            int wallId = calc.AddObject("W1", 100, 0, 10, 0, "", "W1", model.StoreyId, 0);
            calc.AddObject("W1.F1", 100, 0, 11, 0, "", "F1", model.StoreyId, wallId);
            int slabId = calc.AddObject("D1", 100, 0, 12, 0, "", "D1", model.Storey2Id, 0);
            // The slab gets a value so the test can check that values of removed objects
            // disappear.
            calc.AddObjectValue(slabId, 100, 1, 40);
            calc.CommitObjectData();
            // Building B2 is given no storeys, so DeleteObsoleteBuildings is expected to remove
            // it.
            calc.CheckBuildingInDb(model.ProjectId, model.VariantId, "B2", "", 0);
            return model;
        }

        /// <summary>
        /// The helper sorts the list in place and returns the same list, so it can be compared in a
        /// single assertion.
        /// </summary>
        private static List<string> Sorted(List<string> list)
        {
            list.Sort();
            return list;
        }

        [Fact]
        public void ARecalculationDeletesWhatItDidNotWriteAgain()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            TestModel model = NewCalculatedModel(calc);

            // Statistics are recorded only while this switch is on; it is turned off at the end so
            // that later tests do not keep recording.
            calc.RecordModificationStatistics(true);
            calc.ResetExistingReportData();
            calc.IdentifyExistingReportData(model.StoreyId);
            // W1 comes back with CAD time 101 instead of 100 and W2 is new, while W1.F1 and D1 are
            // not added again.
            calc.AddObject("W1", 101, 0, 10, 0, "", "W1", model.StoreyId, 0);
            calc.AddObject("W2", 101, 0, 10, 0, "", "W2", model.StoreyId, 0);
            calc.CommitObjectData();
            // The three deletes run after the commit, so only data not written again is treated as
            // obsolete.
            calc.DeleteObsoleteReportData();
            calc.DeleteObsoleteStoreyData(model.ProjectId, model.VariantId);
            calc.DeleteObsoleteBuildings(model.ProjectId, model.VariantId);

            List<string> newObjects = new List<string>(), modifiedObjects = new List<string>(), deletedObjects = new List<string>();
            calc.GetModificationStatistics(ref newObjects, ref modifiedObjects, ref deletedObjects);
            Assert.Equal(new List<string> { "W2" }, newObjects);
            Assert.Equal(new List<string> { "W1" }, modifiedObjects);
            // W1 counts as modified and W2 as new; the window, not written again, is the only
            // deleted object listed.
            Assert.Equal(new List<string> { "W1.F1" }, deletedObjects);

            Assert.False(calc.IsObjectInDatabase(model.ProjectId, model.VariantId, "W1.F1", false));
            Assert.False(calc.IsObjectInDatabase(model.ProjectId, model.VariantId, "D1", false));
            List<int> ids = new List<int>();
            calc.GetStoreyIdList(model.ProjectId, model.VariantId, ref ids);
            // The second storey, whose objects were not written again, is gone along with slab D1,
            // and B2 is gone from the building list.
            Assert.Equal(new List<int> { model.StoreyId }, ids);
            ids.Clear();
            calc.GetBuildingList(model.ProjectId, model.VariantId, ref ids);
            Assert.Equal(new List<int> { model.BuildingId }, ids);
            // No values remain for objects on the removed storey.
            Assert.Equal(0, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_OBJECT_VALUE v JOIN RMI_CAD_OBJECT o ON o.OBJECT_ID = v.OBJECT_ID WHERE o.STOREY_ID = ?", model.Storey2Id));

            calc.ClearModificationStatistics();
            // After ClearModificationStatistics, a new read of the statistics returns empty lists.
            calc.GetModificationStatistics(ref newObjects, ref modifiedObjects, ref deletedObjects);
            Assert.Empty(newObjects);
            calc.RecordModificationStatistics(false);
        }

        [Fact]
        public void ObjectsMarkedAsExistingAreKeptWithTheirChildren()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            TestModel model = NewCalculatedModel(calc);

            calc.ResetExistingReportData();
            calc.IdentifyExistingReportData(model.StoreyId);
            // Marking W1 as existing keeps it in the obsolete-data cleanup, and its child W1.F1 is
            // kept with it.
            calc.MarkObjectsAsExisting(model.StoreyId, new List<string> { "W1" });
            calc.DeleteObsoleteReportData();

            Assert.True(calc.IsObjectInDatabase(model.ProjectId, model.VariantId, "W1.F1", false));

            // ResetCadTime sets W1's CAD time to 0 and leaves its child at 100.
            calc.ResetCadTime(model.ProjectId, model.VariantId, new List<string> { "W1" });
            System.Collections.Hashtable times = new System.Collections.Hashtable();
            calc.ReadCadTimes(model.StoreyId, ref times);
            Assert.Equal(0L, times["W1"]);
            Assert.Equal(100L, times["W1.F1"]);
        }

        [Fact]
        public void ObjectVariantAndProjectAreDeletedWithTheirData()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            TestModel model = NewCalculatedModel(calc);

            List<string> deleted = new List<string>();
            // Deleting W1 also deletes its child W1.F1 and returns both keys, while D1 is kept.
            calc.DeleteObject(model.ProjectId, model.VariantId, "W1", ref deleted);
            Assert.Equal(new List<string> { "W1", "W1.F1" }, Sorted(deleted));
            Assert.True(calc.IsObjectInDatabase(model.ProjectId, model.VariantId, "D1", false));

            // The variant is deleted by name, and with it its buildings, storeys and objects, as
            // the three counts below show.
            calc.DeleteVariant(model.ProjectId, "V1");
            Assert.False(calc.IsExistingDrawing(model.Number, "V1"));
            Assert.Equal(0, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_BUILDING WHERE PROJECT_ID = ?", model.ProjectId));
            Assert.Equal(0, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_STOREY WHERE STOREY_ID = ?", model.Storey2Id));
            Assert.Equal(0, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_OBJECT WHERE STOREY_ID = ?", model.Storey2Id));

            calc.DeleteProject(model.ProjectId);
            Assert.Equal(0, calc.GetProjectId(model.Number));
        }

        [Fact]
        public void DeletingAVariantOfAnUnknownProjectKeepsLaterWrites()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;

            // Project id -1 matches no project, and the project inserted afterwards must still be
            // stored once.
            calc.DeleteVariant(-1, "V1");
            string number = TestDatabase.UniqueName("AFTER");
            calc.CheckProjectInDb(number, "Nach dem Löschen", "");

            Assert.Equal(1, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_PROJECT WHERE NUMBER = ?", number));
        }

        [Fact]
        public void ResetDatabaseEmptiesTheModelAndRestartsEachKeyRange()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            NewCalculatedModel(calc);

            // ResetDatabase empties objects and projects and leaves a single type-id row with
            // TYPE_ID 0.
            calc.ResetDatabase();

            Assert.Equal(0, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_OBJECT"));
            Assert.Equal(0, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_PROJECT"));
            Assert.Equal(1, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_TYPE_ID WHERE TYPE_ID = 0"));
            // Every last-id row for RMI_CAD_OBJECT must be set back to its range start, RANGE_ID *
            // 100000; for example, range 3 restarts at 300000.
            Assert.Equal(0, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_LAST_ID WHERE TABLE_NAME = 'RMI_CAD_OBJECT' AND LAST_ID <> RANGE_ID * 100000"));
            // The first project created after the reset gets the first id after the user-region
            // start.
            Assert.Equal(LanguageModes.UserRegion.StartId + 1, calc.CheckProjectInDb(TestDatabase.UniqueName("RESET"), "After reset", ""));
        }
    }
}
