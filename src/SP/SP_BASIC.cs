/*
 * Carries BAS_CODE and BAS_MAIN as string procedure parameters or result columns.
 */
namespace DXApplication3.SP
{
    class SP_BASIC
    {
        public string BAS_CODE { get; set; }
        public string BAS_MAIN { get; set; }
    }
}
