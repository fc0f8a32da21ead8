/* Stand-in for the chip maker's zsscCalbToVB.dll, the RAA2S4251B calibration library, with the entry
   points Zssc41xxCalbDll calls: ZsVbGetDllVersion and ZsVbCalibrate2.
   Model: with x = raw pressure / 2^PNormBits and t = (raw temperature - raw T0) / 2^TNormBits,
     output = P(x) + Off(t) + Gain(t) x   (output as a fraction of the range, like the targets)
   where P(x) = sum Ck x^k (P-cal) and Off(t), Gain(t) = sum Ck t^k (T-offset, T-gain; their C0 is 0, so
   at T0 only P applies). Calibration type PxTy (slot 0, enum 0..11 plus 128) fits P to order x and
   Off, Gain to order y through its (x+1)+2y points (lsq.h): P1..P(x+1) at T0, P1 and P2 at T1..Ty.
   Each coefficient is stored as C * 2^(w - 20), C 16-bit signed and w its 4-bit weight, the smallest
   that fits. The other set-up slots (3..6) and PMin/PMax are not needed by this model. */
#include <stdio.h>
#include "lsq.h"

int ZsVbGetDllVersion(void)
{
    return 0x01000000;
}

/* Stores the four coefficients of one polynomial (C0..C3) in slots base+4..base+1 and their weights
   in slot base; returns -1 when one does not fit. */
static int store(int *polyCoeffs, int base, const double *coeff)
{
    int k, w;
    double c;

    polyCoeffs[base] = 0;
    for (k = 0; k < 4; k++) {
        for (w = 0; w < 16 && !(fabs(c = round(ldexp(coeff[k], 20 - w))) <= 32767); w++)
            ;
        if (w == 16)
            return -1;
        polyCoeffs[base] |= w << 4 * k;
        polyCoeffs[base + 4 - k] = (int)c;
    }
    return 0;
}

/* Returns 0, or 1 (no solution), 2 (out of range), 3 (unknown type), with a line in logMsg. */
int ZsVbCalibrate2(double *tgtData, int *rawData, int *polyCoeffs, char *logMsg, int logLen)
{
    int type = rawData[0] & 0x7F, px = 3 - type % 3, ty = 3 - type / 3, n = px + 1 + 2 * ty, i, j;
    double pn = ldexp(1, rawData[1]), tn = ldexp(1, rawData[2]), a[10 * 10], y[10], c[10];
    double p[4] = { 0 }, gain[4] = { 0 }, off[4] = { 0 };

    for (i = 0; i < 15; i++)
        polyCoeffs[i] = 0;
    if (type > 11) {
        snprintf(logMsg, logLen, "Unknown calibration type %d.\n", type);
        return 3;
    }
    for (i = 0; i < n; i++) {
        /* Point i: P1..P(x+1) at T0, then P1, P2 at T1, T2, T3 */
        int atT0 = i <= px, tj = atT0 ? 0 : (i - px + 1) / 2;
        double x = rawData[atT0 ? 7 + i : 10 + i - px] / pn, t = (rawData[17 + tj] - rawData[17]) / tn;
        for (j = 0; j < n; j++)
            a[i * n + j] = j <= px ? pow(x, j) : j <= px + ty ? pow(t, j - px) : x * pow(t, j - px - ty);
        y[i] = tgtData[atT0 ? i : (i - px - 1) % 2];
    }
    if (lsq_fit(n, n, a, y, c)) {
        snprintf(logMsg, logLen, "Type %d (P%dT%d): no solution for the %d points given.\n", type, px, ty, n);
        return 1;
    }
    for (j = 0; j < n; j++)
        *(j <= px ? &p[j] : j <= px + ty ? &off[j - px] : &gain[j - px - ty]) = c[j];
    if (store(polyCoeffs, 0, p) || store(polyCoeffs, 5, gain) || store(polyCoeffs, 10, off)) {
        snprintf(logMsg, logLen, "Type %d (P%dT%d): coefficients out of range.\n", type, px, ty);
        return 2;
    }
    snprintf(logMsg, logLen, "Type %d (P%dT%d): %d points fitted.\n", type, px, ty, n);
    return 0;
}
