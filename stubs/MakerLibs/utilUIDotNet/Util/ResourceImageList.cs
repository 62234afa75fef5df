// Stand-in for the maker's utilUIDotNet library (utilUIDotNet.Util.ResourceImageList): a cache of named
// images, one per name and size. No images of the maker are here, so each is a blank placeholder bitmap.
using System.Collections.Generic;
using System.Drawing;

namespace utilUIDotNet.Util
{
    public class ResourceImageList
    {
        private readonly List<Image> images = new List<Image>();
        private readonly Dictionary<string, int> indexByKey = new Dictionary<string, int>();

        /// <summary>
        /// Gives the index of the image named <paramref name="resourceBaseName"/> at the size; adds it on
        /// first use. The placeholder is blank, so the transparency colour has nothing to clear.
        /// </summary>
        public int AddResource(string resourceBaseName, int size, Color transparency)
        {
            string key = resourceBaseName + size;
            int index;
            if (!indexByKey.TryGetValue(key, out index))
            {
                index = images.Count;
                images.Add(new Bitmap(size, size));
                indexByKey.Add(key, index);
            }
            return index;
        }

        public Image this[int index]
        {
            get { return images[index]; }
        }
    }
}
