/* Stand-in for the native quad mesher cm2quad.dll (no registry serves it; GenerateMesh.cs calls
   it): a plain grid mesher, not a constrained quad mesher. It lays grid lines through the x and y
   of every point it is handed and keeps the cells whose centre lies inside the first index chain
   (the outline) and outside every later closed chain wound against it (the holes). Hard edges and
   isolated nodes lie on grid lines, so they become edges and nodes of the mesh; a sloped outline
   is met as a staircase. Quads only. Built by stubs/native.targets into libcm2quad.so. */
#include <stdlib.h>

typedef struct { double x, y; } pt;
static pt *P, *N;                 /* points handed in, mesh nodes */
static int nP, nN, nQ, nCur, nCh;
static int *Q, *cur;              /* quads (4 node numbers each), chain being built */
static int **ch, *chn;            /* committed chains */

void cm_Cleanup(void)
{
    for (int i = 0; i < nCh; i++) free(ch[i]);
    free(P); free(N); free(Q); free(cur); free(ch); free(chn);
    P = N = 0; Q = cur = chn = 0; ch = 0;
    nP = nN = nQ = nCur = nCh = 0;
}

void cm_Init(void) { cm_Cleanup(); }
void cm_LicenseInit(void) { }
void cm_ForceWallQuads(int mode) { }

void cm_AddPoint(double x, double y)
{
    P = realloc(P, (nP + 1) * sizeof(pt));
    P[nP].x = x; P[nP++].y = y;
}

void cm_AddIndex(int i) { cur = realloc(cur, (nCur + 1) * sizeof(int)); cur[nCur++] = i; }
void cm_ClearIndices(void) { nCur = 0; }
void cm_AddIsolatedNode(int i) { }

void cm_RebuildIndices(void)
{
    ch = realloc(ch, (nCh + 1) * sizeof(int *));
    chn = realloc(chn, (nCh + 1) * sizeof(int));
    ch[nCh] = malloc((nCur + 1) * sizeof(int));
    for (int i = 0; i < nCur; i++) ch[nCh][i] = cur[i];
    chn[nCh++] = nCur;
}

static double area(int c)
{
    double a = 0;
    for (int i = 0; i + 1 < chn[c]; i++)
        a += P[ch[c][i]].x * P[ch[c][i + 1]].y - P[ch[c][i + 1]].x * P[ch[c][i]].y;
    return a;
}

static int inside(int c, double x, double y)
{
    int in = 0;
    for (int i = 0; i + 1 < chn[c]; i++) {
        pt a = P[ch[c][i]], b = P[ch[c][i + 1]];
        if ((a.y > y) != (b.y > y) && x < a.x + (y - a.y) * (b.x - a.x) / (b.y - a.y)) in = !in;
    }
    return in;
}

static int cmp(const void *a, const void *b)
{
    double d = *(const double *)a - *(const double *)b;
    return d < 0 ? -1 : d > 0;
}

static int axis(double *v, int xy)
{
    int n = 0;
    for (int i = 0; i < nP; i++) v[i] = xy ? P[i].y : P[i].x;
    qsort(v, nP, sizeof(double), cmp);
    for (int i = 0; i < nP; i++) if (n == 0 || v[i] != v[n - 1]) v[n++] = v[i];
    return n;
}

int cm_Mesh(void)
{
    if (nCh == 0 || nP == 0) return 0;
    double *xs = malloc(nP * sizeof(double)), *ys = malloc(nP * sizeof(double));
    int nx = axis(xs, 0), ny = axis(ys, 1);
    int *id = malloc(nx * ny * sizeof(int));
    for (int i = 0; i < nx * ny; i++) id[i] = -1;
    double a0 = area(0);
    for (int i = 0; i + 1 < nx; i++)
        for (int j = 0; j + 1 < ny; j++) {
            double cx = (xs[i] + xs[i + 1]) / 2, cy = (ys[j] + ys[j + 1]) / 2;
            int keep = inside(0, cx, cy);
            for (int c = 1; keep && c < nCh; c++)
                if (chn[c] > 3 && ch[c][0] == ch[c][chn[c] - 1] && area(c) * a0 < 0 && inside(c, cx, cy)) keep = 0;
            if (!keep) continue;
            int corner[4][2] = { { i, j }, { i + 1, j }, { i + 1, j + 1 }, { i, j + 1 } };
            Q = realloc(Q, (nQ + 1) * 4 * sizeof(int));
            for (int k = 0; k < 4; k++) {
                int *n = &id[corner[k][0] * ny + corner[k][1]];
                if (*n < 0) {
                    N = realloc(N, (nN + 1) * sizeof(pt));
                    N[nN].x = xs[corner[k][0]]; N[nN].y = ys[corner[k][1]];
                    *n = nN++;
                }
                Q[nQ * 4 + k] = *n;
            }
            nQ++;
        }
    free(xs); free(ys); free(id);
    return nQ > 0;
}

int cm_GetNumberOfNodes(void) { return nN; }
int cm_GetNumberOfQuads(void) { return nQ; }
int cm_GetNumberOfTriangles(void) { return 0; }
void cm_GetNode(int i, double *x, double *y) { *x = N[i].x; *y = N[i].y; }
void cm_GetQuad(int i, int *a, int *b, int *c, int *d) { *a = Q[i * 4]; *b = Q[i * 4 + 1]; *c = Q[i * 4 + 2]; *d = Q[i * 4 + 3]; }
void cm_GetTriangle(int i, int *a, int *b, int *c) { }
