/*
 * Span choices numbered 0 to 12 in ascending order; each value is an index, not the number in its
 * name.
 */
namespace FenroVio.DeviceProgramming.Devices;

public enum span_ZSC31150
{
    span1p8 = 0,
    span2p7 = 1,
    span3p6 = 2,
    span5p4 = 3,
    span7p1 = 4,
    span10p7 = 5,
    span14p3 = 6,
    span21p4 = 7,
    span28p5 = 8,
    span53p75 = 9,
    span80 = 10,
    span107 = 11,
    span267 = 12
}
