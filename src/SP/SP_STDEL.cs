/*
 * Carries STO_CODE, STL_CODE and MAN; only the set ones become @ parameters.
 */
namespace DXApplication3.SP
{
    class SP_STDEL
    {
        public string STO_CODE { get; set; }
        public string STL_CODE { get; set; }
        public string MAN { get; set; }
    }
}
