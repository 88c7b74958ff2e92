using System.Drawing;
using Xunit;

namespace ZALRINIX.Tests
{
    // The geometry the drawing and the plausibility check rest on: where a point lies in a slab
    // polygon, whether an opening lies inside it, and when walls and supports collide.
    public class GeometryTests
    {
        static Polygon LShape()
        {
            return new Polygon { new PointF(0, 0), new PointF(400, 0), new PointF(400, 200),
                new PointF(200, 200), new PointF(200, 400), new PointF(0, 400) };
        }

        [Fact]
        public void PolygonLocatesPoints()
        {
            Polygon p = LShape();
            Assert.Equal(Polygon.Point2PolyRelation.inside, p.whereIs(new PointF(100, 300)));
            Assert.Equal(Polygon.Point2PolyRelation.onBorder, p.whereIs(new PointF(300, 200)));
            Assert.Equal(Polygon.Point2PolyRelation.onBorder, p.whereIs(new PointF(200, 200)));
            Assert.Equal(Polygon.Point2PolyRelation.outside, p.whereIs(new PointF(300, 300)));
            Assert.Equal(Polygon.Point2PolyRelation.outside, p.whereIs(new PointF(-1, 100)));
            Assert.Equal(120000.0, p.Area());
        }

        [Fact]
        public void PolygonIncludesOnlyOpeningsStrictlyInside()
        {
            Polygon p = LShape();
            Assert.True(p.includes(new Polygon { new PointF(50, 50), new PointF(150, 50), new PointF(150, 150) }));
            // reaches into the notch of the L
            Assert.False(p.includes(new Polygon { new PointF(150, 150), new PointF(300, 300), new PointF(150, 300) }));
            // touches the border
            Assert.False(p.includes(new Polygon { new PointF(0, 50), new PointF(150, 50), new PointF(150, 150) }));
            Assert.True(new Polygon { new PointF(0, 0), new PointF(10, 10), new PointF(10, 0), new PointF(0, 10) }.isSimple() == false);
        }

        [Fact]
        public void WallCheckKeepsWallsInsideTheSlab()
        {
            Polygon p = LShape();
            Assert.True(p.wallCheck(new Wall(0, 0, 400, 0, 240, 1, 0, 1), true, true));
            Assert.False(p.wallCheck(new Wall(100, 300, 300, 300, 240, 1, 0, 2), true, true));
            Assert.False(p.wallCheck(new Wall(0, 0, 400, 0, 240, 1, 0, 1), true, false));
        }

        [Fact]
        public void WallsOverlapOnlyWhenTheyShareALength()
        {
            Wall w = new Wall(0, 0, 400, 0, 240, 1, 0, 1);
            Assert.True(w.overlaps(new Wall(300, 0, 700, 0, 240, 1, 0, 2)));
            Assert.True(w.overlaps(new Wall(100, 10, 300, 10, 240, 1, 0, 2)));   // closer than the half widths
            Assert.False(w.overlaps(new Wall(400, 0, 700, 0, 240, 1, 0, 2)));    // end to end
            Assert.False(w.overlaps(new Wall(0, 50, 400, 50, 240, 1, 0, 2)));    // parallel, apart
            Assert.False(w.overlaps(new Wall(200, 0, 200, 300, 240, 1, 0, 2)));  // T-joint
            Assert.True(w.overlaps(Drawn(100, 20, 300, 20)));                     // its type's width counts
        }

        // a wall as the main window draws it: no width of its own, a type of 240 mm
        static Wall Drawn(double x1, double y1, double x2, double y2)
        {
            MaterialWall mat = (MaterialWall)MainFormTests.Masonry();
            mat.Width = 240;
            Wall w = new Wall(3) { X1 = x1, Y1 = y1, X2 = x2, Y2 = y2, Material = mat };
            w.calcLine();
            return w;
        }

        [Fact]
        public void SupportCollidesWithAWallItTouches()
        {
            Wall w = new Wall(0, 0, 400, 0, 240, 1, 0, 1);
            Assert.True(w.collidesWithSupport(new Support(200, 13, 900, 1, 0)));
            Assert.False(w.collidesWithSupport(new Support(200, 20, 900, 1, 0)));
            Assert.True(Drawn(0, 0, 400, 0).collidesWithSupport(new Support(200, 13, 900, 1, 0)));
        }
    }
}
