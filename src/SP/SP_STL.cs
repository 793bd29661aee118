/*
 * Holds the STL_ fields with STO_CODE, PRO_CODE, PRO_NAME, PRO_SPEC, PRO_UNIT and STO_QTY, every
 * one a string, laid out like SP_ORL. mDT2List converts any non-null column to string, so STL_QTY,
 * STL_PRICE, STL_SV and STL_VAT arrive as text, and a DBNull column leaves its property null.
 */
namespace DXApplication3.SP 
{
    class SP_STL
    {
        public string STL_CODE { get; set; }
        public string STO_CODE { get; set; }
        public string PRO_CODE { get; set; }
        public string PRO_NAME { get; set; }
        public string PRO_SPEC { get; set; }
        public string PRO_UNIT { get; set; }
        public string STL_PRICE { get; set; }
        public string STL_DATE { get; set; }
        public string STL_MAN { get; set; }
        public string STL_BIGO { get; set; }

        public string STL_BIGO1 { get; set; }

        public string STL_BIGO2 { get; set; }
        public string STL_BIGO3 { get; set; }

        public string STO_QTY { get; set; }
        public string STL_QTY { get; set; }
        public string STL_SV { get; set; }

        public string STL_VAT { get; set; }
    }
}
