/* Stand-in for the chip maker's CalibrationL6.dll, the ZSSC3240 calibration library, with the entry
   points CalibrationL6Dll.Calibrate calls.
   Model, in output codes (bridge 0..100 % = 0..65536, temperature minT..maxT = 0..65536), with
   x = raw bridge / 2^23 and t = raw temperature / 2^23 (so 0x800000 in a gain passes the raw code 1:1):
     temperature = OFFSET_T + GAIN_T t + SOT_T t^2
     bridge = OFFSET_S + GAIN_S x + SOT_S x^2 + TCO t + SOT_TCO t^2 + (TCG t + SOT_TCG t^2) x
   CalculateCoefficients fits the coefficients that selCoeffs selects by least squares over the points
   (lsq.h), the bridge ones to bridgeDesired and the temperature ones to tempDesired; the others are 0.
   Each is a signed int that has to fit 24-bit sign-magnitude (|c| <= 0x7FFFFF). Failing that, or with
   no solution, all come back 0, which VerifyCoefficients rejects. negCoeffs and CalType are not
   needed: the coefficients come back signed. */
#include "lsq.h"

#define FULL_SCALE 65536.0
#define RAW_SCALE 8388608.0

/* The term that coefficient i (index order of the caller) multiplies. */
static double term(int i, double x, double t)
{
    switch (i) {
    case 0: case 7: return 1;
    case 1: return x;
    case 2: return t * x;
    case 3: case 8: return t;
    case 4: case 9: return t * t;
    case 5: return t * t * x;
    default: return x * x;
    }
}

/* Fits the selected coefficients first..last; returns 0, 1 (no solution) or 2 (out of range). */
static int fit(int *coefficients, int first, int last, int sel, int n, const double *rawB, const double *rawT,
               const double *target)
{
    double a[7 * 7], c[7], v;
    int cols = 0, i, j, k = 0;

    for (j = first; j <= last; j++)
        cols += sel >> j & 1;
    if (cols == 0)
        return 0;
    if (n > 7)
        return 1;
    for (i = 0; i < n; i++)
        for (j = first; j <= last; j++)
            if (sel >> j & 1)
                a[k++] = term(j, rawB[i] / RAW_SCALE, rawT[i] / RAW_SCALE);
    if (lsq_fit(n, cols, a, target, c))
        return 1;
    for (j = first, k = 0; j <= last; j++)
        if (sel >> j & 1) {
            if (!(fabs(v = round(c[k++])) <= 0x7FFFFF))
                return 2;
            coefficients[j] = (int)v;
        }
    return 0;
}

int CalculateCoefficients(int *coefficients, int *negCoeffs, int numPoints, int selCoeffs, int CalType,
                          double *bridgeRaw, double *bridgeDesired, double *tempRaw, double *tempDesired)
{
    int i, result;

    (void)negCoeffs;
    (void)CalType;
    for (i = 0; i < 10; i++)
        coefficients[i] = 0;
    result = fit(coefficients, 0, 6, selCoeffs, numPoints, bridgeRaw, tempRaw, bridgeDesired);
    if (result == 0)
        result = fit(coefficients, 7, 9, selCoeffs, numPoints, bridgeRaw, tempRaw, tempDesired);
    if (result != 0)
        for (i = 0; i < 10; i++)
            coefficients[i] = 0;
    return result;
}

/* 1 when the coefficients cannot calibrate: a zero bridge gain or one outside 24-bit sign-magnitude. */
int VerifyCoefficients(int *coefficients)
{
    int i;

    for (i = 0; i < 10; i++)
        if (coefficients[i] > 0x7FFFFF || coefficients[i] < -0x7FFFFF)
            return 1;
    return coefficients[1] == 0;
}

double ConvertBridgeFromPercent(double bridgeInPercent)
{
    return bridgeInPercent * FULL_SCALE / 100;
}

double ConvertBridgeToPercent(double bridgeInCodes)
{
    return bridgeInCodes * 100 / FULL_SCALE;
}

double GetCorrectedBridge(int *coefficients, double RawB, double RawT)
{
    double sum = 0;
    int i;

    for (i = 0; i <= 6; i++)
        sum += coefficients[i] * term(i, RawB / RAW_SCALE, RawT / RAW_SCALE);
    return sum;
}

double GetCorrectedTemp(int *coefficients, double RawT)
{
    double sum = 0;
    int i;

    for (i = 7; i <= 9; i++)
        sum += coefficients[i] * term(i, 0, RawT / RAW_SCALE);
    return sum;
}

/* 0, or 1 for an empty span. */
int ConvertTempFromDegrees(double *tempInCodes, double tempInDegrees, double minTemp, double maxTemp)
{
    if (!(maxTemp > minTemp))
        return 1;
    *tempInCodes = (tempInDegrees - minTemp) * FULL_SCALE / (maxTemp - minTemp);
    return 0;
}

int ConvertTempToDegrees(double *tempInDegrees, int tempInCodes, double minTemp, double maxTemp)
{
    if (!(maxTemp > minTemp))
        return 1;
    *tempInDegrees = minTemp + tempInCodes * (maxTemp - minTemp) / FULL_SCALE;
    return 0;
}
