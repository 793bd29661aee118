/*
 * Holds the PRO_ fields and MAN as strings, including PRO_PRICE, so mDT2List reads a price column
 * of any numeric type into its text form.
 */
namespace DXApplication3.SP
{
    class SP_PRODUCT
    {
        public string PRO_CODE { get; set; }
        public string PRO_SEL { get; set; }
        public string PRO_NAME { get; set; }
        public string PRO_SPEC { get; set; }
        public string PRO_UNIT { get; set; }
        public string PRO_PRICE { get; set; }
        public string PRO_BIGO1 { get; set; }
        public string PRO_BIGO2 { get; set; }
        public string PRO_BIGO3 { get; set; }
        public string MAN { get; set;
        }
    }
}
