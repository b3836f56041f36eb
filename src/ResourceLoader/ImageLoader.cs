using System;
using System.Drawing;
using System.IO;
using TORLANEX.CommonLib;

namespace TORLANEX.ResourceLoader
{
    /// <summary>
    /// Loads a command's image from Images/&lt;member name&gt;.png in the program's base directory.
    /// </summary>
    public static class ImageLoader
    {
        /// <summary>
        /// Returns null where there is no such file, so the caller keeps its designer image.
        /// </summary>
        public static Image GetImage(ButtonCommandType type)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images", type + ".png");
            if (!File.Exists(path))
            {
                return null;
            }
            return Image.FromFile(path);
        }
    }
}
