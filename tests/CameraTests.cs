/*
 * Saves two camera blobs under one name and a third under another. It then checks that a save
 * replaces the earlier one, that a load returns the bytes and their length, and that deleting one
 * name leaves the other loadable.
 */
using System.Linq;
using arDotNet.Provider.Cad;
using Xunit;

namespace arDotNet.Tests
{
    public class CameraTests
    {
        [Fact]
        public void ACameraIsSavedReplacedLoadedAndDeleted()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            int projectId = calc.CheckProjectInDb(TestDatabase.UniqueName("P-CAM"), "Cameras", "");
            int variantId = calc.GetVariantOfProject(projectId, "A", 1);
            byte[] first = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
            // The second blob is longer than the first and differs in its bytes, so a replace that
            // kept the old data or length would fail.
            byte[] second = Enumerable.Range(0, 20000).Select(i => (byte)(i * 7)).ToArray();
            byte[] data;
            int size;

            calc.SaveCamera(projectId, variantId, "Cam1", first);
            calc.SaveCamera(projectId, variantId, "Cam1", second);
            calc.SaveCamera(projectId, variantId, "Cam2", first);

            Assert.True(calc.LoadCamera(projectId, variantId, "Cam1", out data, out size));
            Assert.Equal(second, data);
            Assert.Equal(second.Length, size);

            calc.DeleteCamera(projectId, variantId, "Cam1");
            Assert.False(calc.LoadCamera(projectId, variantId, "Cam1", out data, out size));
            Assert.Null(data);
            Assert.Equal(0, size);
            Assert.True(calc.LoadCamera(projectId, variantId, "Cam2", out data, out size));
            Assert.Equal(first, data);
        }
    }
}
