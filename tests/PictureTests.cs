/*
 * Tests stored preview pictures through AcDatabasePreview, using objects registered by
 * AcDatabaseCalc. A picture is saved from a file and loaded back into a file, either for an object
 * or for an object kind together with a preview-type text. Objects whose preview type has no
 * picture yet are offered for picture generation; children, objects of other kinds and objects
 * with an empty preview type are not. Preview types get unique names so that no picture already
 * stored under the same type affects the tests.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using arDotNet.Provider.Cad;
using Xunit;

namespace arDotNet.Tests
{
    public class PictureTests
    {
        /// <summary>
        /// These values are the object kinds passed to AddObject and to the preview calls.
        /// </summary>
        private const int Wall = 10, Window = 11;

        [Fact]
        public void PicturesAreGeneratedForObjectsWhosePreviewTypeHasNone()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            AcDatabasePreview preview = new AcDatabasePreview();
            int storeyId = NewStorey(calc);
            string previewType = TestDatabase.UniqueName("Fenster 120/150");
            int windowId = calc.AddObject("F1", 1, 0, Window, 0, previewType, "Fenster 1", storeyId, 0);
            string picture = PictureFile(5000), loaded = Path.GetTempFileName();
            List<string> keys = new List<string>();
            List<int> ids = new List<int>();

            // The call returns the number of objects it found and fills the key and id lists in
            // step.
            Assert.Equal(1, preview.GetObjectsForPictureGeneration(storeyId, ref keys, ref ids));
            Assert.Equal(new List<string> { "F1" }, keys);
            Assert.Equal(new List<int> { windowId }, ids);
            Assert.False(preview.ObjectHasPicture(windowId, Window));

            int pictureId = preview.SavePicture(windowId, Window, picture);

            Assert.True(pictureId > 0);
            Assert.True(preview.ObjectHasPicture(windowId, Window));
            // LoadPicture writes the stored picture into the given file and returns its size in
            // bytes, here 5000, and the byte comparison below shows the content is unchanged.
            Assert.Equal(5000, preview.LoadPicture(windowId, Window, loaded));
            Assert.Equal(File.ReadAllBytes(picture), File.ReadAllBytes(loaded));
            // Once the window's preview type has a picture, the window is no longer offered for
            // generation.
            Assert.Equal(0, preview.GetObjectsForPictureGeneration(storeyId, ref keys, ref ids));
        }

        [Fact]
        public void APictureOfAPreviewTypeIsReplacedUnderItsId()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            AcDatabasePreview preview = new AcDatabasePreview();
            int storeyId = NewStorey(calc);
            string previewType = TestDatabase.UniqueName("Wand 30");
            string loaded = Path.GetTempFileName();
            string type;

            int pictureId = preview.SavePicture(Wall, previewType, PictureFile(200));
            // The surrounding spaces are expected to be trimmed, because GetPreviewType returns
            // the type without them and the picture saved beforehand under the type is found for
            // the object.
            int wallId = calc.AddObject("W1", 1, 0, Wall, 0, " " + previewType + " ", "Wand 1", storeyId, 0);

            Assert.True(pictureId > 0);
            Assert.True(preview.GetPreviewType(wallId, Wall, out type) > 0);
            Assert.Equal(previewType, type);
            Assert.True(preview.ObjectHasPicture(wallId, Wall));
            // Saving for the object replaces the picture of its preview type under the same id,
            // and saving again for the type replaces it once more. Each replacement is shown by
            // the loaded size changing from 100 to 300.
            Assert.Equal(pictureId, preview.SavePicture(wallId, Wall, PictureFile(100)));
            Assert.Equal(100, preview.LoadPicture(wallId, Wall, loaded));
            Assert.Equal(pictureId, preview.SavePicture(Wall, previewType, PictureFile(300)));
            Assert.Equal(300, preview.LoadPicture(wallId, Wall, loaded));
        }

        [Fact]
        public void PictureGenerationSkipsChildrenAndOtherKinds()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            AcDatabasePreview preview = new AcDatabasePreview();
            int storeyId = NewStorey(calc);
            int wallId = calc.AddObject("W1", 1, 0, Wall, 0, TestDatabase.UniqueName("Wand"), "Wand 1", storeyId, 0);
            int windowId = calc.AddObject("W1.F1", 1, 0, Window, 0, TestDatabase.UniqueName("Fenster"), "Fenster 1", storeyId, wallId);
            calc.AddObject("F2", 1, 0, Window, 0, "", "Fenster 2", storeyId, 0);
            List<string> keys = new List<string>();
            List<int> ids = new List<int>();

            // The window kind finds nothing: W1.F1 is a child of W1, and F2 has an empty preview
            // type. Only the top-level wall is found for the wall kind.
            Assert.Equal(0, preview.GetObjectsForPictureGeneration(storeyId, Window, ref keys, ref ids));
            Assert.Equal(1, preview.GetObjectsForPictureGeneration(storeyId, Wall, ref keys, ref ids));
            Assert.Equal(new List<int> { wallId }, ids);
            // A missing source file makes SavePicture return 0, and LoadPicture then returns 0
            // because the window has no picture.
            Assert.Equal(0, preview.SavePicture(windowId, Window, "missing.png"));
            Assert.Equal(0, preview.LoadPicture(windowId, Window, Path.GetTempFileName()));
        }

        private static int NewStorey(AcDatabaseCalc calc)
        {
            int projectId = calc.CheckProjectInDb(TestDatabase.UniqueName("P-PIC"), "Pictures", "");
            int variantId = calc.GetVariantOfProject(projectId, "A", 1);
            // A fresh project, variant A, building Haus and storey EG give each test a storey of
            // its own.
            return calc.CheckStoreyInDb(calc.CheckBuildingInDb(projectId, variantId, "Haus", "", 0), "EG");
        }

        private static string PictureFile(int size)
        {
            string path = Path.GetTempFileName();
            // The byte cast keeps the low 8 bits. With size 100, for example, i = 0 gives 100 and
            // i = 20 gives 360, stored as 104, so files of different sizes also differ in content.
            File.WriteAllBytes(path, Enumerable.Range(0, size).Select(i => (byte)(i * 13 + size)).ToArray());
            return path;
        }
    }
}
