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
    [Guid("5216BB64-3B64-4950-8096-34C810570B26")]
    public class MmReleaseNo
    {
        public MmReleaseNo()
        {
        }
    }
}
