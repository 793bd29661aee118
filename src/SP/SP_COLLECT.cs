/*
 * Holds the COL_ fields with PRT_CODE, MAN, ML and CMAN as strings. When passed to
 * DBMsSql.setProcParam, a property left null is skipped, and each set one becomes a parameter
 * named @ plus its name, such as @COL_MONEY.
 */
namespace DXApplication3.SP
{
    class SP_COLLECT
    {
        public string COL_CODE { get; set; }
        public string PRT_CODE { get; set; }
        public string COL_DATE { get; set; }
        public string COL_SUB { get; set; }
        public string COL_MONEY { get; set; }
        public string COL_TAX { get; set; }
        public string COL_BIGO { get; set; }
        public string COL_BIGO1 { get; set; }
        public string COL_BIGO2 { get; set; }
        public string COL_BIGO3 { get; set; }
        public string MAN { get; set; }
        public string ML { get; set; }
        public string CMAN { get; set; }
    }
}
