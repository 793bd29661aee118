/*
 * Carries ID, PW, TEAM, AUTH, ISDEL and LEV_SUB as strings; it differs from SP_LOGIN only by
 * ISDEL.
 */
namespace DXApplication3.SP
{
    class SP_STAFF
    {
        public string ID { get; set; }
        public string PW { get; set; }
        public string TEAM { get; set; }
        public string AUTH { get; set; }
        public string ISDEL { get; set; }
        public string LEV_SUB { get; set; }
    }
}
