/*
 * Carries ID, PW, TEAM, AUTH and LEV_SUB; unset ones stay null and are not sent as parameters.
 */
namespace DXApplication3.SP
{
    class SP_LOGIN
    {
        public string ID { get; set; }
        public string PW { get; set; }
        public string TEAM { get; set; }
        public string AUTH { get; set; }
        public string LEV_SUB { get; set; }
    }
}
