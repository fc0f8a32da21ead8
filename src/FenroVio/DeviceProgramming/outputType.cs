/*
 * Output mode choices, implicitly numbered 0 to 3, with disable last.
 */
namespace FenroVio.DeviceProgramming;

public enum outputType
{
    voltage,
    current,
    PWM,
    disable
}
