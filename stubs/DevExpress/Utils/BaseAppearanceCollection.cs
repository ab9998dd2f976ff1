// Stand-in for DevExpress: named appearances of a control's parts, created empty on first use.
using System.Collections.Generic;

namespace DevExpress.Utils
{
    public class BaseAppearanceCollection
    {
        private readonly Dictionary<string, AppearanceObject> _byName = new Dictionary<string, AppearanceObject>();

        protected AppearanceObject Get(string name)
        {
            if (!_byName.TryGetValue(name, out var a))
            {
                a = new AppearanceObject(name);
                _byName[name] = a;
            }
            return a;
        }

        /// <summary>The appearance with this name.</summary>
        public AppearanceObject GetAppearance(string name) => Get(name);
    }
}
