/*
 * Carries LOG_CODE, LOG_IP and STATUS as string procedure parameters or result columns.
 */
namespace DXApplication3.SP 
{
    class SP_LOG
    {
        public string LOG_CODE { get; set; }
        public string LOG_IP { get; set; }
        public string STATUS { get; set; }
    }
}
