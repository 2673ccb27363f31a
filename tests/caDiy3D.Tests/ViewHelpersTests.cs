using System;
using System.Drawing;
using System.IO;
using App.Strings;
using OpenTK;
using telvoVia;
using Xunit;

namespace caDiy3D.Tests
{
    public class ViewHelpersTests
    {
        static float RayDistance(Vector3 origin, Vector3 dir, Vector3 p)
        {
            return Vector3.Cross(p - origin, dir).Length;
        }

        [Fact]
        public void FrontViewProjectsAKnownPointAndItsPickRayHitsIt()
        {
            ViewCamera camera = new ViewCamera { vCenter = Vector3d.Zero, dist = 10, viewMode = ViewMode.eViewFront };
            camera.Position();
            Assert.Equal(10.0, camera.vPosition.Z, 6);
            Assert.Equal(new Vector3(0, 0, -1), camera.LookVect());

            Vector2 s;
            Assert.True(camera.WorldToScreen(Vector3.Zero, 800, 600, out s));
            Assert.Equal(400f, s.X, 2);
            Assert.Equal(300f, s.Y, 2);
            // 1 m right and up of the target: right of and above the middle of the window.
            Vector3 p = new Vector3(1, 1, 0);
            Assert.True(camera.WorldToScreen(p, 800, 600, out s));
            Assert.True(s.X > 400 && s.Y < 300);

            Vector3 origin, dir;
            camera.PickRay(s.X, s.Y, 800, 600, out origin, out dir);
            Assert.True(RayDistance(origin, dir, p) < 1e-3f);
            Assert.True((dir - new Vector3(0, 0, -1)).Length < 1e-5f);
        }

        [Fact]
        public void PerspectivePickRayRunsFromTheEyeThroughTheProjectedPoint()
        {
            ViewCamera camera = new ViewCamera();
            camera.Rotation(25, -10);
            Vector3 p = new Vector3(0.3f, 0.8f, -0.2f);
            Vector2 s;
            Assert.True(camera.WorldToScreen(p, 640, 480, out s));
            Vector3 origin, dir;
            camera.PickRay(s.X, s.Y, 640, 480, out origin, out dir);
            Assert.True(RayDistance(origin, dir, p) < 1e-3f);
            Assert.True(RayDistance(origin, dir, (Vector3)camera.vPosition) < 1e-2f);

            // A point behind the eye has no window position; a view with no area has no rays.
            Assert.False(camera.WorldToScreen((Vector3)(camera.vPosition * 2 - camera.vCenter), 640, 480, out s));
            Assert.Throws<ArgumentOutOfRangeException>(() => camera.PickRay(0, 0, 0, 480, out origin, out dir));
        }

        [Fact]
        public void ZoomOrbitsInEyeViewingAndWalksLevelInCameraViewing()
        {
            ViewCamera eye = new ViewCamera();
            double d = eye.dist;
            eye.ZoomIn(0.2f);
            eye.ZoomOut(0.2f);
            Assert.Equal(d, eye.dist, 6);

            ViewCamera walk = new ViewCamera(eye) { ViewingMode = ViewingMode.eViewingCamera, theta = 0, phai = 8 };
            walk.vPosition = new Vector3d(0, 1.6, 5);
            walk.Position();
            walk.ZoomIn(0.5f);
            Assert.Equal(new Vector3d(0, 1.6, 4.5), walk.vPosition);
            Assert.Equal(walk.dist, (walk.vCenter - walk.vPosition).Length, 6);
        }

        [Fact]
        public void GlyphWithAHoleIsCutIntoTrianglesAroundTheHole()
        {
            _2xTesselator t = new _2xTesselator();
            t.BeginPolygon();
            t.BeginContour();
            foreach (var v in new[] { new Vector3(0, 0, 0), new Vector3(4, 0, 0), new Vector3(4, 4, 0), new Vector3(0, 4, 0) })
                t.AddVertex(v);
            t.EndContour();
            t.BeginContour();
            // The hole runs the same way as the outline; the tesselator finds it by nesting.
            foreach (var v in new[] { new Vector3(1, 1, 0), new Vector3(3, 1, 0), new Vector3(3, 3, 0), new Vector3(1, 3, 0) })
                t.AddVertex(v);
            t.EndContour();
            t.EndPolygon();

            Assert.Equal(8, t.Vertex.Count);
            Assert.Equal(0, t.Indices.Count % 3);
            float area = 0;
            for (int i = 0; i < t.Indices.Count; i += 3)
            {
                Vector2 a = t.Vertex[t.Indices[i]].Xy, b = t.Vertex[t.Indices[i + 1]].Xy, c = t.Vertex[t.Indices[i + 2]].Xy;
                float tri = ((b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X)) / 2;
                Assert.True(tri > 0);
                area += tri;
                // No triangle covers the middle of the hole.
                Vector2 m = new Vector2(2, 2);
                Assert.False(Cross(a, b, m) > 0 && Cross(b, c, m) > 0 && Cross(c, a, m) > 0);
            }
            Assert.Equal(12f, area, 3);

            Assert.Throws<InvalidOperationException>(() => t.AddVertex(Vector3.Zero));
        }

        static float Cross(Vector2 o, Vector2 a, Vector2 b)
        {
            return (a.X - o.X) * (b.Y - o.Y) - (a.Y - o.Y) * (b.X - o.X);
        }

        [Fact]
        public void EveryTextureTheViewLoadsIsShipped()
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Texture");
            Assert.Equal(4, Array.IndexOf(TextureCatalog.texFiles, "tex_ironA.jpg"));
            foreach (string name in TextureCatalog.texFiles)
            {
                using (Bitmap bmp = new Bitmap(Path.Combine(dir, name)))
                    Assert.True(bmp.Width > 0);
            }
        }
    }
}
