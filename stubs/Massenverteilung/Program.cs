// Stand-in for the outside program Massenverteilung.exe, the load distribution of the
// computational DIN 4149 evidence (no registry serves it). DIN4149_computational starts it in
// UserPath\din_na after writing input\code.txt, walls.txt, slabdata.txt, masonrytypes.txt and
// switch.txt. It lays a grid of ElemSize cells (switch.txt, cm) over the slab outline without its
// openings, gives each cell to the nearest wall (distance to its axis) or support and writes
// massdata\einheitslasten.txt: one line per wall with its tributary area per length [m²/m], then
// one line per support with its tributary area [m²]. With CalcLoadAreas set (switch.txt) it also
// writes the cells of each wall to massdata\masswall 1_<n>.txt for the load area picture.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

static class Massenverteilung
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

    static double[] Numbers(string line)
    {
        return line.Split(',').Select(s => double.Parse(s.Trim(), CultureInfo.InvariantCulture)).ToArray();
    }

    // a closed polygon: its point count, then the points "x,y"
    static List<double[]> Polygon(string[] lines, ref int k)
    {
        int n = int.Parse(lines[k++].Trim());
        List<double[]> p = new List<double[]>();
        for (int i = 0; i < n; i++)
            p.Add(Numbers(lines[k++]));
        return p;
    }

    static bool Inside(List<double[]> p, double x, double y)
    {
        bool inside = false;
        for (int i = 0, j = p.Count - 1; i < p.Count; j = i++)
            if ((p[i][1] > y) != (p[j][1] > y) && x < (p[j][0] - p[i][0]) * (y - p[i][1]) / (p[j][1] - p[i][1]) + p[i][0])
                inside = !inside;
        return inside;
    }

    static double SegmentDistance(double[] w, double x, double y)
    {
        double dx = w[2] - w[0], dy = w[3] - w[1];
        double t = Math.Max(0.0, Math.Min(1.0, ((x - w[0]) * dx + (y - w[1]) * dy) / (dx * dx + dy * dy)));
        return Math.Sqrt(Math.Pow(x - w[0] - t * dx, 2) + Math.Pow(y - w[1] - t * dy, 2));
    }

    static void Run()
    {
        string input = "input", output = "massdata";
        Console.WriteLine("Lastverteilung: " + File.ReadAllLines(Path.Combine(input, "code.txt"))[0]);
        string[] sw = File.ReadAllLines(Path.Combine(input, "switch.txt"));
        bool writeAreas = sw[5].Trim() == "1";
        int elem = int.Parse(sw[6].Trim());
        if (elem <= 0)
            elem = 10;
        int masonryTypes = File.ReadAllLines(Path.Combine(input, "masonrytypes.txt")).Count(l => l.StartsWith("#"));

        // walls.txt: six values, "floors,1", then per floor its height, "walls,shear walls,supports",
        // the walls "x1,y1,x2,y2,masonry type,shear wall" and the supports "x,y,area"; all floors
        // alike, so the first one is read
        string[] w = File.ReadAllLines(Path.Combine(input, "walls.txt"));
        double[] counts = Numbers(w[8]);
        int nw = (int)counts[0], ns = (int)counts[2];
        List<double[]> elements = new List<double[]>();
        for (int i = 0; i < nw + ns; i++)
        {
            double[] e = Numbers(w[9 + i]);
            if (i < nw && (e[4] < 1 || e[4] > masonryTypes))
                throw new InvalidDataException(string.Format("Wandtyp {0} der Wand {1} fehlt in masonrytypes.txt", e[4], i + 1));
            elements.Add(e);
        }

        // slabdata.txt: per floor "self weight,live load,coefficient", the outline and the openings
        string[] s = File.ReadAllLines(Path.Combine(input, "slabdata.txt"));
        int k = 1;
        List<double[]> outline = Polygon(s, ref k);
        List<List<double[]>> openings = new List<List<double[]>>();
        for (int i = int.Parse(s[k++].Trim()); i > 0; i--)
            openings.Add(Polygon(s, ref k));

        int x0 = (int)Math.Floor(outline.Min(p => p[0])), y0 = (int)Math.Floor(outline.Min(p => p[1]));
        double xMax = outline.Max(p => p[0]), yMax = outline.Max(p => p[1]);
        double[] area = new double[elements.Count];
        List<string>[] cells = new List<string>[nw];
        for (int i = 0; i < nw; i++)
            cells[i] = new List<string>();
        for (int x = x0; x < xMax; x += elem)
            for (int y = y0; y < yMax; y += elem)
            {
                double cx = x + elem / 2.0, cy = y + elem / 2.0;
                if (!Inside(outline, cx, cy) || openings.Any(o => Inside(o, cx, cy)))
                    continue;
                int best = -1;
                double bestDist = double.MaxValue;
                for (int i = 0; i < elements.Count; i++)
                {
                    double d = i < nw ? SegmentDistance(elements[i], cx, cy) : Math.Sqrt(Math.Pow(cx - elements[i][0], 2) + Math.Pow(cy - elements[i][1], 2));
                    if (d < bestDist)
                    {
                        bestDist = d;
                        best = i;
                    }
                }
                area[best] += elem * elem / 10000.0;
                if (best < nw)
                    cells[best].Add(x + " " + y);
            }

        Directory.CreateDirectory(output);
        foreach (string old in Directory.GetFiles(output, "masswall *.txt"))
            File.Delete(old);
        using (StreamWriter sr = new StreamWriter(Path.Combine(output, "einheitslasten.txt")))
        {
            for (int i = 0; i < elements.Count; i++)
            {
                double[] e = elements[i];
                double value = i < nw ? area[i] / (Math.Sqrt(Math.Pow(e[2] - e[0], 2) + Math.Pow(e[3] - e[1], 2)) / 100.0) : area[i];
                sr.WriteLine(value.ToString("R", CultureInfo.InvariantCulture));
                if (writeAreas && i < nw)
                    File.WriteAllLines(Path.Combine(output, string.Format("masswall 1_{0:d3}.txt", i + 1)), cells[i]);
            }
        }
        Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} Wände, {1} Stützen, Deckenfläche {2:f2} m²", nw, ns, area.Sum()));
    }
}
