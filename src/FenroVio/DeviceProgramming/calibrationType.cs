/*
 * Calibration order choices, implicitly numbered 0 to 2: linear, second, third.
 */
namespace FenroVio.DeviceProgramming;

public enum calibrationType
{
    linear,
    secondOrder,
    thirdOrder
}
