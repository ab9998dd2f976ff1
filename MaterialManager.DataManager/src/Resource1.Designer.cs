namespace MaterialManager.DataManager
{
    /// <summary>Strongly typed access to the strings in Resource1.resx.</summary>
    internal class Resource1
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("MaterialManager.DataManager.Resource1", typeof(Resource1).Assembly);
                }

                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AsaCad9_12Config
        {
            get { return ResourceManager.GetString("AsaCad9_12Config", resourceCulture); }
        }

        internal static string CsfProductionOutput9_12
        {
            get { return ResourceManager.GetString("CsfProductionOutput9_12", resourceCulture); }
        }
    }
}
