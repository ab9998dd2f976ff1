/*
 * Declares an empty class with only a parameterless constructor, which ComVisible(false) keeps
 * hidden from COM.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{

    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("95171E69-772F-439c-A11E-C2411CE1F9D6")]
    public class MmSpecialWireMesh
    {
        public MmSpecialWireMesh()
        {
        }
    }
}
