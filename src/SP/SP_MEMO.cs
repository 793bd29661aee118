/*
 * Holds the MEM_ fields together with CMAN, PCD_CODE, MAN, CU, LEV_CODE, PRT_NAME and LEV_SUB as
 * strings. A new instance sends no parameters except the two output ones that setProcParam always
 * adds.
 */
namespace DXApplication3.SP
{
    class SP_MEMO
    {
        public string MEM_CHECK { get; set; }
        public string MEM_MAN { get; set; }
        public string MEM_CODE { get; set; }
        public string CMAN { get; set; }
        public string PCD_CODE { get; set; }
        public string MEM_DATE { get; set; }
        public string MEM_MEMO { get; set; }
        public string MAN { get; set; }
        public string CU { get; set; }
        public string LEV_CODE { get; set; }
        public string PRT_NAME { get; set; }
        public string LEV_SUB { get; set; }
    }
}
