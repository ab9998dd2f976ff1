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
    [Guid("8C6F22B3-D783-41ae-AA2D-3DE9AA39F54E")]
    public class MmWireMesh
    {
        public MmWireMesh()
        {
        }
    }
}
