/*
 * Declares an empty class that has only a parameterless constructor; ComVisible(false) keeps it
 * out of COM.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D4F0FEFC-0DAC-457c-9C18-EE5ABE6D909E")]
    public class MmConstructionStage
    {
        public MmConstructionStage()
        {
        }
    }
}
