/*
 * Checks how 3D geometry is read back from the calculation database. WriteModel builds a new
 * project with one storey holding three objects. Each test then reads the geometry through one of
 * the two GetGeometryFromDb overloads, or through the per-value SetObjectGeometry and
 * GetObjectGeometry pair. The ref lists that are passed in are parallel: one index describes one
 * returned row across geometries, value kind ids, docu texts and the geometry-only flags. Every
 * geometry blob has a different length, so a test can find its row by length without relying on
 * row order.
 */
using System;
using System.Collections.Generic;
using arDotNet.Provider.Cad;
using Xunit;

namespace arDotNet.Tests
{
    /// <summary>
    /// 3D geometry: the geometry of formula rows, read per object (and its children), and the
    /// geometry stored per object value.
    /// </summary>
    public class GeometryTests
    {
        /// <summary>
        /// The four blobs have lengths 3, 2, 1 and 4, which is what the FindIndex calls on length
        /// depend on.
        /// </summary>
        private static readonly byte[] WallArea = { 1, 1, 1 };
        private static readonly byte[] WallCraft2 = { 2, 2 };
        private static readonly byte[] WindowArea = { 3 };
        private static readonly byte[] SlabArea = { 4, 4, 4, 4 };

        /// <summary>
        /// A storey with wall W1 (area in craft 1 with formula and geometry, volume without
        /// geometry, area in craft 2 as geometry only), its window W1.F1 and the slab D1.
        /// </summary>
        private static void WriteModel(out int projectId, out int variantId)
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            // The project is named by TestDatabase.UniqueName, and each call gets a new variant,
            // building and storey beneath it.
            projectId = calc.CheckProjectInDb(TestDatabase.UniqueName("GEO"), "Einfamilienhaus", "");
            variantId = calc.GetVariantOfProject(projectId, "Variante A", 1);
            int buildingId = calc.CheckBuildingInDb(projectId, variantId, "Haus", "", 0);
            int storeyId = calc.CheckStoreyInDb(buildingId, "EG");

            // The fourth argument is the object kind; the kinds 10 for W1 and 11 for W1.F1 are
            // read back by the geometry tests.
            int wall = calc.AddObject("W1", 1, 0, 10, 0, null, "Wand 1", storeyId, 0);
            int window = calc.AddObject("W1.F1", 1, 0, 11, 0, null, "Fenster 1", storeyId, wall);
            // D1 has no parent, so it is never returned as a child of W1.
            int slab = calc.AddObject("D1", 1, 0, 12, 0, null, "Decke 1", storeyId, 0);
            int area = calc.AddObjectValue(wall, 100, 1, 12.5);
            calc.AddObjectValueFormula(wall, area, 1, 1, 0, "Wand 1", "5*2.5", 12.5, WallArea);
            int volume = calc.AddObjectValue(wall, 101, 1, 3.75);
            // The volume row has a formula but null geometry, so it adds no row to any geometry
            // result below.
            calc.AddObjectValueFormula(wall, volume, 1, 1, 0, "Wand 1", "12.5*0.3", 3.75, null);
            // The third argument selects the craft. This value is in craft 2, while the other wall
            // values are in craft 1.
            int area2 = calc.AddObjectValue(wall, 100, 2, 12.5);
            // AddObjectValueFormulaGeometry stores only geometry with no formula text; this row
            // comes back with its geometryOnly flag set.
            calc.AddObjectValueFormulaGeometry(wall, area2, 2, 1, 0, WallCraft2);
            int windowArea = calc.AddObjectValue(window, 100, 1, 1.5);
            calc.AddObjectValueFormula(window, windowArea, 1, 1, 0, "Fenster 1", "1.2*1.25", 1.5, WindowArea);
            int slabArea = calc.AddObjectValue(slab, 100, 2, 40);
            // The slab's only value is in craft 2, so a craft-1 query leaves it out.
            calc.AddObjectValueFormula(slab, slabArea, 2, 1, 0, "Decke 1", "8*5", 40, SlabArea);
            calc.CommitObjectData();
        }

        [Fact]
        public void GeometryOfAnObjectAndItsChildren()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int projectId, variantId;
            WriteModel(out projectId, out variantId);
            UInt16 objectKindId = 0;
            List<byte[]> geometries = new List<byte[]>();
            List<int> valueKindIds = new List<int>();
            List<string> docuTexts = new List<string>();
            List<bool> geometryOnly = new List<bool>();

            // With both flags set and craft 0, the result for W1 has 3 rows: WallArea and
            // WallCraft2 from the wall, plus WindowArea from its child. The volume row has no
            // geometry and D1 is not a child of W1.
            int count = calc.GetGeometryFromDb(projectId, variantId, "W1", true, true, 0, ref objectKindId,
                ref geometries, ref valueKindIds, ref docuTexts, ref geometryOnly);

            Assert.Equal(3, count);
            // objectKindId receives the kind of the requested object, which is 10 for the wall.
            Assert.Equal(10, objectKindId);
            int wallCraft2 = geometries.FindIndex(g => g.Length == 2);
            Assert.Equal(WallCraft2, geometries[wallCraft2]);
            Assert.Equal(100, valueKindIds[wallCraft2]);
            Assert.True(geometryOnly[wallCraft2]);
            int window = geometries.FindIndex(g => g.Length == 1);
            Assert.Equal("Fenster 1", docuTexts[window]);
            Assert.False(geometryOnly[window]);
            Assert.Contains(WallArea, geometries);
        }

        [Fact]
        public void OneCraftWithoutChildren()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int projectId, variantId;
            WriteModel(out projectId, out variantId);
            UInt16 objectKindId = 0;
            List<byte[]> geometries = new List<byte[]>();
            List<int> valueKindIds = new List<int>();
            List<string> docuTexts = new List<string>();
            List<bool> geometryOnly = new List<bool>();

            // With both flags off and craft 1, only WallArea is left: WallCraft2 belongs to craft
            // 2 and the window is a child.
            Assert.Equal(1, calc.GetGeometryFromDb(projectId, variantId, "W1", false, false, 1, ref objectKindId,
                ref geometries, ref valueKindIds, ref docuTexts, ref geometryOnly));
            Assert.Equal(WallArea, geometries[0]);
            Assert.Equal("Wand 1", docuTexts[0]);
        }

        [Fact]
        public void GeometryOfAListOfObjectsWithChildrenOfSome()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int projectId, variantId;
            WriteModel(out projectId, out variantId);
            List<string> cadIds = new List<string>();
            List<int> objectKindIds = new List<int>();
            List<byte[]> geometries = new List<byte[]>();
            List<int> valueKindIds = new List<int>();
            List<string> docuTexts = new List<string>();
            List<bool> geometryOnly = new List<bool>();

            // The list overload takes the objects to read and, separately, the objects whose
            // children are read too. With craft 1, W1 gives WallArea, its child W1.F1 gives
            // WindowArea, and D1 gives nothing because its area is in craft 2. cadIds and
            // objectKindIds name the object of each row.
            int count = calc.GetGeometryFromDb(projectId, variantId, new List<string> { "W1", "D1" }, new List<string> { "W1" }, false, 1,
                ref cadIds, ref objectKindIds, ref geometries, ref valueKindIds, ref docuTexts, ref geometryOnly);

            Assert.Equal(2, count);
            Assert.Equal(new List<string> { "W1", "W1.F1" }, cadIds);
            Assert.Equal(new List<int> { 10, 11 }, objectKindIds);
            Assert.Equal(new List<byte[]> { WallArea, WindowArea }, geometries);
            Assert.Equal(new List<int> { 100, 100 }, valueKindIds);

            // Only cadIds and geometries are cleared; the other lists keep growing, and nothing
            // below reads them.
            cadIds.Clear();
            geometries.Clear();
            // No object is listed for children and craft 0 covers both crafts. The rows are
            // therefore D1's area plus the wall's two geometries. They are sorted because the
            // order of the rows is not asserted.
            calc.GetGeometryFromDb(projectId, variantId, new List<string> { "W1", "D1" }, new List<string>(), true, 0,
                ref cadIds, ref objectKindIds, ref geometries, ref valueKindIds, ref docuTexts, ref geometryOnly);
            cadIds.Sort();
            Assert.Equal(new List<string> { "D1", "W1", "W1" }, cadIds);
        }

        [Fact]
        public void ObjectGeometryIsReplacedAndRemoved()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int projectId, variantId;
            WriteModel(out projectId, out variantId);
            double value = 0;
            int objectId, objectValueId = 0;
            calc.GetObjectId(projectId, variantId, "D1", out objectId);
            // GetObjectValue finds D1's value of kind 100 in craft 2 and returns its id, which the
            // geometry calls below address.
            Assert.True(calc.GetObjectValue(objectId, 100, 2, ref value, ref objectValueId));
            byte[] geometry;
            int size;

            // The second SetObjectGeometry replaces the first, so the read gives back { 6, 5 }
            // with size 2, the length of the stored array.
            calc.SetObjectGeometry(objectValueId, new byte[] { 9, 8, 7 });
            calc.SetObjectGeometry(objectValueId, new byte[] { 6, 5 });
            Assert.True(calc.GetObjectGeometry(objectValueId, out geometry, out size));
            Assert.Equal(new byte[] { 6, 5 }, geometry);
            Assert.Equal(2, size);

            // Setting null removes the geometry, and GetObjectGeometry then returns false.
            calc.SetObjectGeometry(objectValueId, null);
            Assert.False(calc.GetObjectGeometry(objectValueId, out geometry, out size));
        }
    }
}
