/*
 * Holds the PRT_ fields together with CUS_CODE, CUS_NAME and MAN, all as strings.
 */
namespace DXApplication3.SP 
{
    class SP_PROJECT
    {
        /// <summary>
        /// Like every property here, PRT_TEAM, AUTH, LEV_SUB and CMAN are sent only when set, so a
        /// caller fills just the ones it needs and the rest become no parameter.
        /// </summary>
        public string PRT_TEAM { get; set; }
        public string AUTH { get; set; }
        public string LEV_SUB { get; set; }
        public string CMAN { get; set; }

        public string PRT_CODE { get; set; }
        public string PRT_NAME { get; set; }
        public string CUS_CODE { get; set; }
        public string CUS_NAME { get; set; }
        public string PRT_START { get; set; }
        public string PRT_END { get; set; }
        public string PRT_MONEY { get; set; }
        public string PRT_MAN { get; set; }
        public string PRT_ING { get; set; }
        public string PRT_COLLECT { get; set; }

        public string PRT_BIGO1 { get; set; }
        public string PRT_BIGO2 { get; set; }
        public string PRT_BIGO3 { get; set; }
        public string MAN { get; set; }
        public string date { get; set; }
    }
}
