using System;
using System.Drawing;
using System.IO;

namespace evveVio.Base
{
    public static class ResourceHelper
    {
        /// <summary>
        /// Reads an image embedded in the assembly of the given type; null when it is not there.
        /// </summary>
        public static Image GetManifestResourceImage(Type type, string resourceName)
        {
            Stream stream = type.Assembly.GetManifestResourceStream(resourceName);
            if (stream == null)
                return null;
            return Image.FromStream(stream);
        }
    }
}
