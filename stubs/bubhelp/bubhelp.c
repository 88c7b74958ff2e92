/* Stand-in for the native result reader bubhelp.dll (no registry serves it; BubAccess in
   ZALRINIX.Core's program.cs calls it). It reads the plain text result file of the bubrec stand-in,
   not the real solver's result format: blocks "<tag> <load case> <count>", then one record a line
   with the leading fields of the record's struct in order (fields left out are zero). Tags: K
   nodes, E eigenvalues, V displacements, A support forces, S section forces, N node stresses, B bar
   forces, P element stresses. Built by stubs/native.targets into libbubhelp.so. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

enum { K, E, V, A, S, N, B, P, NT };
static const char tags[] = "KEVASNBP";
static const int width[NT] = { 6, 4, 7, 7, 101, 20, 1, 289 };
static int nc[NT], *cnt[NT];
static double **val[NT];
static FILE *f;

typedef struct { int k; double d[6]; } KD;                          /* Verformung, Auflagerkraft */
typedef struct { double x, y, z; int LocKsysNo, Flags; long long NrOpt; } Knoten;
typedef struct { double ew, freq, peri; int lastfall; } Eigenwert;
typedef struct { int typ, pkt; double d[]; } TD;                  /* _Schnittkraft, _ElementSpannung */

int Init(const char *filename)
{
    char path[4096];
    strncpy(path, filename, sizeof path - 1);
    path[sizeof path - 1] = 0;
    for (char *c = path; *c; c++) if (*c == '\\') *c = '/';
    f = fopen(path, "r");
    return f != 0;
}

void GetData(void)
{
    static char line[16384];
    char t;
    int c, n;
    while (f && fgets(line, sizeof line, f)) {
        if (sscanf(line, " %c %d %d", &t, &c, &n) != 3 || !strchr(tags, t)) continue;
        int i = strchr(tags, t) - tags;
        if (c >= nc[i]) {
            cnt[i] = realloc(cnt[i], (c + 1) * sizeof(int));
            val[i] = realloc(val[i], (c + 1) * sizeof(double *));
            for (; nc[i] <= c; nc[i]++) { cnt[i][nc[i]] = 0; val[i][nc[i]] = 0; }
        }
        cnt[i][c] = n;
        val[i][c] = calloc((size_t)n * width[i] + 1, sizeof(double));
        for (int r = 0; r < n && fgets(line, sizeof line, f); r++) {
            char *p = line, *e;
            for (int w = 0; w < width[i]; w++, p = e) {
                double v = strtod(p, &e);
                if (e == p) break;
                val[i][c][(size_t)r * width[i] + w] = v;
            }
        }
    }
    if (f) fclose(f);
    f = 0;
}

int Cleanup(void)
{
    for (int i = 0; i < NT; i++) {
        for (int c = 0; c < nc[i]; c++) free(val[i][c]);
        free(val[i]); free(cnt[i]);
        val[i] = 0; cnt[i] = 0; nc[i] = 0;
    }
    return 1;
}

static int anz(int t, int lf) { return lf >= 0 && lf < nc[t] ? cnt[t][lf] : 0; }
static double *rec(int t, int i, int lf) { return val[t][lf] + (size_t)i * width[t]; }
static void kd(int t, int i, int lf, KD *o) { double *r = rec(t, i, lf); o->k = (int)r[0]; memcpy(o->d, r + 1, 6 * sizeof(double)); }
static void td(int t, int i, int lf, TD *o) { double *r = rec(t, i, lf); o->typ = (int)r[0]; o->pkt = (int)r[1]; memcpy(o->d, r + 2, (width[t] - 2) * sizeof(double)); }

int GetErgAnz(void) { return nc[V]; }
int GetEigenwertAnz(void) { return anz(E, 0); }
int GetKnotenLastAnz(void) { return nc[K]; }
int GetVerformungLastAnz(void) { return nc[V]; }
int GetAuflagerkraftLastAnz(void) { return nc[A]; }
int GetSchnittkraftLastAnz(void) { return nc[S]; }
int GetKnotSpannLastAnz(void) { return nc[N]; }
int GetStabKraftLastAnz(void) { return nc[B]; }
int GetEleSpannLastAnz(void) { return nc[P]; }
int GetKnotenAnz(int lf) { return anz(K, lf); }
int GetVerformungAnz(int lf) { return anz(V, lf); }
int GetAuflagerkraftAnz(int lf) { return anz(A, lf); }
int GetSchnittkraftAnz(int lf) { return anz(S, lf); }
int GetKnotSpannAnz(int lf) { return anz(N, lf); }
int GetStabKraftAnz(int lf) { return anz(B, lf); }
int GetEleSpannAnz(int lf) { return anz(P, lf); }

void GetVerformung(int i, int lf, KD *o) { kd(V, i, lf, o); }
void GetAuflagerkraft(int i, int lf, KD *o) { kd(A, i, lf, o); }
void GetSchnittkraft(int i, int lf, TD *o) { td(S, i, lf, o); }
void GetEleSpann(int i, int lf, TD *o) { td(P, i, lf, o); }
void GetKnotSpann(int i, int lf, double *o) { memcpy(o, rec(N, i, lf), 20 * sizeof(double)); }
void GetStabKraft(int i, int lf, double *o) { *o = *rec(B, i, lf); }

void GetKnoten(int i, int lf, Knoten *o)
{
    double *r = rec(K, i, lf);
    o->x = r[0]; o->y = r[1]; o->z = r[2];
    o->LocKsysNo = (int)r[3]; o->Flags = (int)r[4]; o->NrOpt = (long long)r[5];
}

void GetEigenwert(int i, Eigenwert *o)
{
    double *r = rec(E, i, 0);
    o->ew = r[0]; o->freq = r[1]; o->peri = r[2]; o->lastfall = (int)r[3];
}
