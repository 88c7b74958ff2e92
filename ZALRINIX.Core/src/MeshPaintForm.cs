/*
 * Draws one floor's slab, walls, holes, supports and its generated mesh elements on a docked
 * panel, in world coordinates with Y pointing up. The constructor finds the largest X and Y of the
 * slab outline, and bestFit turns them into a zoom and a centring offset; a resize repeats that.
 * Painting builds the world-to-panel matrix in givePanelDrawMatrix, scales it by zoom*scale, then
 * draws the grid under the floor. BacktrackMouse inverts the same matrix, and drawGrid uses it to
 * find which world area is visible.
 */
namespace ZALRINIX
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;


	public class MeshPaintForm : DevExpress.XtraEditors.XtraForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelDraw;
		
		private double maxX;
		private double maxY;
		private float gridSize = 10 ; //in cm!
		private float scale = 0.5f;  //adjust this to make the image fit generally
		private float zoom = 1;
		private bool zoomed;
		private PointF paintOffset = new PointF();

		private PrepareMesh._floor floor;
		private GenerateMesh gm;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelDraw = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// panelDraw
			// 
			this.panelDraw.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.panelDraw.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDraw.Location = new System.Drawing.Point(0, 0);
			this.panelDraw.Name = "panelDraw";
			this.panelDraw.Size = new System.Drawing.Size(976, 592);
			this.panelDraw.TabIndex = 0;
			this.panelDraw.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDraw_Paint);
			// 
			// MeshPaintForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(976, 592);
			this.Controls.Add(this.panelDraw);
			this.Name = "MeshPaintForm";
			this.Text = "MeshPaintForm";
			this.Resize += new System.EventHandler(this.MeshPaintForm_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Translate prepends, so the last call acts on a point first: scale, offset, scroll,
		/// border (50,45), height shift, then the Y flip. Example: panel height 592, maxY 1000,
		/// zoom 1, scale 0.5, no offset or scroll gives height max(592, 560) = 592, so world (0,0)
		/// lands at panel (50, 547).
		/// </summary>
		private Matrix givePanelDrawMatrix(bool zoomed)
		{
			Matrix myMatrix = new Matrix(1, 0, 0, -1, 0, 0);
			//score top left corner
			myMatrix.Translate(0, -1 * (float)Math.Max(panelDraw.Size.Height, (maxY * zoom * scale + 60 + paintOffset.Y)));
			//Transalted cause there's a frame on the panelDraw with all the stretching handles
			myMatrix.Translate(50, 45);
			//calculate translate movement via autoscroll
			myMatrix.Translate(panelDraw.AutoScrollPosition.X, -1 * panelDraw.AutoScrollPosition.Y);
			myMatrix.Translate(paintOffset.X, paintOffset.Y);
			//calculate scaling if zoom is true (should be default, but let's keep options open)
			if (zoomed) myMatrix.Scale(zoom * scale, zoom * scale);
			
			return myMatrix;
		}

		/// <summary>
		/// Runs the paint matrix backwards to turn a panel pixel into world coordinates.
		/// </summary>
		private PointF BacktrackMouse(MouseEventArgs e)
		{
			Matrix myMatrix = givePanelDrawMatrix(true);
			myMatrix.Invert();
			
			PointF[] points = { new PointF(e.X, e.Y) };
			myMatrix.TransformPoints(points);
						
			return points[0];
		}

		private PointF BacktrackMouse(PointF point)
		{
			Matrix myMatrix = givePanelDrawMatrix(true);
			myMatrix.Invert();
			
			PointF[] points = { point };
			myMatrix.TransformPoints(points);
						
			return points[0];
		}

		private Point CoordsToPanel(PointF p)
		{
			Matrix myMatrix = givePanelDrawMatrix(true);
			
			// The point is truncated to whole units before it is transformed, so fractions of a
			// world unit are lost.
			Point[] points = { new Point((int)p.X, (int)p.Y) };
			myMatrix.TransformPoints(points);
						
			return points[0];
		}

		private PointF CoordsToPanelF(PointF p)
		{
			Matrix myMatrix = givePanelDrawMatrix(true);

			PointF[] points = { p };
			myMatrix.TransformPoints(points);

			return points[0];
		}

        public MeshPaintForm(PrepareMesh._floor floor, ZALRINIX.GenerateMesh gm)
		{
			InitializeComponent();
			this.floor = floor;
			this.gm = gm;
			
			//find extremes on Floor Level
			foreach (PointF p in floor.slab.poly)
			{
				// maxX and maxY start at 0 and only grow, so the extent is measured from the
				// origin and negative coordinates never enlarge it.
				if (p.X > maxX) maxX = p.X;
				if (p.Y > maxY) maxY = p.Y;
			}

			bestFit();
		}


		private void bestFit()
		{
			// Example: a 976x592 panel minus the border gives 905x531; with maxX 1000 and maxY
			// 500, scaleX 0.905 < scaleY 1.062, so zoom becomes 1.81 and the drawing is centred
			// vertically with offset Y = ceil(265.5 - 226.25) = 40.
			try
			{
				//Consider Border to panel: Substract from panel size
				SizeF tempSize = SizeF.Subtract(panelDraw.Size, new SizeF(71, 61));

				//Calculate best scale
				float scaleX = tempSize.Width / (float)maxX;
				// Float division by zero gives infinity rather than an exception, so a zero extent
				// is not caught by the catch below.
				float scaleY = tempSize.Height / (float)maxY;
			
				//calculate new zoom
				float newZoom = Math.Min(scaleX, scaleY) / scale;
			
				//set new zoom
				zoom = newZoom;

				//retanslate paint to get in the middle of the panel
				if (scaleX > scaleY)
					paintOffset = new PointF((float)Math.Ceiling((tempSize.Width / 2 - (zoom * scale * (float)maxX) / 2)), 0);
				else paintOffset = new PointF(0, (float)Math.Ceiling((tempSize.Height / 2 - (zoom * scale * (float)maxY) / 2)));

				panelDraw.Invalidate();
			}
			catch (Exception ex)
			{
                XtraMessageBox.Show(ex.Message, "Schwerwiegender Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The Graphics transform is already applied, so pen widths and the 10-unit markers are in
		/// world units and grow with the zoom.
		/// </summary>
		private void DrawFloor(Graphics g)
		{
			//Colors
			Pen pSlab = new Pen(Color.LightSeaGreen);
			pSlab.Width = 15;//Here we put the slab width parameter in full cm
			Pen pMesh = new Pen(Color.Black);
			pMesh.DashStyle = DashStyle.Dot;
			pMesh.Width = 2;
			Pen pShape = new Pen(Color.Red);
			pShape.Width = 5;
			Pen pSuppPt = new Pen(Color.Blue);
			pSuppPt.Width = 7;
			Pen pSuppPt2 = new Pen(Color.LightYellow);//Different suuport colors for lower floors (those under, these colors are used
			pSuppPt2.Width = 7;
			Pen pWallp = new Pen(Color.Yellow);
			pWallp.Width = 15; //Width depends on wall thickness

			//Draw Walls
			foreach (PrepareMesh._wall w in floor.walls)
			{
				// The first nrwalls walls get the slab pen and the rest the yellow wall pen; wall
				// outlines are left open, while holes and the slab get a closing segment.
				if (floor.walls.IndexOf(w)<floor.nrwalls){
					for (int p = 0; p < w.poly.Count - 1; p++)
						g.DrawLine(pSlab,
							(PointF)w.poly[p],
							(PointF)w.poly[p + 1]
							);
				}else{
					for (int p = 0; p < w.poly.Count - 1; p++)
						g.DrawLine(pWallp,
							(PointF)w.poly[p],
							(PointF)w.poly[p + 1]
							);
				}
			}


			//Draw Holes
			foreach (PrepareMesh._hole h in floor.holes)
			{
				for (int p = 0; p < h.poly.Count - 1; p++)
					g.DrawLine(pMesh,
						(PointF)h.poly[p],
						(PointF)h.poly[p + 1]
						);
				// An empty hole outline makes this index -1 and throws; Paint's catch then ends
				// the drawing there.
				g.DrawLine(pMesh,
					(PointF)h.poly[h.poly.Count - 1],
					(PointF)h.poly[0]
					);
			}


			//Draw Slab
			//Contour
			for (int p = 0; p < floor.slab.poly.Count - 1; p++)
				g.DrawLine(pMesh,
					(PointF)floor.slab.poly[p],
					(PointF)floor.slab.poly[p + 1]
					);
			g.DrawLine(pMesh,
				(PointF)floor.slab.poly[floor.slab.poly.Count - 1],
				(PointF)floor.slab.poly[0]
				);

			//Draw Slab Contour Points
			for (int p = 0; p < floor.slab.poly.Count; p++)
				g.DrawRectangle(pShape,
					floor.slab.poly[p].X - 5, floor.slab.poly[p].Y - 5, (float)10, (float)10);

			//AddedPoints
			foreach (PrepareMesh._wall w in floor.walls)
			{	
				for (int p = 0; p < w.poly.Count; p++)
					g.DrawRectangle(pShape,
						w.poly[p].X - 5,
						w.poly[p].Y - 5, (float)10, (float)10);

			}

			foreach (PrepareMesh._hole h in floor.holes)
			{
				for (int p = 0; p < h.poly.Count; p++)
					g.DrawRectangle(pShape,
						h.poly[p].X - 5,
						h.poly[p].Y - 5, (float)10, (float)10);
			}
			foreach (PrepareMesh._support s in floor.supports){
				// Supports before nrsupports are drawn blue; later ones use the light yellow pen.
				if (floor.supports.IndexOf(s)<floor.nrsupports){
				g.DrawRectangle(pSuppPt,
						s.point.X - 5,
						s.point.Y - 5, (float)10, (float)10);
				}else{
				g.DrawRectangle(pSuppPt2,
						s.point.X - 5,
						s.point.Y - 5, (float)10, (float)10);
				}
			}

			foreach (PrepareMesh._simplewall sw in floor.simplewalls)
			{
					g.DrawRectangle(pSlab	,//(just a line)
						sw.point.X - 5,
						sw.point.Y - 5, (float)10, (float)10);
			}


			//Draw Elements
			foreach (GenerateMesh.Element ele in gm.elementList)
			{
				if (ele.floorNr == floor.floornr)
				{
					// Elements of type Line are skipped; the others are drawn as open polylines
					// through their nodes.
					if (ele.eleType != GenerateMesh.ElementType.Line){
						g.DrawLines(pMesh, ele.points(gm.nodeList).ToArray());
					}
				}
			}

			pSlab.Dispose();
			pMesh.Dispose();
			pShape.Dispose();
			pSuppPt.Dispose();
			pWallp.Dispose();
			pSuppPt2.Dispose();
		}



		private void drawGrid(Graphics g)
		{
			// Panel pixel (0,0) maps to the visible world top-left, which has the larger Y because
			// of the flip.
			PointF backtrackTopLeft = BacktrackMouse(new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
			PointF backtrackBottomRight = BacktrackMouse(new MouseEventArgs(MouseButtons.None, 0, panelDraw.Right, panelDraw.Bottom, 0));

			// Widens the visible range by 10 world units on each side: left and top move out,
			// right and bottom move out.
			backtrackTopLeft = PointF.Subtract(backtrackTopLeft, new SizeF(10, -10));
			backtrackBottomRight = PointF.Add(backtrackBottomRight,new SizeF(10, -10));


			int nrx = (int)((backtrackBottomRight.X - backtrackTopLeft.X) / gridSize) + 1;
			int nry = (int)((backtrackTopLeft.Y - backtrackBottomRight.Y) / gridSize) + 1;

			Pen myPen = new Pen(Color.Gainsboro);
			for (int i = 0; i < nrx; i++)
			{
				// Lines start at the grid multiple nearest the left edge; for example, -100 with
				// grid 10 starts at -100 and steps by 10.
				float x = (float)((Math.Round(backtrackTopLeft.X / gridSize) * gridSize) + (float)(i * gridSize));
				// Lines with negative coordinates are skipped and the others stop at 0, so the
				// grid only covers the positive quadrant.
				if (x >= 0) g.DrawLine(myPen, x, backtrackTopLeft.Y, x, Math.Max(0, backtrackBottomRight.Y));
			}
			for (int i = 0; i < nry; i++)
			{
				float y = (float)((Math.Round(backtrackTopLeft.Y / gridSize) * gridSize) -(float)(i * gridSize));
				if (y >= 0) g.DrawLine(myPen, Math.Max(0, backtrackTopLeft.X), y, backtrackBottomRight.X, y);
			}
			myPen.Dispose();
		}

		private void panelDraw_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				// zoomed keeps its default false, so this matrix plus the Scale below equals
				// givePanelDrawMatrix(true), the one BacktrackMouse inverts; drawGrid depends on
				// that match.
				Matrix myMatrix = givePanelDrawMatrix(zoomed);
				e.Graphics.Transform = myMatrix;
				// The state saved here is the unscaled transform, restored once the grid and floor
				// are drawn.
				GraphicsState origTrafo = e.Graphics.Save();

				//Zoom
				myMatrix.Scale(zoom * scale, zoom * scale);
				e.Graphics.Transform = myMatrix;
				//Draw Grid
				drawGrid(e.Graphics);

				//Draw (the rest of it)
				DrawFloor(e.Graphics);

				e.Graphics.Restore(origTrafo);
			}
			catch (Exception)
			{
			}
		}

        private void MeshPaintForm_Resize(object sender, EventArgs e)
        {
            // bestFit already invalidates, unless it fails, so this second call still gets a
            // repaint.
            bestFit();
            panelDraw.Invalidate();
        }

    }
}
