/*
 * Device type codes numbered 1 to 4, so the default value 0 names none.
 */
namespace PN034_ProgrammingDLL;

public enum DeviceType
{
    Voltage = 1,
    Current,
    MELEXIS_Prog,
    ZMDI_Prog
}
