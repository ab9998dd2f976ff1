// Stand-in for AutoCAD's managed API: the runtime class that the host keys object context menus by.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    public sealed class RXClass
    {
        internal RXClass(Type type)
        {
            Name = type.Name;
        }

        public string Name { get; }

        public override string ToString() => Name;
    }
}
