/*
 * Declares an empty class with only a parameterless constructor; ComVisible(false) hides it from
 * COM.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("66F0DADB-D3AE-4e36-A914-DB801EC0F763")]
    public class MmUON
    {
        public MmUON()
        {
        }
    }
}
