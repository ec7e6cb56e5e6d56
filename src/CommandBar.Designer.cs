namespace AlnoTo.myCommandBar
{
    /// <summary>
    /// Strongly typed access to the bitmaps in CommandBar.resx.
    /// </summary>
    internal class CommandBar
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("AlnoTo.CommandBar", typeof(CommandBar).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap refresh
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("refresh"); }
        }

        internal static System.Drawing.Bitmap clock
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("clock"); }
        }
    }
}
