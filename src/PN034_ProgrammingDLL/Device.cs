/*
 * Device identifiers numbered from 1, so the default value 0 names none of them.
 */
namespace PN034_ProgrammingDLL;

public enum Device
{
    ZSC31150 = 1,
    ZSC31050,
    MLX90320,
    PN004_INTACC,
    RAA2S4251B,
    ZSSC3240
}
