/* Stand-in for the chip maker's RBIC1.dll, the ZSC31050/ZSC31150 calibration library, with the entry
   points ProgrammingDLL calls: ZMD31050_cal1, TQuad and TLin.
   Model: every coefficient is a 16-bit two's-complement register with 8192 = 1.0, handed back as a
   float 0..65535.
   Bridge (ZMD31050_cal1): with z = raw bridge / 2^adc_reso and t = (raw temperature - Ztmed) / 2^adc_reso,
   output = C0 + C1 z + C2 z^2 + C3 z^3 + C4 t + C5 t^2 + (C6 t + C7 t^2) z, the outputs being the targets
   A, B, M, M2 at P1..P4 (mid temperature) and A, B at P1, P2 at the upper and lower temperatures.
   C2 is fitted only when P3 is given (non-zero), C3 only with P4, C4 and C6 only with the upper
   temperature, C5 and C7 only with the lower one as well (-33000 = not used); the others are 0.
   Temperature output (TLin, TQuad): with x = raw temperature / 2^15, output = Ct0 + Ct1 x + Ct2 x^2.
   Each is solved through its points (lsq.h). */
#include <stdint.h>
#include "lsq.h"

#define NOT_USED -33000.0f

/* The register for v, or -1 when v does not fit. */
static int to_register(double v, float *reg)
{
    double r = round(v * 8192);

    if (!(r >= -32768 && r <= 32767))
        return -1;
    *reg = (float)(r < 0 ? r + 65536 : r);
    return 0;
}

/* Returns 0, 2 (no solution) or 258 (a coefficient out of range). Note C6 before C5. */
int64_t ZMD31050_cal1(float Zp1m, float Zp2m, float Zp3m, float Zp4m, float Zp1u, float Zp2u, float Zp1l,
                      float Zp2l, float A, float B, float M, float M2, float Ztmed, float Ztupp, float Ztlow,
                      int adc_reso, float *C0, float *C1, float *C2, float *C3, float *C4, float *C6, float *C5,
                      float *C7)
{
    double full = ldexp(1, adc_reso), tu = (Ztupp - Ztmed) / full, tl = (Ztlow - Ztmed) / full;
    int upper = Ztupp != NOT_USED, lower = upper && Ztlow != NOT_USED;
    /* Point j (raw, t, target) is given exactly when coefficient j is fitted. */
    double point[8][3] = { { Zp1m, 0, A }, { Zp2m, 0, B }, { Zp3m, 0, M }, { Zp4m, 0, M2 },
                           { Zp1u, tu, A }, { Zp1l, tl, A }, { Zp2u, tu, B }, { Zp2l, tl, B } };
    int used[8] = { 1, 1, Zp3m != 0, Zp4m != 0, upper, lower, upper, lower };
    float *out[8] = { C0, C1, C2, C3, C4, C5, C6, C7 }, reg[8];
    double a[64], y[8], c[8];
    int n = 0, rows = 0, i, j, k = 0;

    for (j = 0; j < 8; j++)
        n += used[j];
    for (i = 0; i < 8; i++) {
        double z = point[i][0] / full, t = point[i][1];
        double term[8] = { 1, z, z * z, z * z * z, t, t * t, t * z, t * t * z };
        if (!used[i])
            continue;
        for (j = 0; j < 8; j++)
            if (used[j])
                a[k++] = term[j];
        y[rows++] = point[i][2];
    }
    if (lsq_fit(n, n, a, y, c))
        return 2;
    for (j = 0, k = 0; j < 8; j++)
        if (to_register(used[j] ? c[k++] : 0, &reg[j]))
            return 258;
    for (j = 0; j < 8; j++)
        *out[j] = reg[j];
    return 0;
}

/* Fits the n-term temperature output through n points; returns 1 (failure) or 0. */
static int temperature_fit(int n, const float *zt, const float *target, float **ct)
{
    double a[9], y[3], c[3];
    float reg[3];
    int i, j;

    for (i = 0; i < n; i++) {
        for (j = 0; j < n; j++)
            a[i * n + j] = pow(zt[i] / 32768.0, j);
        y[i] = target[i];
    }
    if (lsq_fit(n, n, a, y, c))
        return 1;
    for (j = 0; j < n; j++)
        if (to_register(c[j], &reg[j]))
            return 1;
    for (j = 0; j < n; j++)
        *ct[j] = reg[j];
    return 0;
}

/* Returns true (non-zero) on failure, as a 4-byte BOOL. */
int TQuad(float Ztlow, float Ztupp, float Ztmed, float Tlow, float Tupp, float Tmed, int adc_reso, float *Ct0,
          float *Ct1, float *Ct2)
{
    float zt[3] = { Ztlow, Ztmed, Ztupp }, target[3] = { Tlow, Tmed, Tupp };
    float *ct[3] = { Ct0, Ct1, Ct2 };

    (void)adc_reso; /* the temperature model needs no ADC resolution (TLin gets none) */
    return temperature_fit(3, zt, target, ct);
}

int TLin(float Ztmed, float Ztupp, float Tmed, float Tupp, float *Ct0, float *Ct1)
{
    float zt[2] = { Ztmed, Ztupp }, target[2] = { Tmed, Tupp };
    float *ct[2] = { Ct0, Ct1 };

    return temperature_fit(2, zt, target, ct);
}
