/*
 * Holds the ORD_ fields with CUS_CODE, CUS_NAME and MAN as strings. date1 and date2 go out as
 * @date1 and @date2 when set, in the same case, because setProcParam only prefixes the property
 * name.
 */
namespace DXApplication3.SP
{
    class SP_ORDER
    {
        public string ORD_CODE { get; set; }
        public string ORD_DATE { get; set; }
        public string CUS_CODE { get; set; }
        public string CUS_NAME { get; set; }
        public string ORD_BIGO1 { get; set; }
        public string ORD_BIGO2 { get; set; }
        public string ORD_BIGO3 { get; set; }
        public string MAN { get; set; }
        public string date1 { get; set; }
        public string date2 { get; set; }
    }
}
