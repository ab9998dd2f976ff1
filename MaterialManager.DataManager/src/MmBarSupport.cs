/*
 * Holds one bar-support record as a COM-creatable data object with a text symbol, a text size and
 * an integer quantity. It has no logic: callers read and write the three values through the
 * interface it implements, and the constructor starts them at empty, empty and 0.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7700259C-BA1C-4F0E-A9AC-13D026F59833")]
    [ProgId("DataManager.MmBarSupport.25.0")]
    public class MmBarSupport : IMmBarSupport
    {
        private string _Symbol;
        private string _BarSupportSize;
        private int _Quantity;

        public MmBarSupport()
        {
            Symbol = "";
            BarSupportSize = "";
            Quantity = 0;
        }

        public string Symbol { get => _Symbol; set => _Symbol = value; }
        public string BarSupportSize { get => _BarSupportSize; set => _BarSupportSize = value; }
        public int Quantity { get => _Quantity; set => _Quantity = value; }
    }
}
