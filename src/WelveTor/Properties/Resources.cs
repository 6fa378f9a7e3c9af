// Stand-in for the designer-generated resources class, whose images are not part of the
// first commit: each image is a blank placeholder bitmap.
namespace WelveTor.Properties
{
    internal static class Resources
    {
        internal static System.Drawing.Bitmap blueSky
        {
            get { return new System.Drawing.Bitmap(16, 16); }
        }

        internal static System.Drawing.Bitmap greyGradient
        {
            get { return new System.Drawing.Bitmap(16, 16); }
        }
    }
}
