/*
 * Holds an ExternalValue string, a TolSigneValue string and an IsNumericValue flag, all unset by
 * default.
 */
namespace VirtualMux
{
    public class DataResult
    {
        public string ExternalValue { get; set; }
        public string TolSigneValue { get; set; }
        public bool IsNumericValue { get; set; }

        public DataResult()
        {

        }
    }
}
