// Stand-in for the outside program JACOBI.exe, the eigenvalue solver of the computational
// DIN 4149 evidence (no registry serves it). DIN4149_comp_base.CalcGroundAccel starts it in
// UserPath\din_na after writing jacobi_k.txt (n, then the n rows of the stiffness matrix K [kN/m])
// and jacobi_m.txt (the n floor masses M [t]). It solves K x = ω² M x by the cyclic Jacobi method
// on A = M^-1/2 K M^-1/2 (written to jacobi.tmp) and writes, longest period first, peri.txt (one
// period T = 2π/ω [s] a line), eigenform.txt (one mode a line, largest component 1) and the
// eigenvalues to jacobi.out.
using System;
using System.Globalization;
using System.IO;
using System.Linq;

static class Jacobi
{
    static int Main()
    {
        try
        {
            Run();
            return 0;
        }
        catch (Exception ex)
        {
            Console.WriteLine("Fehler: " + ex.Message);
            return 1;
        }
    }

    static string Line(double[] values)
    {
        return string.Join(" ", values.Select(v => v.ToString("R", CultureInfo.InvariantCulture)));
    }

    static void Run()
    {
        CultureInfo inv = CultureInfo.InvariantCulture;
        string[] k = File.ReadAllLines("jacobi_k.txt");
        int n = int.Parse(k[0].Trim());
        double[] m = File.ReadAllLines("jacobi_m.txt").Take(n).Select(l => double.Parse(l.Trim(), inv)).ToArray();
        if (m.Length < n || m.Any(v => !(v > 0.0)))
            throw new InvalidDataException("Massen fehlen oder sind nicht positiv");
        double[,] a = new double[n, n], v = new double[n, n];
        for (int i = 0; i < n; i++)
        {
            double[] row = k[i + 1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => double.Parse(s, inv)).ToArray();
            for (int j = 0; j < n; j++)
                a[i, j] = row[j] / Math.Sqrt(m[i] * m[j]);
            v[i, i] = 1.0;
        }
        File.WriteAllLines("jacobi.tmp", Enumerable.Range(0, n).Select(i => Line(Enumerable.Range(0, n).Select(j => a[i, j]).ToArray())));

        for (int sweep = 0; sweep < 100; sweep++)
        {
            double off = 0.0;
            for (int p = 0; p < n; p++)
                for (int q = p + 1; q < n; q++)
                    off += a[p, q] * a[p, q];
            if (off < 1e-30)
                break;
            for (int p = 0; p < n; p++)
                for (int q = p + 1; q < n; q++)
                {
                    if (a[p, q] == 0.0)
                        continue;
                    double theta = (a[q, q] - a[p, p]) / (2.0 * a[p, q]);
                    double t = Math.Sign(theta == 0.0 ? 1.0 : theta) / (Math.Abs(theta) + Math.Sqrt(theta * theta + 1.0));
                    double c = 1.0 / Math.Sqrt(t * t + 1.0), s = t * c;
                    for (int r = 0; r < n; r++)
                    {
                        double arp = a[r, p], arq = a[r, q];
                        a[r, p] = c * arp - s * arq;
                        a[r, q] = s * arp + c * arq;
                    }
                    for (int r = 0; r < n; r++)
                    {
                        double apr = a[p, r], aqr = a[q, r];
                        a[p, r] = c * apr - s * aqr;
                        a[q, r] = s * apr + c * aqr;
                        double vrp = v[r, p], vrq = v[r, q];
                        v[r, p] = c * vrp - s * vrq;
                        v[r, q] = s * vrp + c * vrq;
                    }
                }
        }

        int[] order = Enumerable.Range(0, n).OrderBy(i => a[i, i]).ToArray();
        if (!(a[order[0], order[0]] > 0.0))
            throw new InvalidDataException("Steifigkeitsmatrix nicht positiv definit");
        File.WriteAllLines("jacobi.out", order.Select(i => "omega^2 = " + a[i, i].ToString("R", inv)));
        File.WriteAllLines("peri.txt", order.Select(i => (2.0 * Math.PI / Math.Sqrt(a[i, i])).ToString("R", inv)));
        File.WriteAllLines("eigenform.txt", order.Select(i =>
        {
            double[] x = Enumerable.Range(0, n).Select(r => v[r, i] / Math.Sqrt(m[r])).ToArray();
            double max = x.OrderByDescending(Math.Abs).First();
            return Line(x.Select(c => c / max).ToArray());
        }));
        Console.WriteLine(string.Format(inv, "JACOBI: {0} Eigenwerte, T1 = {1:f4} s", n, 2.0 * Math.PI / Math.Sqrt(a[order[0], order[0]])));
    }
}
