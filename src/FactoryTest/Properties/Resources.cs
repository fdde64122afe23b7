/*
 * The status lamps' images, embedded in the program as plain PNG files (placeholders, each one
 * colour) and loaded anew on every read, as designer-made resources are.
 */
using System.Drawing;

namespace FactoryTest.Properties
{
    internal class Resources
    {
        private static Bitmap Load(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("FactoryTest.Properties." + name + ".png"));
        }

        internal static Bitmap round_Grey
        {
            get { return Load("round_Grey"); }
        }

        internal static Bitmap round_Green
        {
            get { return Load("round_Green"); }
        }

        internal static Bitmap round_Red
        {
            get { return Load("round_Red"); }
        }
    }
}
