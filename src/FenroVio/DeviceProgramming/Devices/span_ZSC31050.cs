/*
 * Span choices whose values equal their name suffixes; span3 is 3 because it follows span2
 * implicitly.
 */
namespace FenroVio.DeviceProgramming.Devices;

public enum span_ZSC31050
{
    span2 = 2,
    span3,
    span4 = 4,
    span6 = 6,
    span8 = 8,
    span12 = 12,
    span16 = 16,
    span24 = 24,
    span32 = 32,
    span50 = 50,
    span80 = 80,
    span100 = 100,
    span280 = 280
}
