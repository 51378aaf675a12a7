namespace RfidDemo.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// Images of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("RfidDemo.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap banner => (Bitmap)ResourceManager.GetObject("banner");
        internal static Bitmap code_white => (Bitmap)ResourceManager.GetObject("code_white");
        internal static Bitmap ic_logo => (Bitmap)ResourceManager.GetObject("ic_logo");
        internal static Bitmap icon_tagGrid2 => (Bitmap)ResourceManager.GetObject("icon_tagGrid2");
        internal static Bitmap icon_tagProgrammer2 => (Bitmap)ResourceManager.GetObject("icon_tagProgrammer2");
    }
}
