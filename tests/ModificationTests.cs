/*
 * Covers the CAD modifications stored per project and variant: saving, listing, loading, deleting,
 * finding dependent modifications, and handing out ids. A saved modification carries a CAD key, a
 * type and a byte payload. Its id is passed by ref: 0 asks for a new id, and an existing id
 * replaces that record. Listing and deleting can filter by type, where 0 means all types, and by
 * key. The last three tests call ResetIdCache or ResetDatabase first, so the id sequence they
 * assert starts from a known state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using arDotNet.Provider.Cad;
using Xunit;

namespace arDotNet.Tests
{
    /// <summary>
    /// Stored CAD modifications.
    /// </summary>
    public class ModificationTests
    {
        private static void NewVariant(out int projectId, out int variantId)
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            projectId = calc.CheckProjectInDb(TestDatabase.UniqueName("MOD"), "Umbau", "");
            variantId = calc.GetVariantOfProject(projectId, "Variante A", 1);
        }

        [Fact]
        public void SavedModificationIsListedLoadedAndDeleted()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int projectId, variantId;
            NewVariant(out projectId, out variantId);
            // Random(5) fills the 9000-byte payload the same way on every run, and
            // LoadModification must return it byte for byte with size 9000.
            byte[] data = new byte[9000];
            new Random(5).NextBytes(data);

            int id = 0;
            calc.SaveModification(projectId, variantId, ref id, "W1", 1, data);
            Assert.True(id > 0);
            List<int> ids = new List<int>(), types = new List<int>();
            // Type 0 lists modifications of every type; the ids and types lists are filled in
            // parallel.
            Assert.Equal(1, calc.GetListOfModifications(projectId, variantId, 0, ref ids, ref types));
            Assert.Equal(new List<int> { id }, ids);
            Assert.Equal(new List<int> { 1 }, types);

            string cadDbKey;
            int type, size;
            byte[] loaded;
            Assert.True(calc.LoadModification(projectId, variantId, id, out cadDbKey, out type, out loaded, out size));
            Assert.Equal("W1", cadDbKey);
            Assert.Equal(1, type);
            Assert.Equal(data, loaded);
            Assert.Equal(9000, size);

            string deletedKey = null;
            // DeleteModification reports the CAD key of the record it deleted.
            calc.DeleteModification(projectId, variantId, id, ref deletedKey);
            Assert.Equal("W1", deletedKey);
            Assert.Equal(0, calc.CountModifications(projectId, variantId));
            Assert.False(calc.LoadModification(projectId, variantId, id, out cadDbKey, out type, out loaded, out size));
        }

        [Fact]
        public void SavingAnExistingIdReplacesItAndDataIsRequiredForATypedModification()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int projectId, variantId;
            NewVariant(out projectId, out variantId);
            int id = 0;
            calc.SaveModification(projectId, variantId, ref id, "W1", 1, new byte[] { 1 });
            int savedId = id;

            // Saving again with the now non-zero id replaces the record with type 2 and { 2, 3 }.
            // A typed save with null data throws InvalidDataException and changes nothing, while
            // type 0 accepts null. That leaves 2 records.
            calc.SaveModification(projectId, variantId, ref id, "W1", 2, new byte[] { 2, 3 });
            Assert.Throws<InvalidDataException>(() => calc.SaveModification(projectId, variantId, ref id, "W1", 3, null));
            int untyped = 0;
            calc.SaveModification(projectId, variantId, ref untyped, "W2", 0, null);

            Assert.Equal(savedId, id);
            Assert.Equal(2, calc.CountModifications(projectId, variantId));
            string cadDbKey;
            int type, size;
            byte[] loaded;
            calc.LoadModification(projectId, variantId, id, out cadDbKey, out type, out loaded, out size);
            Assert.Equal(2, type);
            Assert.Equal(new byte[] { 2, 3 }, loaded);
        }

        [Fact]
        public void ListsFilterByKeyAndTypeAndDeletingAnObjectsModificationsKeepsOthers()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int projectId, variantId;
            NewVariant(out projectId, out variantId);
            int a = 0, b = 0, c = 0, d = 0;
            calc.SaveModification(projectId, variantId, ref a, "W1", 1, new byte[] { 1 });
            calc.SaveModification(projectId, variantId, ref b, "W1", 2, new byte[] { 2 });
            calc.SaveModification(projectId, variantId, ref c, "W2", 2, new byte[] { 3 });
            calc.SaveModification(projectId, variantId, ref d, "W1", 2, new byte[] { 4 });

            List<int> ids = new List<int>(), types = new List<int>();
            // Type 2 gives b, c and d in save order. With key W1 it gives b and d, and W1 with
            // type 0 gives a, b and d.
            Assert.Equal(3, calc.GetListOfModifications(projectId, variantId, 2, ref ids, ref types));
            Assert.Equal(new List<int> { b, c, d }, ids);
            ids.Clear(); types.Clear();
            Assert.Equal(2, calc.GetListOfModifications(projectId, variantId, "W1", 2, ref ids, ref types));
            Assert.Equal(new List<int> { b, d }, ids);
            ids.Clear(); types.Clear();
            Assert.Equal(3, calc.GetListOfModifications(projectId, variantId, "W1", 0, ref ids, ref types));

            // Deleting W1's type-2 modifications removes b and d, leaving a and c. Deleting with
            // type 0 then removes a, so only W2's c remains.
            calc.DeleteModificationsOfObject(projectId, variantId, "W1", 2);
            ids.Clear(); types.Clear();
            calc.GetListOfModifications(projectId, variantId, 0, ref ids, ref types);
            Assert.Equal(new List<int> { a, c }, ids);
            calc.DeleteModificationsOfObject(projectId, variantId, "W1", 0);
            Assert.Equal(1, calc.CountModifications(projectId, variantId));
        }

        [Fact]
        public void DependentModificationsAreLaterOnesOfTheSameKeyInTheSameVariant()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int projectId, variantId;
            NewVariant(out projectId, out variantId);
            int otherVariantId = calc.GetVariantOfProject(projectId, "Variante B", 1);
            int first = 0, second = 0, third = 0, fourth = 0, other = 0, otherKey = 0;
            calc.SaveModification(projectId, variantId, ref first, "W1", 1, new byte[] { 1 });
            calc.SaveModification(projectId, variantId, ref second, "W1", 1, new byte[] { 2 });
            calc.SaveModification(projectId, variantId, ref otherKey, "W2", 1, new byte[] { 3 });
            calc.SaveModification(projectId, otherVariantId, ref other, "W1", 1, new byte[] { 4 });
            calc.SaveModification(projectId, variantId, ref third, "W1", 2, new byte[] { 5 });
            calc.SaveModification(projectId, variantId, ref fourth, "W1", 1, new byte[] { 6 });

            List<int> ignore = new List<int> { fourth };
            List<int> ids = new List<int>(), types = new List<int>();
            string cadDbKey = null;
            // The dependents of first are the later modifications of W1 in the same variant:
            // second, third and fourth. Fourth is in the ignore list, otherKey has another key,
            // and other is in another variant. This gives second and third, and cadDbKey receives
            // W1.
            int count = calc.GetListOfDependentModifications(projectId, variantId, first, 0, ref ignore, ref cadDbKey, ref ids, ref types);

            Assert.Equal("W1", cadDbKey);
            Assert.Equal(2, count);
            ids.Sort();
            Assert.Equal(new List<int> { second, third }, ids);
            ids.Clear(); types.Clear();
            ignore.Clear();
            // With the ignore list now empty and type 1, the dependents are second and fourth,
            // both of type 1.
            Assert.Equal(2, calc.GetListOfDependentModifications(projectId, variantId, first, 1, ref ignore, ref cadDbKey, ref ids, ref types));
            Assert.Equal(new List<int> { 1, 1 }, types);
        }

        [Fact]
        public void AGivenIdIsKeptAndRaisesTheLastIdOfItsRange()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int projectId, variantId;
            NewVariant(out projectId, out variantId);

            // A call with 0 hands out a new id. A positive id is returned unchanged and raises the
            // last id of its range, so the next request for a new id, here -5, gives given + 1.
            int given = calc.GetNewModificationId(projectId, variantId, 0) + 1000;
            Assert.Equal(given, calc.GetNewModificationId(projectId, variantId, given));
            // A negative id asks for a new key, which follows the given one.
            Assert.Equal(given + 1, calc.GetNewModificationId(projectId, variantId, -5));
        }

        [Fact]
        public void AGivenIdInTheCachedKeyBlockIsNotHandedOutAgain()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int projectId, variantId;
            NewVariant(out projectId, out variantId);
            // Resetting the id cache makes the next ids come from a fresh block. The first call
            // consumes n, so given is n + 3, and the next three new ids would be n + 1, n + 2 and
            // n + 3. If n + 3 were handed out again, the third save would replace the W1 record
            // and the count would be 3, not 4.
            DB.Get().DataProviderCadModificationBase.ResetIdCache();

            int given = calc.GetNewModificationId(projectId, variantId, 0) + 3;
            calc.GetNewModificationId(projectId, variantId, given);
            calc.SaveModification(projectId, variantId, ref given, "W1", 1, new byte[] { 1 });
            for (int i = 0; i < 3; i++)
            {
                int id = 0;
                calc.SaveModification(projectId, variantId, ref id, "W2", 1, new byte[] { 2 });
            }

            Assert.Equal(4, calc.CountModifications(projectId, variantId));
        }

        [Fact]
        public void ModificationKeysStartAgainAfterAResetDatabase()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int projectId, variantId;
            NewVariant(out projectId, out variantId);
            DB.Get().DataProviderCadModificationBase.ResetIdCache();
            int id = 0;
            calc.SaveModification(projectId, variantId, ref id, "W1", 1, new byte[] { 1 });

            // After ResetDatabase the first new modification id is expected to be
            // UserRegion.StartId + 1.
            calc.ResetDatabase();
            NewVariant(out projectId, out variantId);
            id = 0;
            calc.SaveModification(projectId, variantId, ref id, "W1", 1, new byte[] { 1 });

            Assert.Equal(LanguageModes.UserRegion.StartId + 1, id);
        }
    }
}
