namespace HtmlEditorClassLibrary.Properties
{
    /// <summary>
    /// Strongly-typed access to the library's resources (Properties/Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("HtmlEditorClassLibrary.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Underline
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Underline"); }
        }

        internal static global::System.Drawing.Bitmap ToolbarImage
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ToolbarImage"); }
        }
    }
}
