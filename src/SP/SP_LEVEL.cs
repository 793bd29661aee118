/*
 * Carries LEV_CODE, LEV_SUB, BAS_CODE and BAS_MAIN as string procedure parameters or result
 * columns.
 */
namespace DXApplication3.SP
{
    class SP_LEVEL
    {
        public string LEV_CODE { get; set; }
        public string LEV_SUB { get; set; }
        public string BAS_CODE { get; set; }
        public string BAS_MAIN { get; set; }
    }
}
