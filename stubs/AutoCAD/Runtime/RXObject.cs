// Stand-in for AutoCAD's managed API: maps a managed type to its one runtime class.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Runtime
{
    public class RXObject
    {
        private static readonly Dictionary<Type, RXClass> Classes = new Dictionary<Type, RXClass>();

        public static RXClass GetClass(Type type)
        {
            lock (Classes)
            {
                if (!Classes.TryGetValue(type, out RXClass rxClass))
                {
                    rxClass = new RXClass(type);
                    Classes.Add(type, rxClass);
                }
                return rxClass;
            }
        }
    }
}
