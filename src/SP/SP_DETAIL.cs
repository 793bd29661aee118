/*
 * Holds the DET_ fields keyed by DET_CODE and PRT_CODE. Every property is a string, so mDT2List
 * converts each non-null column with Convert.ChangeType to string, and a numeric DET_MONEY column
 * arrives as its text form.
 */
namespace DXApplication3.SP
{
    class SP_DETAIL
    {
        public string DET_CODE { get; set; }
        public string PRT_CODE { get; set; }
        public string DET_DATE { get; set; }
        public string DET_SUB { get; set; }
        public string DET_MAN { get; set; }
        public string DET_MONEY { get; set; }
        public string DET_BIGO { get; set; }
        public string DET_BIGO1 { get; set; }
        public string DET_BIGO2 { get; set; }
        public string DET_BIGO3 { get; set; }
        public string MAN { get; set; }
        public string ML { get; set; }
        public string CMAN { get; set;

        }
    }
}
