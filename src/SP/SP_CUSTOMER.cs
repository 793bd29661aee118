/*
 * Holds the CUS_ fields with LEV_CODE, AUTH, LEV_SUB and MAN, all as strings. As a procedure model
 * it sends only the properties given a value, so setting just CUS_CODE sends a single @CUS_CODE
 * parameter next to the two output parameters.
 */
namespace DXApplication3.SP
{
    class SP_CUSTOMER
    {
        public string CUS_CODE { get; set; }
        public string LEV_CODE { get; set; }
        public string AUTH { get; set; }
        public string LEV_SUB { get; set; }
        public string CUS_SEL { get; set; }
        public string CUS_NAME { get; set; }
        public string CUS_CEO { get; set; }
        public string CUS_BN { get; set; }
        public string CUS_ADDR { get; set; }
        public string CUS_TEL { get; set; }
        public string CUS_FAX { get; set; }
        public string CUS_MAN { get; set; }
        public string CUS_BIGO1 { get; set; }
        public string CUS_BIGO2 { get; set; }
        public string CUS_BIGO3 { get; set; }
        public string MAN { get; set; }
    }
}
