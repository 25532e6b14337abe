// Stand-in for the host's image viewer library: CorvusBitmap.FromFile loads an image file as a bitmap.
using System.Drawing;
using System.IO;

namespace PPL_CorvusImageViewer
{
    public static class CorvusBitmap
    {
        /// <summary>The image in the file, loaded into memory so the file is not held open.</summary>
        public static Image FromFile(string pPath)
        {
            using (FileStream lStream = File.OpenRead(pPath))
            using (Image lImage = Image.FromStream(lStream))
                return new Bitmap(lImage);
        }
    }
}
