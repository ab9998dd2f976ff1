using System;
using MaterialManager.DataManager;

namespace CommonDialogsLibrary


{
    /// <summary>

    ///  Clase con dos datos: KeyWord => Clave; DisplayValue => Texto que se muestra en la EDIT CONTROL del

    /// </summary>    

    class RangeTextKey
    {
        //..................................................................
        public string KeyWord { get; set; }
        public string DisplayValue { get; set; }

        //...............................................................
        public RangeTextKey(string keyWord, string displayValue)
        {
            // Auto-property setters only store the value, so null or empty arguments are kept as
            // given and the catch is not reached by ordinary input.
            try
            {
                this.KeyWord = keyWord;
                this.DisplayValue = displayValue;

            }
            catch (Exception e)
            {
                // Original exception is kept as the inner exception; only its message is copied.
                throw new MmException(e.Message, e);
            }
        }
    }
}
