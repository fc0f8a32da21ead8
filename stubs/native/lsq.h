/* Least-squares fit shared by the native calibration stand-ins: finds c minimising |A c - y| for A of
   rows x cols (row-major, at most LSQ_MAX each) by modified Gram-Schmidt on A with its columns scaled
   to unit length. Returns 0, or -1 when the columns are dependent (no unique solution, e.g. two equal
   points). With as many independent points as coefficients the fit goes through every point. */
#include <math.h>

#define LSQ_MAX 16

static int lsq_fit(int rows, int cols, const double *a, const double *y, double *c)
{
    double q[LSQ_MAX][LSQ_MAX], r[LSQ_MAX][LSQ_MAX], s[LSQ_MAX], qy[LSQ_MAX], v[LSQ_MAX], d;
    int i, j, k;

    if (rows < cols || rows > LSQ_MAX)
        return -1;
    for (i = 0; i < rows; i++)
        v[i] = y[i];
    for (j = 0; j < cols; j++) {
        for (s[j] = 0, i = 0; i < rows; i++)
            s[j] += a[i * cols + j] * a[i * cols + j];
        if ((s[j] = sqrt(s[j])) == 0)
            return -1;
        for (i = 0; i < rows; i++)
            q[j][i] = a[i * cols + j] / s[j];
        for (k = 0; k < j; k++) {
            for (d = 0, i = 0; i < rows; i++)
                d += q[k][i] * q[j][i];
            for (r[k][j] = d, i = 0; i < rows; i++)
                q[j][i] -= d * q[k][i];
        }
        for (d = 0, i = 0; i < rows; i++)
            d += q[j][i] * q[j][i];
        if ((r[j][j] = sqrt(d)) < 1e-9)
            return -1;
        for (d = 0, i = 0; i < rows; i++)
            d += (q[j][i] /= r[j][j]) * v[i];
        for (qy[j] = d, i = 0; i < rows; i++)
            v[i] -= d * q[j][i];
    }
    for (j = cols - 1; j >= 0; j--) {
        for (d = qy[j], k = j + 1; k < cols; k++)
            d -= r[j][k] * c[k];
        c[j] = d / r[j][j];
    }
    for (j = 0; j < cols; j++)
        c[j] /= s[j];
    return 0;
}
