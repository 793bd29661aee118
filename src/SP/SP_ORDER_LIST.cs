/*
 * Holds ORL_ and ORD_ fields with CUS_CODE, PRO_CODE, MAN and ML. Most of them are strings, but
 * ORD_QTY through ORL_VAT are int and RQTY is a string.
 */
namespace DXApplication3.SP
{
    class SP_ORDER_LIST
    {
        public string ORL_CODE { get; set; }
        public string ORD_DATE { get; set; }
        public string CUS_CODE { get; set; }
        public string ORD_CODE { get; set; }
        public string PRO_CODE { get; set; }
        /// <summary>
        /// An int is never null, so setProcParam always sends these five, with 0 when unset.
        /// mDT2List converts their columns with Convert.ChangeType to int, which throws on a
        /// non-numeric value, and mDT2List then returns null.
        /// </summary>
        public int ORD_QTY { get; set; }
        public int ORL_PRICE { get; set; }
        public int ORL_QTY { get; set; }
        public int ORL_SV { get; set; }
        public int ORL_VAT { get; set; }
        public string ORL_DATE { get; set; }
        public string ORL_MAN { get; set; }
        public string ORL_BIGO { get; set; }
        public string ORL_BIGO1 { get; set; }
        public string ORL_BIGO2 { get; set; }
        public string ORL_BIGO3 { get; set; }
        public string MAN { get; set; }
        public string ML { get; set; }

        public string RQTY { get; set; }
       
       

    }
}
