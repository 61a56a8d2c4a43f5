// Stand-in for the host's CommonImageResouce library: blank images for the buttons that use them.
using System.Drawing;

namespace CommonImageResouce.Properties
{
    public static class Resources
    {
        public static Image FormApply
        {
            get { return new Bitmap(16, 16); }
        }

        public static Image FormCancel
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
