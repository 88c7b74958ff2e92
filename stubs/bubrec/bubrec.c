/* Stand-in for the FE shell solver bubrec.exe (no registry serves it; CalcFeMesh.do_fe starts it
   with the input file it wrote). Not a solver: it reads the nodes, fixed nodes, materials,
   cross-sections, element assignment, elements, load cases and combinations, sums the vertical
   load of each load case (self-weight from element volume and bulk density, area loads on element
   ranges, combinations) and spreads it evenly over the fixed nodes as support forces.
   Displacements, section forces, stresses and eigenvalues, which need a real shell solver, are
   written as zero. It writes <input>.bub in the text form the bubhelp stand-in reads and ends with
   the line CalcFeMesh looks for. Built by stubs/native.targets into files/bubrec.exe. */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { double x, y, z; int fix; } Node;
typedef struct { int typ, n[4], mat, prof; } Ele;
static Node *nd;
static Ele *el;
static double *ro, *pa, *lc;
static int nn, ne, nro, npa, nlc;

static void *grow(void *p, int *n, int i, size_t sz)
{
    if (i < *n) return p;
    p = realloc(p, (i + 1) * sz);
    memset((char *)p + *n * sz, 0, (i + 1 - *n) * sz);
    *n = i + 1;
    return p;
}

static int pts(int typ) { return typ == 215 ? 4 : typ == 212 ? 3 : 2; }

static double *sub(Node *a, Node *b, double *v) { v[0] = a->x - b->x; v[1] = a->y - b->y; v[2] = a->z - b->z; return v; }

static double area(Ele *e)
{
    double u[3], v[3];
    Node *a = &nd[e->n[0]], *b = &nd[e->n[1]], *c = &nd[e->n[2]], *d = &nd[e->typ == 215 ? e->n[3] : e->n[0]];
    sub(c, a, u); sub(d, b, v);
    return 0.5 * sqrt(pow(u[1] * v[2] - u[2] * v[1], 2) + pow(u[2] * v[0] - u[0] * v[2], 2) + pow(u[0] * v[1] - u[1] * v[0], 2));
}

static double volume(Ele *e)
{
    double v[3];
    if (e->typ != 101) return area(e) * pa[e->prof];
    sub(&nd[e->n[1]], &nd[e->n[0]], v);
    return sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]) * pa[e->prof];
}

int main(int argc, char **argv)
{
    char in[4096], out[4100], line[1024];
    double t[32];
    FILE *f = 0;
    if (argc > 1) {
        strncpy(in, argv[1], sizeof in - 1);
        in[sizeof in - 1] = 0;
        for (char *c = in; *c; c++) if (*c == '\\') *c = '/';
        f = fopen(in, "r");
    }
    if (!f) { printf("Ende BUBREC (1 Fehler)\n"); return 1; }
    nd = grow(nd, &nn, 0, sizeof(Node)); el = grow(el, &ne, 0, sizeof(Ele)); lc = grow(lc, &nlc, 0, sizeof(double));

    while (fgets(line, sizeof line, f)) {
        int k = 0;
        char *p = line, *e;
        for (; k < 32; k++, p = e) { t[k] = strtod(p, &e); if (e == p) break; }
        if (k < 2) continue;
        int code = (int)t[0], i = (int)t[1], j;
        if (code == 23 && k >= 7) {
            nd = grow(nd, &nn, i = (int)t[3], sizeof(Node));
            nd[i].x = t[4]; nd[i].y = t[5]; nd[i].z = t[6];
        } else if (code == 24 && i < nn) nd[i].fix = 1;
        else if (code == 30 && k >= 6) { ro = grow(ro, &nro, i = (int)t[2], sizeof(double)); ro[i] = t[5]; }
        else if (code == 31 && k >= 4) { pa = grow(pa, &npa, i = (int)t[2], sizeof(double)); pa[i] = t[3]; }
        else if (code == 36 && k >= 4) { el = grow(el, &ne, i, sizeof(Ele)); el[i].mat = (int)t[2]; el[i].prof = (int)t[3]; }
        else if (code == 37 && k >= 6) {
            el = grow(el, &ne, i = (int)t[3], sizeof(Ele));
            el[i].typ = (int)t[2];
            for (j = 0; j < pts(el[i].typ); j++) el[i].n[j] = (int)t[4 + j];
        } else if (code == 43 && k >= 7) {
            lc = grow(lc, &nlc, i, sizeof(double));
            for (j = 1; j <= (int)t[6] && j < ne; j++) lc[i] += t[5] * volume(&el[j]) * (el[j].mat < nro ? ro[el[j].mat] : 0);
        } else if (code == 44 && k >= 8) {
            lc = grow(lc, &nlc, i, sizeof(double));
            for (j = (int)t[3]; j <= (int)t[7] && j < ne; j++) if (el[j].typ != 101) lc[i] += t[6] * area(&el[j]);
        } else if (code == 49) {
            lc = grow(lc, &nlc, i, sizeof(double));
            for (j = 2; j + 1 < k; j += 2) { lc = grow(lc, &nlc, (int)t[j], sizeof(double)); lc[i] += t[j + 1] * lc[(int)t[j]]; }
        }
    }
    fclose(f);

    strcpy(out, in);
    char *dot = strrchr(out, '.');
    strcpy(dot && !strchr(dot, '/') ? dot : out + strlen(out), ".bub");
    f = fopen(out, "w");
    if (!f) { printf("Ende BUBREC (1 Fehler)\n"); return 1; }
    int nfix = 0, nline = 0, n, c;
    for (n = 1; n < nn; n++) nfix += nd[n].fix;
    for (n = 1; n < ne; n++) nline += el[n].typ == 101;
    fprintf(f, "K 0 %d\n", nn - 1);
    for (n = 1; n < nn; n++) fprintf(f, "%g %g %g\n", nd[n].x, nd[n].y, nd[n].z);
    fprintf(f, "E 0 0\n");
    for (c = 1; c < nlc; c++) {
        fprintf(f, "V %d %d\n", c - 1, nn - 1);
        for (n = 1; n < nn; n++) fprintf(f, "%d\n", n);
        fprintf(f, "A %d %d\n", c - 1, nfix);
        for (n = 1; n < nn; n++) if (nd[n].fix) fprintf(f, "%d 0 0 %g\n", n, -lc[c] / nfix);
        fprintf(f, "S %d %d\n", c - 1, ne - 1);
        for (n = 1; n < ne; n++) fprintf(f, "%d %d\n", el[n].typ == 101 ? 0 : 2, pts(el[n].typ));
        fprintf(f, "P %d %d\n", c - 1, ne - 1);
        for (n = 1; n < ne; n++) fprintf(f, "%d %d\n", el[n].typ == 101 ? 1 : 2, pts(el[n].typ));
        fprintf(f, "N %d %d\n", c - 1, nn - 1);
        for (n = 1; n < nn; n++) fprintf(f, "0\n");
        fprintf(f, "B %d %d\n", c - 1, nline);
        for (n = 0; n < nline; n++) fprintf(f, "0\n");
    }
    fclose(f);
    printf("BUBREC (Stand-in) %s\n%d Knoten, %d Elemente, %d Lastfaelle\nEnde BUBREC (Stand-in) (0 Fehler)\n\n", in, nn - 1, ne - 1, nlc - 1);
    return 0;
}
