using System.Drawing;

namespace SydaLia.Properties
{
    /// <summary>
    /// The program's images. The art is missing: each is a blank 16x16 placeholder.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap connect_lightning16 { get { return new Bitmap(16, 16); } }
        internal static Bitmap connect_lightning16_disconnect { get { return new Bitmap(16, 16); } }
        internal static Bitmap Yes_16px { get { return new Bitmap(16, 16); } }
        internal static Bitmap Alert_16px { get { return new Bitmap(16, 16); } }
        internal static Bitmap print_16px { get { return new Bitmap(16, 16); } }
    }
}
