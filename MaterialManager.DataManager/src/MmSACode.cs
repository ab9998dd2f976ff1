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
    [Guid("D36AC752-DA8B-4911-AEC2-390842FCB9EA")]
    public class MmSACode
    {
        public MmSACode()
        {
        }
    }
}
