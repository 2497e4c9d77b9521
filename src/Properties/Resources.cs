using System.Drawing;
using System.Resources;

namespace DrataVel.Reader.Demo.Properties
{
    /// <summary>
    /// The program's resources. The art is not part of the sources, so each image is a blank
    /// placeholder of its size in use.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("DrataVel.Reader.Demo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceManager;
            }
        }

        internal static Bitmap logo { get { return new Bitmap(32, 32); } }

        internal static Bitmap msg_normal { get { return new Bitmap(32, 32); } }

        internal static Bitmap EPCSearch { get { return new Bitmap(16, 16); } }
    }
}
