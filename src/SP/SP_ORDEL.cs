/*
 * Carries ORD_CODE, ORL_CODE and MAN; only the set ones become @ parameters.
 */
namespace DXApplication3.SP 
{
    class SP_ORDEL
    {
        public string ORD_CODE { get; set; }
        public string ORL_CODE { get; set; }
        public string MAN { get; set; }
    }
}
