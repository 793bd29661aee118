/*
 * Holds the STO_ fields with CUS_CODE, CUS_NAME, PRO_NAME, PRO_SPEC, STL_QTY and CMAN as strings.
 * date1 is sent as @date1 when set, and a new instance sends only the two output parameters.
 */
namespace DXApplication3.SP
{
    class SP_STOCK
    {
        public string STO_CODE { get; set; }
        public string CUS_CODE { get; set; }
        public string CUS_NAME { get; set; }
        public string STO_DATE { get; set; }
        public string PRO_NAME { get; set; }
        public string STO_MAN { get; set; }

        public string PRO_SPEC { get; set; }
        public string STO_QTY { get; set; }
        public string STL_QTY { get; set; }
        public string STO_BIGO { get; set; }
        public string CMAN { get; set; }
        public string date1 { get; set; }

    }
}
