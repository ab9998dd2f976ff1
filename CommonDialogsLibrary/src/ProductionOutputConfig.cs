/*
 * Pairs a configuration variable name with its string value.
 */
namespace CommonDialogsLibrary
{
    public struct ProductionOutputConfig 
    {
        public string configVariable;
        public string configValue;
    }
}
