/*
 * Holds the PRT_ fields with CUS_CODE, CUS_NAME and the three _MONEY values, all as strings.
 * mDT2List fills only the properties whose names match result columns, so a result that lacks one
 * leaves it null.
 */
namespace DXApplication3.SP 
{
    class SP_MAIN
    {
        public string PRT_TEAM { get; set; }
        public string PRT_CODE { get; set; }
        public string PRT_START { get; set; }
        public string PRT_END { get; set; }
        public string CUS_CODE { get; set; }
        public string CUS_NAME { get; set; }
        public string PRT_NAME { get; set; }
        public string PRT_MONEY { get; set; }
        public string COL_MONEY { get; set; }
        public string DET_MONEY { get; set; }
        public string PRT_ING { get; set; }
        public string PRT_COLLECT { get; set; }
    }
}
