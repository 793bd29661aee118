/*
 * Carries STO_CODE and the STL_ fields with CMAN. All of them are strings, sent only when set.
 */
namespace DXApplication3.SP
{
    class SP_STOCK_LIST
    {
        public string STO_CODE { get; set; }
        public string STL_CODE { get; set; }
        public string STL_DATE { get; set; }
        public string STL_MAN { get; set; }
        public string STL_QTY { get; set; }
        public string STL_BIGO { get; set; }
        public string CMAN { get; set; }
    }
}
