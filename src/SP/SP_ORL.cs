/*
 * Holds the ORL_ fields with ORD_CODE, PRO_CODE, PRO_NAME, PRO_SPEC and PRO_UNIT, every value a
 * string. Unlike in SP_ORDER_LIST, ORL_PRICE, ORD_QTY, ORL_QTY, ORL_SV and ORL_VAT are strings
 * here, so mDT2List turns numeric columns into text, and an unset one is left out of the
 * parameters.
 */
namespace DXApplication3.SP 
{
    class SP_ORL
    {
        public string ORL_CODE { get; set; }
        public string ORD_CODE { get; set; }
        public string PRO_CODE { get; set; }
        public string PRO_NAME { get; set; }
        public string PRO_SPEC { get; set; }
        public string PRO_UNIT { get; set; }
        public string ORL_PRICE { get; set; }
        public string ORL_DATE { get; set; }
        public string ORL_MAN { get; set; }
        public string ORL_BIGO { get; set; }

        public string ORL_BIGO1 { get; set; }

        public string ORL_BIGO2 { get; set; }
        public string ORL_BIGO3 { get; set; }

        public string ORD_QTY { get; set; }
        public string ORL_QTY { get; set; }
        public string ORL_SV { get; set; }

        public string ORL_VAT { get; set; }

    }
}
