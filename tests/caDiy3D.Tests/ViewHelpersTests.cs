using System;
using System.Collections.Generic;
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
        public void EachHandleIsHitAndAnewSelectionPassStartsOver()
        {
            ManipulatorShape mani = new ManipulatorShape { Location = new Vector3(1, 2, 3) };
            // Arrows 1-3, planes 4-9, end-point cubes 10-12, floor buttons 13-14: with no cubes
            // drawn, the latest hit of a pass wins.
            for (int handle = 1; handle <= 14; handle++)
                Assert.Equal(handle, mani.JudgeHit(handle));
            mani.ResetHit();
            Assert.Equal(2, mani.JudgeHit(2));

            // Dragging an arrow anchors at its tip (not drawn yet: the origin); other handles at
            // the object.
            mani.DragIndex = 2;
            Assert.Equal(Vector3.Zero, mani.DrawLocation);
            mani.DragIndex = 13;
            Assert.Equal(new Vector3(1, 2, 3), mani.DrawLocation);
        }

        static FaceInfo Face(params int[] idx)
        {
            return new FaceInfo { nVertex = idx.Length, indices = idx };
        }

        [Fact]
        public void MeshNormalsSmoothFlatFacesAndKeepSharpEdgesAsOutlines()
        {
            MeshStore store = new MeshStore();
            // A cube: every edge is sharp, so each face keeps its own normal and all its outline.
            List<Vector3> v = new List<Vector3>();
            for (int i = 0; i < 8; i++)
                v.Add(new Vector3(i & 1, (i >> 1) & 1, (i >> 2) & 1));
            List<FaceInfo> cube = new List<FaceInfo> { Face(0, 2, 3, 1), Face(4, 5, 7, 6), Face(0, 1, 5, 4), Face(2, 6, 7, 3), Face(0, 4, 6, 2), Face(1, 3, 7, 5) };
            store.GenNormals(v, cube);
            foreach (FaceInfo f in cube)
            {
                Assert.Equal(new[] { 1, 1, 1, 1 }, f.lines);
                foreach (Vector3 n in f.VertexNormalize)
                    Assert.True((n - f.FaceNormalize).Length < 1e-5f);
            }
            Assert.Equal(new Vector3(0, 0, -1), cube[0].FaceNormalize);
            Assert.Equal(new Vector3(0.01f, 0.01f, 0.01f), store.MeasureAABB(v));

            // Two triangles of one square: the diagonal is no outline.
            List<FaceInfo> square = new List<FaceInfo> { Face(0, 1, 3), Face(0, 3, 2) };
            store.GenNormals(v.GetRange(0, 4), square);
            Assert.All(square, f => Assert.Equal(new[] { 0, 0, 0, 0 }, f.lines));

            // A face of five corners has no corner normals and is drawn with its face normal alone.
            store.GenNormals(v, new List<FaceInfo> { Face(0, 1, 3, 7, 6), Face(0, 1, 5, 4) });

            // A name without the mesh extension, or a mesh that is not there, loads nothing.
            Assert.Equal(-1, store.GenerateModel(""));
            Assert.Equal(-1, store.GenerateModel("triangle.obj"));
            Assert.Equal(-1, store.GenerateModel("Polygon\\missing." + StringTable.dhi()));
        }

        [Fact]
        public void RealSizePrintFrameFollowsPaperOrientationAndLayout()
        {
            // Margin bounds of an A4 page in hundredths of an inch.
            RectangleF a4 = new RectangleF(25, 25, 777, 1119);
            ViewCamera camera = new ViewCamera();
            camera.SetRealSize(a4, 1, 0);
            Assert.Equal(0.197358, camera.RealWidth, 5);
            Assert.Equal(0.284226, camera.RealHeight, 5);
            camera.SetRealSize(a4, 0, 1);
            Assert.Equal(0.284226 / 2, camera.RealWidth, 5);
            Assert.Equal(0.197358 / 2, camera.RealHeight, 5);
            Assert.Equal(0.284226 / 2, new ViewCamera(camera).RealWidth, 5);
        }

        [Fact]
        public void PageOfAPrintFrameCameraSpansTheFrameAtRealSize()
        {
            ViewCamera camera = new ViewCamera { RealPrintFrameMode = true };
            camera.SetRealSize(new RectangleF(25, 25, 777, 1119), 1, 0);
            Matrix4 world = camera.ViewMatrix().Inverted();
            // The frame's top right corner, at the target, lies on the page's corner.
            Vector3 corner = Vector3.TransformPosition(new Vector3(0.197358f / 2, 0.284226f / 2, -(float)camera.dist), world);
            Vector4 c = Vector4.Transform(new Vector4(corner, 1), camera.ViewMatrix() * camera.ProjectionMatrix(0.69f, true));
            Assert.Equal(1f, c.X / c.W, 4);
            Assert.Equal(1f, c.Y / c.W, 4);
            // The screen keeps its own projection.
            Assert.Equal(camera.ProjectionMatrix(0.69f, false), new ViewCamera().ProjectionMatrix(0.69f));
        }
    }
}
