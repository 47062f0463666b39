namespace GUI.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// Typed access to the images in Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new ResourceManager("GUI.Properties.Resources", typeof(Resources).Assembly);
                }
                return _resourceManager;
            }
        }

        internal static Bitmap pcBxFireFly
        {
            get { return (Bitmap)ResourceManager.GetObject("pcBxFireFly"); }
        }

        internal static Bitmap pcBxHSDP
        {
            get { return (Bitmap)ResourceManager.GetObject("pcBxHSDP"); }
        }

        internal static Bitmap Up
        {
            get { return (Bitmap)ResourceManager.GetObject("Up"); }
        }

        internal static Bitmap Down
        {
            get { return (Bitmap)ResourceManager.GetObject("Down"); }
        }
    }
}
