/*
 * Holds the COM_ fields and MAN as string properties. DBMsSql.mDT2List fills each one from the
 * result column of the same name and leaves it null when that column is missing or DBNull.
 */
namespace DXApplication3.SP
{
    class SP_COMPANY
    {
        public string COM_CODE { get; set; }
        public string COM_NAME { get; set; }
        public string COM_CEO { get; set; }
        public string COM_BN { get; set; }
        public string COM_ADDR { get; set; }
        public string COM_TEL { get; set; }
        public string COM_FAX { get; set; }
        public string COM_BIGO1 { get; set; }
        public string COM_BIGO2 { get; set; }
        public string COM_BIGO3 { get; set; }
        public string MAN { get; set; }
    }

}
