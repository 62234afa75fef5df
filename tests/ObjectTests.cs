/*
 * Tests object storage through AcDatabaseCalc: objects, buffered values, formulas, attributes and
 * attribute-tree nodes, object relations, and the lookups by key, storey, parent and CAD time.
 * Objects are registered with AddObject, their data is buffered, and CommitObjectData writes it.
 * Adding an existing key again and committing keeps only the data written in that second round.
 * Several tests share one helper that builds a wall with a child window on the first storey and a
 * slab on the second storey. Each model comes from TestDatabase.NewModel, so the tests do not see
 * each other's objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using arDotNet.Provider.Cad;
using Xunit;

namespace arDotNet.Tests
{
    public class ObjectTests
    {
        /// <summary>
        /// W1 (wall) with its window W1.F1 on EG, D1 (slab) on OG, each with values and attributes.
        /// </summary>
        private static TestModel NewModelWithObjects(out int wallId, out int windowId, out int slabId)
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            TestModel model = TestDatabase.NewModel("OBJ");
            // The second argument is read back later as the CAD time (ReadCadTimes gives 100 for
            // W1), the fourth is the object kind, and the last is the parent id, which is 0 for a
            // top-level object.
            wallId = calc.AddObject("W1", 100, 0, 10, 0, "", "W1", model.StoreyId, 0);
            // Passing wallId as the parent makes W1.F1 a child of W1, which GetChildrenOfObject,
            // GetCadIdOfMainObject and DeleteObject later depend on.
            windowId = calc.AddObject("W1.F1", 200, 0, 11, 0, "", "F1", model.StoreyId, wallId);
            slabId = calc.AddObject("D1", 300, 0, 12, 0, "", "D1", model.Storey2Id, 0);
            // The returned value id is handed to AddObjectValueFormula below, so the formula is
            // attached to this value.
            int valueId = calc.AddObjectValue(wallId, 100, 1, 12.5);
            // The three-byte geometry array is checked later as GEOMETRY_SIZE = 3.
            calc.AddObjectValueFormula(wallId, valueId, 1, 1, 0, "W1", "5*2.5", 12.5, new byte[] { 1, 2, 3 });
            calc.AddObjectAttribute(wallId, 2, "Beton", 0);
            calc.AddObjectAttribute(slabId, 8, "", 1);
            calc.SetAttrTreeNode(wallId, 0, "material", 0, "Schicht 1", "Beton");
            // Values, formulas, attributes and tree nodes are checked only after this commit,
            // which writes the buffered calls to the database.
            calc.CommitObjectData();
            return model;
        }

        [Fact]
        public void ObjectDataIsWrittenAndReadBack()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int wallId, windowId, slabId;
            NewModelWithObjects(out wallId, out windowId, out slabId);

            double value = 0;
            int valueId = 0;
            Assert.True(calc.GetObjectValue(wallId, 100, 1, ref value, ref valueId));
            Assert.Equal(12.5, value);
            Assert.Equal(1, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_OBJECT_FORMULA WHERE OBJECT_ID = ? AND FORMULA = '5*2.5' AND GEOMETRY_SIZE = 3", wallId));
            Assert.Equal(1, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_OBJECT_ATTRIBUTE WHERE OBJECT_ID = ? AND VALUE = 'Beton'", wallId));
            Assert.Equal(1, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_OBJECT_ATTR_TREE WHERE OBJECT_ID = ? AND NAME = 'Schicht 1'", wallId));

            int relationId = calc.AddObjectObjectRelation(wallId, slabId, 5);
            // Adding a relation for the same pair of objects a second time returns the first
            // relation's id, and that row then carries the newer relation kind 6 instead of 5.
            Assert.Equal(relationId, calc.AddObjectObjectRelation(wallId, slabId, 6));
            Assert.Equal(1, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_OBJECT_RELATION WHERE ID = ? AND RELATION_ID = 6", relationId));
        }

        [Fact]
        public void ARecalculationKeepsOnlyTheDataWrittenAgain()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int wallId, windowId, slabId;
            TestModel model = NewModelWithObjects(out wallId, out windowId, out slabId);

            // AddObject with an existing key on the same storey returns the existing id and starts
            // a new round of data for it, here with CAD time 101.
            Assert.Equal(wallId, calc.AddObject("W1", 101, 0, 10, 0, "", "W1", model.StoreyId, 0));
            calc.AddObjectValue(wallId, 101, 1, 3.75);
            calc.CommitObjectData();

            double value = 0;
            int valueId = 0;
            // After the second commit, value 100 from the first round is gone, value 101 is
            // present, and none of the attributes remain, because only value 101 was written in
            // that round.
            Assert.False(calc.GetObjectValue(wallId, 100, 1, ref value, ref valueId));
            Assert.True(calc.GetObjectValue(wallId, 101, 1, ref value, ref valueId));
            Assert.Equal(0, TestDatabase.Count("SELECT COUNT(*) AS N FROM RMI_CAD_OBJECT_ATTRIBUTE WHERE OBJECT_ID = ?", wallId));
        }

        [Fact]
        public void NonFiniteValuesAreStoredAsZeroAndLogged()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            TestModel model = TestDatabase.NewModel("NAN");
            int objectId = calc.AddObject("N1", 1, 0, 10, 0, "", "N1", model.StoreyId, 0);

            // Console.Error is redirected so the test can count the log messages written for
            // non-finite values. The finally block restores it even when a call throws.
            StringWriter log = new StringWriter();
            TextWriter error = Console.Error;
            Console.SetError(log);
            try
            {
                int valueId = calc.AddObjectValue(objectId, 100, 1, double.NaN);
                calc.AddObjectValue(objectId, 101, 1, double.PositiveInfinity);
                calc.AddObjectValueFormula(objectId, valueId, 1, 1, 0, "N1", "0/0", double.NegativeInfinity, null);
                calc.CommitObjectData();
            }
            finally
            {
                Console.SetError(error);
            }

            // Splitting on the marker text gives one more piece than there are occurrences. For
            // example, 3 occurrences give 4 pieces, and 4 - 1 = 3: one each for NaN, +Infinity and
            // -Infinity.
            Assert.Equal(3, log.ToString().Split(new[] { "RC CaptionCollision" }, StringSplitOptions.None).Length - 1);
            // The two subqueries add up the zero rows: two object values plus one formula give 3,
            // showing each non-finite number was stored as 0.
            Assert.Equal(3, TestDatabase.Count("SELECT (SELECT COUNT(*) FROM RMI_CAD_OBJECT_VALUE WHERE OBJECT_ID = ? AND VALUE = 0) + (SELECT COUNT(*) FROM RMI_CAD_OBJECT_FORMULA WHERE OBJECT_ID = ? AND VALUE = 0) AS N", objectId, objectId));
        }

        [Fact]
        public void BufferedCallsNeedAddObjectFirst()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            // Id 999999999 was never passed to AddObject, and each buffered call is expected to
            // return -1 for it.
            Assert.Equal(-1, calc.AddObjectValue(999999999, 100, 1, 1));
            Assert.Equal(-1, calc.AddObjectAttribute(999999999, 2, "Beton", 0));
            Assert.Equal(-1, calc.SetAttrTreeNode(999999999, 0, "material", 0, "x", "y"));
        }

        [Fact]
        public void AddObjectRefusesAKeyThatIsNotUnique()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            TestModel model = TestDatabase.NewModel("DUP");
            calc.AddObject("K1", 1, 0, 10, 0, "", "K1", model.StoreyId, 0);
            // The duplicate row is inserted directly, without going through AddObject, so that two
            // rows share storey and CAD_ID K1. The id 99000 + StoreyId % 1000 stays under 100000,
            // so StoreyId 12345, for example, gives 99345.
            DB.Get().DatabaseConnection.OpenQuery("INSERT INTO RMI_CAD_OBJECT (OBJECT_ID, STOREY_ID, CAD_ID) VALUES (?, ?, 'K1')", 99000 + model.StoreyId % 1000, model.StoreyId);

            // With two rows matching K1 on this storey, AddObject is expected to throw
            // ApplicationException rather than pick one.
            Assert.Throws<ApplicationException>(() => calc.AddObject("K1", 2, 0, 10, 0, "", "K1", model.StoreyId, 0));
        }

        [Fact]
        public void ObjectsAreFoundByKeyStoreyAndHierarchy()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int wallId, windowId, slabId;
            TestModel model = NewModelWithObjects(out wallId, out windowId, out slabId);
            int p = model.ProjectId, v = model.VariantId;

            int objectId, objectKindId;
            calc.GetObjectId(p, v, "W1.F1", out objectId, out objectKindId);
            // The lookup by key returns both the object id and the kind given to AddObject, which
            // is 11 for the window.
            Assert.Equal(new[] { windowId, 11 }, new[] { objectId, objectKindId });

            List<string> keys = new List<string>();
            calc.GetChildrenOfObject(wallId, 11, ref keys);
            Assert.Equal(new List<string> { "W1.F1" }, keys);
            List<int> ids = new List<int>();
            calc.GetChildrenOfObjects(new List<int> { wallId, slabId }, ref ids);
            Assert.Equal(new List<int> { windowId }, ids);

            List<string> filtered = new List<string>();
            List<int> storeys = new List<int>();
            calc.FilterExistingObjects(p, v, new List<string> { "W1", "D1", "X9" }, ref filtered, ref storeys);
            // The SortedSet removes duplicate storey ids and orders them, so the check holds
            // whatever order and repetition the call returns. The unknown key X9 contributes no
            // storey.
            Assert.Equal(new List<int> { model.StoreyId, model.Storey2Id }, new List<int>(new SortedSet<int>(storeys)));
            calc.FilterObjectsByStoreyIdList(new List<string> { "W1", "W1.F1", "D1" }, new List<int> { model.StoreyId }, ref filtered);
            filtered.Sort();
            // Only the objects on the first storey stay, and sorting makes the comparison
            // independent of the order the call returns.
            Assert.Equal(new List<string> { "W1", "W1.F1" }, filtered);

            Assert.True(calc.IsObjectInDatabase(p, v, "W1", false));
            // With the last argument true, the incomplete key "W1." is expected to find W1.F1;
            // with false it finds nothing.
            Assert.True(calc.IsObjectInDatabase(p, v, "W1.", true));
            Assert.False(calc.IsObjectInDatabase(p, v, "W1.", false));

            keys = new List<string> { "W1", "X9" };
            calc.RemoveExistingObjectsFromList(p, v, ref keys);
            Assert.Equal(new List<string> { "X9" }, keys);

            string main = "";
            Assert.True(calc.GetCadIdOfMainObject(p, v, "W1.F1", ref main));
            Assert.Equal("W1", main);
            List<string> mains = new List<string>();
            calc.GetCadIdListOfMainObjects(p, v, new List<string> { "W1.F1", "D1" }, ref mains);
            mains.Sort();
            Assert.Equal(new List<string> { "D1", "W1" }, mains);

            // The list is emptied before each call, so the assertion sees only that call's keys.
            keys.Clear();
            calc.GetObjects(p, v, "B1", "OG", 12, ref keys);
            Assert.Equal(new List<string> { "D1" }, keys);
            keys.Clear();
            calc.GetFreeObjects(p, v, false, ref keys);
            Assert.Equal(new List<string> { "D1" }, keys);

            Hashtable times = new Hashtable();
            calc.ReadCadTimes(model.StoreyId, ref times);
            Assert.Equal(100L, times["W1"]);
            // Both W1 and its child W1.F1 are on the first storey, so two CAD times are read,
            // while the slab on the second storey is not.
            Assert.Equal(2, times.Count);

            string attribute = "";
            Assert.True(calc.GetObjectAttribute(p, v, "W1", 2, true, ref attribute));
            Assert.Equal("Beton", attribute);
        }
    }
}
