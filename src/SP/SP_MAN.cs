/*
 * Holds the MAN_ fields plus MAN, all as strings. As a procedure model, MAN is sent as @MAN and
 * MAN_CODE as @MAN_CODE, so they are two separate parameters, each sent only when set.
 */
namespace DXApplication3.SP
{
    class SP_MAN
    {
        public string MAN_CODE { get; set; }
        public string MAN_SEL { get; set; }
        public string MAN_NAME { get; set; }
        public string MAN_SSN { get; set; }
        public string MAN_ADDR { get; set; }
        public string MAN_TEL { get; set; }
        public string MAN_IN { get; set; }
        public string MAN_OUT { get; set; }
        public string MAN_BIGO1 { get; set; }
        public string MAN_BIGO2 { get; set; }
        public string MAN_BIGO3 { get; set; }
        public string MAN { get; set; }
    }
}
