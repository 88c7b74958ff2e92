/*
 * Static drawing and bookkeeping helpers for a building model. They pick colours for materials,
 * draw the walls, supports, slab outline and labels of one floor, and turn point sets read from
 * text files into load-area borders that drawLoadAreas fills. Wall colours depend on the position
 * of each material type in usedMaterialTypes, which updateUsedTypes maintains, so those counts
 * need to be current before drawFloor runs. CalcWallLoadAreas marks the points in a bool grid and
 * follows region edges step by step with searchNextPoint. The remaining members hand out next ids
 * in the shared material collections and read or write the licensed masonry collection as XML.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
	/// <summary>
	/// Holds only static members; the lists and collections below are shared by every caller in the
	/// process.
	/// </summary>
	public class Basics
	{
		#region Constants, static membervariables
		#region constants
		/// <summary>
		/// Size of a colour palette; GetMaterialColor and GetSupportMaterialColor wrap their index
		/// with it, so the colors array passed to them needs at least this many entries.
		/// </summary>
		public const int NumberOfColors = 10;
		#endregion

		#region static membervariables
		// user data folder
		public static readonly string UserPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ZALRINIX";
		// licenced masonry collection
		public static readonly string licencedMasonryDB_File = "Produkte.xml";
		// extended wall Colors for individual walls
		public static readonly Color[] StandardWallColors = new Color[NumberOfColors]{
				   Color.FromArgb(0x00, 0xC0, 0x00),
				   Color.FromArgb(0x00, 0x00, 0xFF),
				   Color.FromArgb(0x00, 0xC0, 0xFF),
				   Color.FromArgb(0x00, 0xC0, 0xC0),
				   Color.FromArgb(0xC0, 0xC0, 0x00),
				   Color.FromArgb(0x00, 0x80, 0xFF),
				   Color.FromArgb(0x00, 0x00, 0xC0),
				   Color.FromArgb(0x00, 0x80, 0x00),
				   Color.FromArgb(0x00, 0x00, 0x80),
				   Color.FromArgb(0x00, 0x80, 0x80)
			   };
		// color static Variable for xtra floor
		private static Color xtraFloorColor = Color.Brown;
		// color transparency for xtra floor
		private static int xtraFloorTransp = 30;
		// used types for statistics, homogenous walls...
		public static List<MasonryCounter> usedMasonryTypes = new List<MasonryCounter>();
		/// <summary>
		/// The position of a type in this list is its palette index in GetMaterialColor, so
		/// removing an entry shifts the colour of every type after it.
		/// </summary>
		public static List<MaterialCounter> usedMaterialTypes = new List<MaterialCounter>();
		// material collections
		public static MaterialCollections matLists = new MaterialCollections();
		/// <summary>
		/// Collection that GiveNext*Id reads when called with std set to true; matLists is used
		/// otherwise.
		/// </summary>
		public static MaterialCollections matListsStd = new MaterialCollections();
		#endregion
		#endregion

		#region getMaterialColor
		/// <summary>
		/// Looks the material type up in usedMaterialTypes and uses its position, wrapped to the
		/// palette size, as the index into colors; the int entries are packed ARGB values.
		/// </summary>
		public static Color GetMaterialColor(int[] colors, int mtype)
		{
			MaterialCounter mc = new MaterialCounter(mtype);
			// IndexOf compares through MaterialCounter.Equals, which matches on materialType only,
			// so the count of the temporary counter does not matter.
			int matIdx = usedMaterialTypes.IndexOf(mc);
			if (-1 == matIdx)
			{
				return Color.DarkGray;
			}
			// For example, a type at position 12 wraps to 12 % 10 = 2 and takes colors[2].
			return Color.FromArgb(colors[matIdx % NumberOfColors]);
		}
		#endregion

		#region getSupportMaterialColor
		/// <summary>
		/// Unlike GetMaterialColor, the support material type itself is the palette index, with no
		/// lookup in a usage list.
		/// </summary>
		public static Color GetSupportMaterialColor(int[] colors, int mtype)
		{
			if (mtype < 0)
			{
				return Color.DarkGray;
			}
			// For example, mtype 13 gives colors[3]. Any negative type has already returned
			// DarkGray.
			return Color.FromArgb(colors[mtype % NumberOfColors]);
		}
		#endregion

		#region CalcColor
		/// <summary>
		/// Builds colour number colorNr by reading the value step * colorNr + 1 as three base-5
		/// digits, one each for blue, red and green. Each digit lowers its channel from upperColor
		/// in steps of 64.
		/// </summary>
		public static Color CalcColor(int colorNr, int maxColors, bool darkPreferred)
		{
			int step = 1;
			// Fewer colours give a larger step, which spreads them further apart in the base-5
			// sequence: 12 or fewer use 8, up to 25 use 4, up to 50 use 2, and more than 50 use 1.
			if (maxColors <= 50)
			{
				if (maxColors <= 25)
				{
					if (maxColors <= 12)
					{
						step = 8;
					}
					else
					{
						step = 4;
					}
				}
				else
				{
					step = 2;
				}
			}
			// With darkPreferred the channels start from 192 instead of 255, so digits 3 and 4
			// both clamp to 0.
			int upperColor = 255;
			if (darkPreferred)
			{
				upperColor = 192;
			}

			// Example: maxColors 10 gives step 8, so colorNr 2 gives curCol 17. That is digits 2,
			// 3 and 0 for B, R and G, giving B = 255 - 128 = 127, R = 255 - 192 = 63 and G = 255.
			int curCol = (step * colorNr) + 1;

			// Math.Max clamps digit 4, which would give 255 - 256 = -1, to 0. Each channel
			// therefore stays within the 0 to 255 range that Color.FromArgb accepts.
			int B = Math.Max(upperColor - ((curCol % 5) * 64), 0);
			int R = Math.Max(upperColor - (((curCol / 5) % 5) * 64), 0);
			int G = Math.Max(upperColor - (((curCol / 25) % 5) * 64), 0);

			Color color = Color.FromArgb(R, G, B);

			return color;
		}
		#endregion

		#region drawCoords
		/// <summary>
		/// draws the view direction of X and Y axes
		/// </summary>
		/// <param name="g">Graphics object</param>
		public static void drawCoords(Graphics g)
		{
			// Draws at the origin of the current transform. The caller places and scales it; the
			// font is disposed at the end.
			Font f = new Font("Arial", 11.0f);

			// x-axis
			g.DrawLine(Pens.Black, 0, 0, 35, 0);
			// The two short lines meeting at (35, 0) form the arrow head of the x axis; the same
			// is done at (0, 35) for y.
			g.DrawLine(Pens.Black, 35, 0, 28, -3);
			g.DrawLine(Pens.Black, 35, 0, 28, 3);
			// y-axis
			g.DrawLine(Pens.Black, 0, 0, 0, 35);
			g.DrawLine(Pens.Black, 0, 35, -3, 28);
			g.DrawLine(Pens.Black, 0, 35, 3, 28);

			// Saves the graphics state so that the label transforms set below are undone by the
			// Restore at the end.
			GraphicsState state = g.Save();

			// Both matrices flip y, so the text reads upright when the caller's transform points y
			// upwards. mx puts "x" just past the x arrow tip and centres it vertically on the
			// axis. my puts "y" above the y arrow tip, spanning from 36 to 36 + font height.
			Matrix mx = new Matrix(1.0f, 0.0f, 0.0f, -1.0f, 38, f.Height / 2.0f);
			Matrix my = new Matrix(1.0f, 0.0f, 0.0f, -1.0f, -4, 36 + f.Height);

			Matrix oldTransform = g.Transform.Clone();

			Matrix tmp1 = oldTransform.Clone();
			// Matrix.Multiply prepends by default, so mx is applied first and the caller's
			// transform afterwards. The label is therefore placed in the caller's coordinates.
			tmp1.Multiply(mx);
			g.Transform = tmp1;

			g.DrawString("x", f, Brushes.Black, 0.0f, 0.0f, StringFormat.GenericTypographic);

			Matrix tmp2 = oldTransform.Clone();
			tmp2.Multiply(my);
			g.Transform = tmp2;

			g.DrawString("y", f, Brushes.Black, 0.0f, 0.0f, StringFormat.GenericTypographic);

			// Restores the transform that was active on entry.
			g.Restore(state);
			f.Dispose();
		}
		#endregion

		#region drawFloor

		/// <summary>
		/// draws the floor and the contained walls, supports and slabs
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="building">building object</param>
		public static void drawFloor(Graphics g, int[] colors, Building building)
		{
			// Draws floor 0 with nothing selected, marked or shown as concrete.
			drawFloor(g, colors, building, 0);
		}

		/// <summary>
		/// draws the floor and the contained walls, supports and slabs
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="building">building object</param>
		/// <param name="floorNr">number of floor</param>
		public static void drawFloor(Graphics g, int[] colors, Building building, int floorNr)
		{
			// Chains to the six-parameter overload with empty selection lists.
			drawFloor(g, colors, building, new List<int>(), new List<int>(), floorNr);
		}
		// drawFloor with an additional bool parameter extraFloor
		public static void drawFloor(Graphics g, int[] colors, Building building, int floorNr, bool extraFloor)
		{
			// Draws one floor in the uniform extra-floor colour, with empty id lists.
			drawFloor(g, colors, building, new List<int>(), new List<int>(), new List<int>(), new List<int>(), floorNr, extraFloor);
		}

		/// <summary>
		/// draws the floor and the contained walls, supports and slabs
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="building">building object</param>
		/// <param name="selectedWallIds">selected walls by id</param>
		/// <param name="selectedSupportIds">selected masonry-supports by id</param>
		/// <param name="floorNr">number of floor</param>
		public static void drawFloor(
			Graphics g,
			int[] colors,
			Building building,
			List<int> selectedWallIds,
			List<int> selectedSupportIds,
			int floorNr
		)
		{
			// All overloads end in the nine-parameter version; this one passes empty marked and
			// concrete lists and a normal floor.
			drawFloor(g, colors, building, selectedWallIds, selectedSupportIds, new List<int>(), new List<int>(), floorNr, false);
		}
		/// <summary>
		/// draws the floor
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="building">building object</param>
		/// <param name="floorNr">number of floor</param>
		/// <param name="markedWallIds">marked walls by id</param>
		/// <param name="concreteWallIds">concrete walls by id</param>
		public static void drawFloor(Graphics g, int[] colors, Building building, List<int> markedWallIds, int floorNr, List<int> concreteWallIds)
		{
			// The id lists hold positions in the floor's walls or supports list, not object ids.
			drawFloor(g, colors, building, new List<int>(), new List<int>(), markedWallIds, concreteWallIds, floorNr, false);
		}

		/// <summary>
		/// draws the floor
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="building">building object</param>
		/// <param name="selectedWallIds">selected walls by id</param>
		/// <param name="selectedSupportIds">selected masonry-supports by id</param>
		/// <param name="floorNr">number of floor</param>
		/// <param name="markedWallIds">marked walls by id</param>
		public static void drawFloor(
			Graphics g,
			int[] colors,
			Building building,
			List<int> selectedWallIds,
			List<int> selectedSupportIds,
			List<int> markedWallIds,
			List<int> concreteWallIds,
			int floorNr,
			bool extraFloor)
		{
			// Half-transparent white backing drawn behind each label so that the text stays
			// readable over walls.
			SolidBrush sb = new SolidBrush(Color.FromArgb(128, Color.White));
			Font f = new Font("Times New Roman", 20.0f);
			SizeF stringSize = SizeF.Empty;
			PointF position = PointF.Empty;
			string text = string.Empty;

			GraphicsState state = null;

			// Copy of the caller's transform; each label transform is built from it, so labels do
			// not compound on one another.
			Matrix oldTransform = g.Transform.Clone();
			Matrix tr = null;
			Matrix tmp = null;

            // Three candidate colours for marked walls; barvazískaná below picks one of them.
            System.Drawing.Color znakračervené = System.Drawing.Color.FromArgb(255, 0, 0),
                znakčervené = System.Drawing.Color.FromArgb(213, 70, 202),
                znakčervené2 = System.Drawing.Color.FromArgb(186, 139, 44);

            bool znak1 = false, znak2 = false;
            System.Drawing.Color materialColor;
            // Sets znak1 and znak2 by comparing each used material's palette colour with the first
            // two candidate colours; each pass overwrites both flags.
            foreach (MaterialCounter id in Basics.usedMaterialTypes)
            {
                materialColor = Basics.GetMaterialColor(colors, id.materialType);
                znak1 = Color.FromArgb(255, 0, 0) == materialColor;
                znak2 = Color.FromArgb(213, 70, 202) == materialColor;
            }

            // barvazískaná is the colour given to walls whose position is in markedWallIds.
            System.Drawing.Color barvazískaná =
                      znak1 ? (znak2 ? znakčervené2 : znakčervené)
                    : znakračervené;

			// Walls are drawn first, then supports, then the slab outline and openings, and labels
			// last, so labels sit on top.
			foreach (Wall wall in building.floors[floorNr].walls)
			{
				Color clr = Basics.GetMaterialColor(colors, wall.MaterialType);
				// A new pen for each wall; its width is the wall's Width divided by 10, so it
				// scales with the wall.
				using (Pen p = new Pen(Color.Empty))
				{
					// Stärke wird in Zentimeter umgerechnet
					p.Width = wall.Width / 10.0f;

					if (clr != Color.Empty)
					{
						// draw wall
						p.Color = clr;

						// The colour rules are applied in a fixed order, and each later rule
						// overrides the earlier ones: marked, then concrete (black), then
						// selected, then extra floor.
						if (markedWallIds.Contains(building.floors[floorNr].walls.IndexOf(wall)))
						{
                            p.Color = barvazískaná;
						}

						if (concreteWallIds.Contains(building.floors[floorNr].walls.IndexOf(wall)))
						{
							p.Color = Color.Black;
						}

						// draw selection ?
						if (selectedWallIds.Contains(building.floors[floorNr].walls.IndexOf(wall)))
						{
							// A selected wall is drawn as its material colour at alpha 64. This is
							// based on clr, not on a marked or concrete colour already set.
							p.Color = Color.FromArgb(64, clr);
						}

						// On an extra floor, every wall gets the same faint colour: xtraFloorColor
						// at alpha 30 of 255.
						if (extraFloor)
						{
							p.Color = Color.FromArgb(xtraFloorTransp, xtraFloorColor);
						}

						// The wall is drawn as a line from (X1, Y1) to (X2, Y2), with its
						// thickness carried by the pen width.
						g.DrawLine(p, (float)(wall.X1), (float)(wall.Y1), (float)(wall.X2), (float)(wall.Y2));
					}
				}
			}

			foreach (Support support in building.floors[floorNr].supports)
			{
				// Support colours come from the material type directly, so a negative type shows
				// as DarkGray.
				Color clr = Basics.GetSupportMaterialColor(colors, support.MaterialType);
				using (SolidBrush b = new SolidBrush(clr))
				{
					if (clr != Color.Empty)
					{
						// is the support selected?
						if (selectedSupportIds.Contains(building.floors[floorNr].supports.IndexOf(support)))
						{
							b.Color = Color.FromArgb(64, clr);
						}

						if (extraFloor)
						{
							b.Color = Color.FromArgb(xtraFloorTransp, xtraFloorColor);
						}

						float dim = 0; // Breite und Höhe entsprechen den Außenmaßen

						// draw support
						dim = (float)(Math.Sqrt(support.Area)) / 10.0f;

						// The support is drawn as a square centred on (X, Y) with side sqrt(Area)
						// / 10. For example, an area of 40000 gives a square 20 wide.
						g.FillRectangle(b, (float)(support.X - (dim / 2.0f)), (float)(support.Y - (dim / 2.0f)), dim, dim);

					}
				}
			}

			using (Pen p = new Pen(Color.Black))
			{
				// Slab border
				float[] dashValues = { 6, 3 };
				// The slab border is dashed 6 on, 3 off in units of the pen width.
				p.DashPattern = dashValues;

				if (extraFloor)
				{
					p.Color = Color.FromArgb(xtraFloorTransp, xtraFloorColor);
					p.Width = 5f;
					// On an extra floor, the slab border becomes a thick, faint solid line.
					p.DashStyle = DashStyle.Solid; ;
				}

				// DrawLines needs at least two points, so a polygon with zero or one point is
				// skipped.
				if (building.floors[floorNr].slab.edgePolygon.Count > 1)
				{
					// One extra slot repeats the first point at the end, which closes the polygon
					// when drawn with DrawLines.
					PointF[] Slab = new PointF[building.floors[floorNr].slab.edgePolygon.Count + 1];
					building.floors[floorNr].slab.edgePolygon.CopyTo(Slab);
					Slab[Slab.Length - 1] = building.floors[floorNr].slab.edgePolygon[0];
					g.DrawLines(p, Slab);
				}
				// Slab-Openings border
				float[] dashValues2 = { 2, 1 };
				// Setting DashPattern switches the pen back to a custom dash, so openings are
				// drawn dashed 2 on, 1 off, even on an extra floor.
				p.DashPattern = dashValues2;
				foreach (List<PointF> open in building.floors[floorNr].slab.openings)
				{
					if (open.Count > 1)
					{
						PointF[] opening = new PointF[open.Count + 1];
						open.CopyTo(opening);
						opening[opening.Length - 1] = open[0];
						g.DrawLines(p, opening);
					}
				}

				// Labels are drawn only for a normal floor.
				if (!extraFloor)
				{
					// Wände und Stützen beschriften
					foreach (Wall wall in building.floors[floorNr].walls)
					{
						// Each label saves and restores the graphics state so that its transform
						// does not carry over to the next label.
						state = g.Save();

						text = wall.NameText;
						stringSize = g.MeasureString(text, f);
						// Flips y so the text reads upright, and moves the text origin to the wall
						// midpoint shifted left by half the text width and up by half its height.
						// This centres the label on the wall.
						tr = new Matrix(1.0f, 0.0f, 0.0f, -1.0f, (float)(wall.X1 + (wall.X2 - wall.X1) / 2.0 - stringSize.Width / 2.0), (float)(wall.Y1 + (wall.Y2 - wall.Y1) / 2.0 + stringSize.Height / 2.0));
						tmp = oldTransform.Clone();
						tmp.Multiply(tr);
						g.Transform = tmp;
						// position is always (0, 0), so the backing rectangle and the text both
						// start at the origin of the label transform.
						g.FillRectangle(sb, position.X, position.Y, stringSize.Width, stringSize.Height);
						g.DrawString(text, f, Brushes.Black, position);
						g.Restore(state);
					}

					foreach (Support support in building.floors[floorNr].supports)
					{
						state = g.Save();
						text = support.NameText;
						stringSize = g.MeasureString(text, f);
						// A support label is not centred: its top-left corner goes on the support
						// centre, and after the flip the text runs downwards from there.
						tr = new Matrix(1.0f, 0.0f, 0.0f, -1.0f, (float)(support.X), (float)(support.Y));
						tmp = oldTransform.Clone();
						tmp.Multiply(tr);
						g.Transform = tmp;
						g.FillRectangle(sb, position.X, position.Y, stringSize.Width, stringSize.Height);
						g.DrawString(text, f, Brushes.Black, position);
						g.Restore(state);
					}
				}
				// The font and backing brush are used only by the labels, so they are disposed
				// here, after the last label.
				f.Dispose();
				sb.Dispose();
			}

		}
		#endregion

		#region CalcWallLoadAreas, drawLoadAreas
		/// <summary>
		/// searches the next point pertaining to an structure
		/// </summary>
		/// <param name="cloud">point set</param>
		/// <param name="sizeX">extends in x</param>
		/// <param name="sizeY">extends in y</param>
		/// <param name="x">start point x-coordinate</param>
		/// <param name="y">start point y-coordinate</param>
		/// <param name="dir">start search direction</param>
		private enum SearchDir { up, upright, right, downright, down, downleft, left, upleft };
		/// <summary>
		/// Moves (x, y) along the edge of the set cells in cloud, starting in direction dir. y
		/// grows upwards. On return, x and y hold the next corner of the edge and dir holds the
		/// direction to try next. The straight cases run along a column or row while the cell on
		/// the outer side stays empty. The diagonal cases step while the diagonal cell is set and
		/// the straight neighbour is not. Together they go round a region in the order up, right,
		/// down, left.
		/// </summary>
		private static void searchNextPoint(bool[,] cloud, int sizeX, int sizeY, ref int x, ref int y, ref SearchDir dir)
		{
			bool first = true;
			switch (dir)
			{
				case SearchDir.up:
					// At the left edge of the grid there is no outer column to check, so the walk
					// only needs the cells to be set.
					if (0 == x)
					{
						while (++y < sizeY && cloud[x, y]) ;
						// The loop overshoots by one row, to the first cell that breaks the rule,
						// so this steps back to the last valid cell.
						--y;
						if (y + 1 < sizeY)
						{
							dir = SearchDir.upright;
						}
						else
						{
							dir = SearchDir.right;
						}
					}
					else
					{
						while (++y < sizeY && !cloud[x - 1, y] && cloud[x, y]) ;
						--y;
						// If the cell up-left of the stop point is set, the edge bends outwards
						// and the walk goes diagonally up-left; otherwise it turns up-right.
						if ((y + 1 < sizeY) && cloud[x - 1, y + 1])
						{
							dir = SearchDir.upleft;
						}
						else
						{
							dir = SearchDir.upright;
						}
					}
					break;

				case SearchDir.right:
					// At the top row the walk runs right along the grid edge. Elsewhere it stops
					// where the row above becomes set, because the edge then turns upwards.
					if ((sizeY - 1) == y)
					{
						while (++x < sizeX && cloud[x, y]) ;
						--x;
						if (x + 1 < sizeX)
						{
							dir = SearchDir.downright;
						}
						else
						{
							dir = SearchDir.down;
						}
					}
					else
					{
						while (++x < sizeX && !cloud[x, y + 1] && cloud[x, y]) ;
						--x;
						if ((x + 1 < sizeX) && cloud[x + 1, y + 1])
						{
							dir = SearchDir.upright;
						}
						else
						{
							dir = SearchDir.downright;
						}
					}
					break;

				case SearchDir.down:
					// Mirror of the up case for the right edge: the walk goes down, with the
					// column to the right as the outer side.
					if ((sizeX - 1) == x)
					{
						while (--y > -1 && cloud[x, y]) ;
						++y;
						if (y - 1 > -1)
						{
							dir = SearchDir.downleft;
						}
						else
						{
							dir = SearchDir.left;
						}
					}
					else
					{
						while (--y > -1 && !cloud[x + 1, y] && cloud[x, y]) ;
						++y;
						if ((y - 1 > -1) && cloud[x + 1, y - 1])
						{
							dir = SearchDir.downright;
						}
						else
						{
							dir = SearchDir.downleft;
						}
					}
					break;

				case SearchDir.left:
					// Mirror of the right case on the bottom row: the walk goes left, with the row
					// below as the outer side.
					if (0 == y)
					{
						while (--x > -1 && cloud[x, y]) ;
						++x;
						if (x - 1 > -1)
						{
							dir = SearchDir.upleft;
						}
						else
						{
							dir = SearchDir.up;
						}
					}
					else
					{
						while (--x > -1 && !cloud[x, y - 1] && cloud[x, y]) ;
						++x;
						if ((x - 1 > -1) && cloud[x - 1, y - 1])
						{
							dir = SearchDir.downleft;
						}
						else
						{
							dir = SearchDir.upleft;
						}
					}
					break;

				case SearchDir.upright:
				// first lets the first diagonal step ignore the outer-side check, so the walk can
				// leave the corner it arrived at. Later steps need the outer diagonal cell (x - 1,
				// y + 1) to be empty.
				while (((x + 1 < sizeX) && (y + 1 < sizeY)) && ((first || !(x > 0) || !cloud[x - 1, y + 1]) && !cloud[x, y + 1] && cloud[x + 1, y + 1]))
				{
					++x; ++y;
					first = false;
				}
				// Picks the next direction from where the diagonal stopped: grid edges first, then
				// whether the outer cell, the cell above or neither is set.
				if (y + 1 >= sizeY)
				{
					if (x + 1 >= sizeX)
					{
						dir = SearchDir.down;
					}
					else
					{
						dir = SearchDir.right;
					}
				}
				else
				{
					if (x + 1 >= sizeX)
					{
						if (cloud[x, y + 1])
						{
							dir = SearchDir.up;
						}
						else
						{
							dir = SearchDir.down;
						}
					}
					else
					{
						if ((x > 0) && cloud[x - 1, y + 1])
						{
							dir = SearchDir.upleft;
						}
						else
						{
							if (cloud[x, y + 1])
							{
								dir = SearchDir.up;
							}
							else
							{
								dir = SearchDir.right;
							}
						}
					}
				}
					break;

				case SearchDir.downright:
				// Same scheme as upright, turned a quarter clockwise: steps right and down while
				// the cell to the right is empty and the cell right-down is set.
				while (((x + 1 < sizeX) && (y - 1 > -1)) && ((first || !(y < sizeY - 1) || !cloud[x + 1, y + 1]) && !cloud[x + 1, y] && cloud[x + 1, y - 1]))
				{
					++x; --y;
					first = false;
				}
				if (x + 1 >= sizeX)
				{
					if (y - 1 < 0)
					{
						dir = SearchDir.left;
					}
					else
					{
						dir = SearchDir.down;
					}
				}
				else
				{
					if (y - 1 < 0)
					{
						if (cloud[x + 1, y])
						{
							dir = SearchDir.right;
						}
						else
						{
							dir = SearchDir.left;
						}
					}
					else
					{
						if ((y < sizeY - 1) && cloud[x + 1, y + 1])
						{
							dir = SearchDir.upright;
						}
						else
						{
							if (cloud[x + 1, y])
							{
								dir = SearchDir.right;
							}
							else
							{
								dir = SearchDir.down;
							}
						}
					}
				}
					break;

				case SearchDir.downleft:
				// Same scheme, heading left and down; the outer-side check uses cell (x + 1, y -
				// 1).
				while (((x - 1 > -1) && (y - 1 > -1)) && ((first || !(x < sizeX - 1) || !cloud[x + 1, y - 1]) && !cloud[x, y - 1] && cloud[x - 1, y - 1]))
				{
					--x; --y;
					first = false;
				}
				if (y - 1 < 0)
				{
					if (x - 1 < 0)
					{
						dir = SearchDir.up;
					}
					else
					{
						dir = SearchDir.left;
					}
				}
				else
				{
					if (x - 1 < 0)
					{
						if (cloud[x, y - 1])
						{
							dir = SearchDir.down;
						}
						else
						{
							dir = SearchDir.up;
						}
					}
					else
					{
						if ((x < sizeX - 1) && cloud[x + 1, y - 1])
						{
							dir = SearchDir.downright;
						}
						else
						{
							if (cloud[x, y - 1])
							{
								dir = SearchDir.down;
							}
							else
							{
								dir = SearchDir.left;
							}
						}
					}
				}
					break;

				case SearchDir.upleft:
				// Same scheme, heading left and up; the outer-side check uses cell (x - 1, y - 1).
				while (((x - 1 > -1) && (y + 1 < sizeY)) && ((first || !(y > 0) || !cloud[x - 1, y - 1]) && !cloud[x - 1, y] && cloud[x - 1, y + 1]))
				{
					--x; ++y;
					first = false;
				}
				if (x - 1 < 0)
				{
					if (y + 1 >= sizeY)
					{
						dir = SearchDir.right;
					}
					else
					{
						dir = SearchDir.up;
					}
				}
				else
				{
					if (y + 1 >= sizeY)
					{
						if (cloud[x - 1, y])
						{
							dir = SearchDir.left;
						}
						else
						{
							dir = SearchDir.right;
						}
					}
					else
					{
						if ((y > 0) && cloud[x - 1, y - 1])
						{
							dir = SearchDir.downleft;
						}
						else
						{
							if (cloud[x - 1, y])
							{
								dir = SearchDir.left;
							}
							else
							{
								dir = SearchDir.up;
							}
						}
					}
				}
					break;
			}
		}

		/// <summary> 
		/// calculates the load areas of walls
		/// </summary>
		/// <param name="b">building object</param>
		/// <param name="searchDir">search directory</param>
		/// <param name="elementSize">dimension of testelement</param>
		public static List<List<List<Point>>> CalcWallLoadAreas(Building b, string searchDir, int elementSize)
		{
			// Reads one point set per matching file in searchDir, marks each set in a grid of
			// elementSize cells and traces the borders of its regions. The result holds one entry
			// per file: a list of closed border polygons in the original coordinates. Any
			// exception, for example a bad number, a short line or an elementSize of 0, is shown
			// in a message box and yields an empty list.
			List<List<Point>> points = null;
			try
			{
				// load points
				points = new List<List<Point>>(b.floors[0].walls.Count);
				// Only files matching "masswall 1*.txt" are read. Each file gives one list, in the
				// order returned by Directory.GetFiles.
				foreach (string filename in Directory.GetFiles(searchDir, "masswall 1*.txt"))
				{
					if (File.Exists(filename))
					{
						List<Point> singlePoints = new List<Point>();
						using (StreamReader sr = new StreamReader(filename))
						{
							string line;
							while ((line = sr.ReadLine()) != null)
							{
								// A null separator array splits on whitespace and
								// RemoveEmptyEntries drops repeated blanks, so each line needs at
								// least two integers: x and y.
								string[] param = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);

								singlePoints.Add(new Point(
									Convert.ToInt32(param[0]), Convert.ToInt32(param[1])
									));
							}
						}
						points.Add(singlePoints);
					}
				}

				// bitparse the points and calculate borders
				List<List<List<Point>>> retArray = new List<List<List<Point>>>(points.Count);
				int elSize = elementSize;

				foreach (List<Point> pointList in points)
				{
					// A set with zero or one point still gets an empty entry, so that result
					// positions keep matching file positions.
					if (pointList.Count <= 1)
					{
						retArray.Add(new List<List<Point>>());
					}
					else
					{
						#region cloud parse preparation
						// Bounding box of the set. The maxima start at 0, so they are never below
						// 0.
						int cpMinX = Int32.MaxValue, cpMaxX = 0, cpMinY = Int32.MaxValue, cpMaxY = 0;
						for (int i = 0; i < pointList.Count; ++i)
						{
							cpMinX = Math.Min(cpMinX, pointList[i].X);
							cpMaxX = Math.Max(cpMaxX, pointList[i].X);
							cpMinY = Math.Min(cpMinY, pointList[i].Y);
							cpMaxY = Math.Max(cpMaxY, pointList[i].Y);
						}
						int endX = -1, minY = Int32.MaxValue, endY = -1;
						// Example: X values from 100 to 400 with elSize 50 give 300 / 50 + 1 = 7
						// columns. Integer division drops the remainder.
						int cpSizeX = (cpMaxX - cpMinX) / elSize + 1;
						int cpSizeY = (cpMaxY - cpMinY) / elSize + 1;
						bool[,] cloudPoints = new bool[cpSizeX, cpSizeY];
						foreach (Point cpPoint in pointList)
						{
							// Each point marks the cell it falls into, and several points may
							// share one cell.
							cloudPoints[(cpPoint.X - cpMinX) / elSize, (cpPoint.Y - cpMinY) / elSize] = true;
						}
						#endregion

						List<List<Point>> loadAreaBorder = new List<List<Point>>();
						// Tracing starts at column 0, in the row of the first point in the file.
						Point startPoint = new Point(0, (pointList[0].Y - cpMinY) / elSize);
						Stack<Point> startPoints = new Stack<Point>();

						startPoints.Push(new Point(startPoint.X, startPoint.Y));

						Stack<SearchDir> startSearchDirections = new Stack<SearchDir>();

						int curX = 0, curY = 0;
						SearchDir startSearchDir = SearchDir.up;


						#region preparation of first startSearchDir
						// Chooses the first direction from the start cell's neighbours: up if the
						// cell above is set, up-right if the diagonal is set, down at the right
						// grid edge, down-right if the right cell is empty, and right otherwise.
						curX = startPoint.X; curY = startPoint.Y;
						if ((curY + 1 < cpSizeY) && cloudPoints[curX, curY + 1])
						{
							startSearchDir = SearchDir.up;
						}
						else
						{
							if ((curY + 1 < cpSizeY) && ((curX + 1 < cpSizeX) && cloudPoints[curX + 1, curY + 1]))
							{
								startSearchDir = SearchDir.upright;
							}
							else
							{
								if (curX + 1 >= cpSizeX)
								{
									startSearchDir = SearchDir.down;
								}
								else
								{
									if (!cloudPoints[curX + 1, curY])
									{
										startSearchDir = SearchDir.downright;
									}
									else
									{
										startSearchDir = SearchDir.right;
									}
								}
							}
						}
						#endregion


						startSearchDirections.Push(startSearchDir);
						SearchDir curSearchDir = SearchDir.up;
						// Each start point has a matching start direction on the parallel stack;
						// both stacks are pushed and popped together.
						while (0 < startPoints.Count)
						{
							#region assignment of startSearchDir
							startPoint = startPoints.Pop();
							startSearchDir = startSearchDirections.Pop();
							curX = startPoint.X; curY = startPoint.Y;
							List<Point> loadAreaBorderPoints = new List<Point>();
							loadAreaBorderPoints.Add(startPoint);
							// endX, minY and endY record the extent of everything traced so far.
							// The search for further regions below starts past this extent.
							endX = Math.Max(endX, startPoint.X);
							minY = Math.Min(minY, startPoint.Y);
							endY = Math.Max(endY, startPoint.Y);
							#endregion
							do
							{
								#region search-algorithm for all other points
								//search else points and add to List if found
								searchNextPoint(cloudPoints, cpSizeX, cpSizeY, ref curX, ref curY, ref startSearchDir);
								loadAreaBorderPoints.Add(new Point(curX, curY));
								endX = Math.Max(endX, curX);
								minY = Math.Min(minY, curY);
								endY = Math.Max(endY, curY);
								#endregion
							}
							// Tracing continues until it is back at the start point. It needs at
							// least three points, and a fourth when the first three are the same
							// cell, so a trace cannot end before it has moved.
							while ((2 >= loadAreaBorderPoints.Count)
								|| ((3 == loadAreaBorderPoints.Count) && (loadAreaBorderPoints[0] == loadAreaBorderPoints[1]) && (loadAreaBorderPoints[1] == loadAreaBorderPoints[2]))
								|| (!(loadAreaBorderPoints[loadAreaBorderPoints.Count - 1] == startPoint)));

                            #region Glättung unnötiger Knicke
                            // doppelte aufeinanderfolgende Punkte entfernen
							List<Point> enhLoadAreaBorderPoints = new List<Point>();
							// Converts cells back to coordinates and drops consecutive repeats.
							// For example, cell (2, 3) with a minimum of (100, 200) and elSize 50
							// gives (200, 350).
							enhLoadAreaBorderPoints.Add(new Point(
								cpMinX + loadAreaBorderPoints[0].X * elSize, cpMinY + loadAreaBorderPoints[0].Y * elSize
								)
							);
							for (int i = 1; i < loadAreaBorderPoints.Count; ++i)
							{
								if (loadAreaBorderPoints[i] != loadAreaBorderPoints[i - 1])
								{
									enhLoadAreaBorderPoints.Add(new Point(
										cpMinX + loadAreaBorderPoints[i].X * elSize, cpMinY + loadAreaBorderPoints[i].Y * elSize
										)
									);
								}
							}
							loadAreaBorder.Add(enhLoadAreaBorderPoints);
							#endregion
                            #region Suchalgorithmus für Punkte im elementesetzraum, von wo aus Verbeiterung nach Randpunkten realisiert wird
                            // New regions are searched for only once every pending start has been
                            // traced.
                            if (0 == startPoints.Count)
							{
								// search for further boxes downwards
								if (endY < cpSizeY - 1)
								{
									// Scans the rows above endY for the first set cell, taking the
									// leftmost cell of that row.
									for (curY = endY + 1; curY < cpSizeY; ++curY)
									{
										for (curX = 0; curX < cpSizeX && !cloudPoints[curX, curY]; ++curX) ;
										if ((curX < cpSizeX) && cloudPoints[curX, curY]) break;
									}

									// A scan result that is not a set cell rejects the point set
									// with an ApplicationException. The catch below turns this
									// into a message box and an empty result.
									if ((curX < cpSizeX) && (curY < cpSizeY) && !cloudPoints[curX, curY])
									{
										throw new ApplicationException("Fehlerhafte Punktmengen bei Lasteinzugsflächen");
									}

									int oldCurX = curX, oldCurY = curY;
									// Calls searchNextPoint from up-left until the position
									// changes or the direction returns to up-left. The cell
									// reached becomes the new start, with the direction the search
									// left behind.
									curSearchDir = SearchDir.upleft;
									do
									{
										searchNextPoint(cloudPoints, cpSizeX, cpSizeY, ref curX, ref curY, ref curSearchDir);

									} while (curX == oldCurX && (curY == oldCurY && curSearchDir != SearchDir.upleft));

									// A point already waiting on the stack is not pushed again.
									if (!(startPoints.Contains(new Point(curX, curY))))
									{
										startPoints.Push(new Point(curX, curY));
										startSearchDirections.Push(curSearchDir);
									}
								}

								// search for further boxes rightwards
								if (endX < cpSizeX - 1)
								{
									// Scans the columns right of endX from the top row down; the
									// new start is then found by a search beginning up-right.
									for (curX = endX + 1; curX < cpSizeX; ++curX)
									{
										for (curY = cpSizeY - 1; curY > -1 && !cloudPoints[curX, curY]; --curY) ;
										if ((curY > -1) && cloudPoints[curX, curY]) break;
									}

									if ((curX < cpSizeX) && (curY > -1) && !cloudPoints[curX, curY])
									{
										throw new ApplicationException("Fehlerhafte Punktmengen bei Lasteinzugsflächen");
									}

									int oldCurX = curX, oldCurY = curY;
									curSearchDir = SearchDir.upright;
									do
									{
										searchNextPoint(cloudPoints, cpSizeX, cpSizeY, ref curX, ref curY, ref curSearchDir);

									} while (curX == oldCurX && (curY == oldCurY && curSearchDir != SearchDir.upright));

									if (!(startPoints.Contains(new Point(curX, curY))))
									{
										startPoints.Push(new Point(curX, curY));
										startSearchDirections.Push(curSearchDir);
									}
								}

								// search for further boxes leftwards
								if (0 < minY && (curY = minY - 1) > -1)
								{
									// Scans the rows below minY, each from the right; the new
									// start is found by a search beginning down-right.
									for (; curY > -1; --curY)
									{
										for (curX = cpSizeX - 1; curX > -1 && !cloudPoints[curX, curY]; --curX) ;
										if ((curX > -1) && cloudPoints[curX, curY]) break;
									}

									if ((curX > -1) && (curY > -1) && !cloudPoints[curX, curY])
									{
										throw new ApplicationException("Fehlerhafte Punktmengen bei Lasteinzugsflächen");
									}

									int oldCurX = curX, oldCurY = curY;
									curSearchDir = SearchDir.downright;
									do
									{
										searchNextPoint(cloudPoints, cpSizeX, cpSizeY, ref curX, ref curY, ref curSearchDir);

									} while (curX == oldCurX && (curY == oldCurY && curSearchDir != SearchDir.downright));

									if (!(startPoints.Contains(new Point(curX, curY))))
									{
										startPoints.Push(new Point(curX, curY));
										startSearchDirections.Push(curSearchDir);
									}
								}
							}
						}
						#endregion


                        #region Doppeltes Übernehmen von Punkten in Liste verhindern
                        // doppeltes Hinzufügen einer Scheibe verhindern
                        for (int i = 0; i < loadAreaBorder.Count; ++i)
                        {
                            // A later border is dropped if it contains the first point of an
                            // earlier one, since both trace the same region. After RemoveAt, j is
                            // decreased so that the next border is not skipped.
                            for (int j = i + 1; j < loadAreaBorder.Count; ++j)
                            {
                                for (int k = 0; k < loadAreaBorder[j].Count; ++k)
                                {
                                    if (loadAreaBorder[i][0] == loadAreaBorder[j][k])
                                    {
                                        loadAreaBorder.RemoveAt(j); --j;
                                        break;
                                    }
                                }
                            }
                        }
                        #endregion

                        retArray.Add(loadAreaBorder);
					}
				}
				// retArray has one entry per file read, in the same order as the files.
				return retArray;
			}
			catch (Exception e)
			{
				// Any failure, whether in reading, parsing or tracing, ends in this message box,
				// so callers only see the empty list below.
				XtraMessageBox.Show(e.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return new List<List<List<Point>>>();
		}

		/// <summary>
		/// draws the load areas
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="b">building object</param>
		/// <param name="loadAreaBorders">list of load area borders</param>
		/// <param name="elementSize">size of testelement in parsing</param>
		public static void drawLoadAreas(Graphics g, Building b, List<List<List<Point>>> loadAreaBorders, int elementSize)
		{
			// all loadAreas
			for (int i = 0; i < loadAreaBorders.Count; ++i)
			{
				// individual loadArea
				Brush b1 = new SolidBrush(CalcColor(i, loadAreaBorders.Count, false));

				// All border polygons of one file go into one path as separate closed figures and
				// share one colour.
				GraphicsPath path = new GraphicsPath();
				foreach (List<Point> curPoints in loadAreaBorders[i])
				{
					if (curPoints.Count > 1)
					{
						path.StartFigure();
						path.AddLines(curPoints.ToArray());

						path.CloseFigure();
					}
				}
				// Widening by a little under half an element extends the painted area around the
				// traced line, which runs through cell corners, so the drawn area covers the
				// cells.
				Pen coverPen = new Pen(Color.Empty, elementSize / 2.05f);
				// The region is built before Widen, so it keeps the traced outline while the path
				// takes the widened shape.
				Region r = new Region(path);
				if (path.PointCount > 1)
				{
					// Widen runs only when the path has more than one point; a file with no
					// borders leaves the path empty.
					path.Widen(coverPen);
				}
				coverPen.Dispose();
				Pen borderPen = new Pen(Color.Black);
				// The black outline of the widened path is drawn before the fills, which partly
				// cover it.
				g.DrawPath(borderPen, path);
				g.FillRegion(b1, r);
				g.FillPath(b1, path);
				borderPen.Dispose();
				b1.Dispose();
				path.Dispose();
				r.Dispose();
			}

			// draw walls above loadareas
			HatchBrush gray = new HatchBrush(HatchStyle.HorizontalBrick, Color.FromArgb(192, Color.LightGray), Color.FromArgb(192, Color.DarkGray));
			{
				using (Pen p = new Pen(gray))
				{
					// Walls and supports are drawn from floor 0 only, over the load areas and in
					// half-transparent hatches: brick for walls and a diagonal cross for supports.
					foreach (Wall wall in b.floors[0].walls)
					{
						p.Width = wall.Width / 10.0f;

						g.DrawLine(p, (float)(wall.X1), (float)(wall.Y1), (float)(wall.X2), (float)(wall.Y2));
					}
					gray.Dispose();
					// The brick brush is disposed and replaced here. The supports use the cross
					// brush directly, not the pen.
					gray = new HatchBrush(HatchStyle.DiagonalCross, Color.FromArgb(192, Color.LightGray), Color.FromArgb(192, Color.DarkGray));
					foreach (Support support in b.floors[0].supports)
					{
						float dim = 0;

						// Breite und Höhe entsprechen der Außenmaße
						dim = (float)(Math.Sqrt(support.Area)) / 10.0f;

						// draw support
						g.FillRectangle(gray, (float)(support.X - (dim / 2.0f)), (float)(support.Y - (dim / 2.0f)), (dim), (dim));
					}
					p.Dispose();
					gray.Dispose();
				}
			}
		}
		#endregion
		#region updateUsedTypes
		/// <summary>
		/// Bit values, so masonry and material actions can be combined in one call. Setting both
		/// add and delete for the same kind does nothing for that kind.
		/// </summary>
		[Flags]
		public enum UpdateUsedTypesMode
		{
			addMas = 1, addMat = 2, delMas = 16, delMat = 32, addDelMas = addMas | delMas, addDelMat = addMat | delMat, addBoth = addMas | addMat, delBoth = delMas | delMat
		}
		/// <summary>
		/// Counts how often each masonry and material type is in use. The first add creates a
		/// counter with count 1, and later adds increment it. A delete decrements, or removes the
		/// entry when the count is 1 or less. Deleting a type that is not listed does nothing.
		/// </summary>
		public static void updateUsedTypes(UpdateUsedTypesMode mode, int masType, int matType)
		{
			// Both positions are looked up before any change; masonry and material live in
			// separate lists, so one update cannot shift the other's index.
			MasonryCounter mit = new MasonryCounter(masType);
			int masIdx = Basics.usedMasonryTypes.IndexOf(mit);
			MaterialCounter mat = new MaterialCounter(matType);
			int matIdx = Basics.usedMaterialTypes.IndexOf(mat);

			// Example: addDelMas is 1 | 16 = 17. A mode containing both bits matches it and skips
			// the masonry section, while addBoth (3) adds to both lists.
			if ((mode & UpdateUsedTypesMode.addDelMas) != UpdateUsedTypesMode.addDelMas)
			{
				// add masonry
				if ((mode & UpdateUsedTypesMode.addMas) == UpdateUsedTypesMode.addMas)
				{
					if (-1 == masIdx)
					{
						Basics.usedMasonryTypes.Add(mit);
					}
					else
					{
						++(Basics.usedMasonryTypes[masIdx].count);
					}
				}

				// del masonry
				if ((mode & UpdateUsedTypesMode.delMas) == UpdateUsedTypesMode.delMas)
				{
					if (masIdx != -1)
					{
						// Removing a material entry shifts the palette index, and so the colour,
						// of every later material in GetMaterialColor.
						if (Basics.usedMasonryTypes[masIdx].count > 1)
						{
							--(Basics.usedMasonryTypes[masIdx].count);
						}
						else
						{
							Basics.usedMasonryTypes.RemoveAt(masIdx);
						}
					}
				}
			}

			if ((mode & UpdateUsedTypesMode.addDelMat) != UpdateUsedTypesMode.addDelMat)
			{

				// add material
				if ((mode & UpdateUsedTypesMode.addMat) == UpdateUsedTypesMode.addMat)
				{
					if (-1 == matIdx)
					{
						Basics.usedMaterialTypes.Add(mat);
					}
					else
					{
						++(Basics.usedMaterialTypes[matIdx].count);
					}
				}

				// del material
				if ((mode & UpdateUsedTypesMode.delMat) == UpdateUsedTypesMode.delMat)
				{
					if (matIdx != -1)
					{
						if (Basics.usedMaterialTypes[matIdx].count > 1)
						{
							--(Basics.usedMaterialTypes[matIdx].count);
						}
						else
						{
							Basics.usedMaterialTypes.RemoveAt(matIdx);
						}
					}
				}
			}
		}
		#endregion

		#region static methods

		#region MaterialsCollection read/write/edit
		/// <summary>
		/// Fixed version number of the material collection format; it is not read from any file.
		/// </summary>
		public static int MaterialCollectionVersion { get { return 4; } }

		/// <summary>
		/// Returns the last entry's Id plus one, or 1 for an empty list. This gives an unused id
		/// only while the list is kept in ascending Id order; for example, ids 1, 2 and 5 give 6.
		/// </summary>
		public static int GiveNextMatId(bool std)
		{
			if (std)
			{
				if (matListsStd.materials.Count == 0)
				{
					return 1;
				}
				// std selects the standard collection (matListsStd); otherwise the shared matLists
				// is used. The three methods below follow the same rule for support, slab and roof
				// materials.
				return (matListsStd.materials[matListsStd.materials.Count - 1].Id + 1);
			}
			if (Basics.matLists.materials.Count == 0)
			{
				return 1;
			}
			return (Basics.matLists.materials[Basics.matLists.materials.Count - 1].Id + 1);
		}
		public static int GiveNextMatSupId(bool std)
		{
			if (std)
			{
				if (matListsStd.materialsSupport.Count == 0)
				{
					return 1;
				}
				return (matListsStd.materialsSupport[matListsStd.materialsSupport.Count - 1].Id + 1);
			}

			if (Basics.matLists.materialsSupport.Count == 0)
			{
				return 1;
			}
			return (Basics.matLists.materialsSupport[Basics.matLists.materialsSupport.Count - 1].Id + 1);
		}
		public static int GiveNextMatSlabId(bool std)
		{
			if (std)
			{
				if (matListsStd.materialsSlab.Count == 0)
				{
					return 1;
				}
				return (matListsStd.materialsSlab[matListsStd.materialsSlab.Count - 1].Id + 1);
			}
			if (Basics.matLists.materialsSlab.Count == 0)
			{
				return 1;
			}
			return (Basics.matLists.materialsSlab[Basics.matLists.materialsSlab.Count - 1].Id + 1);
		}
		public static int GiveNextMatRoofId(bool std)
		{
			if (std)
			{
				if (matListsStd.materialsRoof.Count == 0)
				{
					return 1;
				}
				return (matListsStd.materialsRoof[matListsStd.materialsRoof.Count - 1].Id + 1);
			}
			if (Basics.matLists.materialsRoof.Count == 0)
			{
				return 1;
			}
			return (Basics.matLists.materialsRoof[Basics.matLists.materialsRoof.Count - 1].Id + 1);
		}
		#endregion

		/// <summary>
		/// Writes data as XML and overwrites filename. It returns false on any exception instead of
		/// throwing, closing the writer if it was opened.
		/// </summary>
		public static bool WriteLicMasFile(LicencedMasonryCollection data, string filename)
		{
			TextWriter writer = null;
			try
			{
				// overwrite by default
				writer = new StreamWriter(filename, false);
				// XmlSerializer needs LicencedMasonryCollection to be serialisable as XML: a
				// public type with a parameterless constructor.
				XmlSerializer s = new XmlSerializer(typeof(LicencedMasonryCollection));
				s.Serialize(writer, data);
				writer.Close();
				return true;
			}
			catch (Exception)
			{
				if (null != writer)
				{
					writer.Close();
				}
				return false;
			}
		}

		/// <summary>
		/// Reads the collection from filename into data. If the file does not exist, the current
		/// data is written there instead and the result of that write is returned, with data
		/// unchanged.
		/// </summary>
		public static bool ReadLicMasFile(ref LicencedMasonryCollection data, string filename)
		{
			FileStream fs = null;
			try
			{
				if (!File.Exists(filename))
				{
					// A missing file is created from the passed-in defaults, so a later read finds
					// it.
					return WriteLicMasFile(data, filename);
				}
				fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
				XmlSerializer s = new XmlSerializer(typeof(LicencedMasonryCollection));
				LicencedMasonryCollection lmc = (LicencedMasonryCollection)s.Deserialize(fs);
				fs.Close();
				// data is replaced only after a non-null result; on any failure the caller's
				// object stays as it was.
				if (null == lmc)
				{
					return false;
				}
				data = lmc;
				return true;
			}
			catch (Exception)
			{
				if (null != fs)
				{
					fs.Close();
				}
				// Any parse or I/O error closes the stream and reports false without throwing.
				return false;
			}
		}
		#endregion

		#region internal classes
		/// <summary>
		/// A masonry type together with how many elements use it. A new counter starts at 1, ready
		/// to be added by updateUsedTypes.
		/// </summary>
		public class MasonryCounter : IEquatable<MasonryCounter>
		{
			public int masonryType;
			public int count;

			public MasonryCounter(int mtype)
			{
				masonryType = mtype;
				count = 1;
			}

			#region IEquatable<MasonryCounter> Members

			/// <summary>
			/// Equality ignores count, so List.IndexOf finds an entry by type alone, whatever its
			/// count.
			/// </summary>
			public bool Equals(MasonryCounter other)
			{
				return this.masonryType == other.masonryType;
			}

			#endregion
		}
		/// <summary>
		/// Same structure as MasonryCounter, for material types; its position in usedMaterialTypes
		/// decides the material's colour.
		/// </summary>
		public class MaterialCounter : IEquatable<MaterialCounter>
		{
			public int materialType;
			public int count;
			public MaterialCounter(int matType)
			{
				materialType = matType;
				count = 1;
			}
			#region IEquatable<MaterialCounter> Members

			/// <summary>
			/// Matches on materialType only, so GetMaterialColor and updateUsedTypes can search
			/// with a new counter.
			/// </summary>
			public bool Equals(MaterialCounter other)
			{
				return this.materialType == other.materialType;
			}
			#endregion
		}
		#endregion
	}
}
