/*
 * Saves ProjectFile drawings to temporary XML files and reads them back with XmlSerializer. The
 * checks cover objects, layers, cameras, boolean meshes, round shapes, text boards and numbers
 * written under a comma-decimal culture. Each test makes its own path with TempFile and deletes
 * the file in a finally block, so a failed assertion still removes it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using caDiy3D;
using OpenTK;
using OpenTK.Graphics;
using Xunit;

namespace caDiy3D.Tests
{
    public class ProjectFileTests
    {
        /// <summary>
        /// Reads a drawing file the way MainWindow.LoadFile does.
        /// </summary>
        static ProjectFile Read(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ProjectFile));
            using (StreamReader sr = new StreamReader(path, new System.Text.UTF8Encoding(false)))
            {
                return (ProjectFile)serializer.Deserialize(sr);
            }
        }

        static string TempFile(string text = null)
        {
            // The GUID in "N" format (32 hex digits, no dashes) gives each test its own name. With
            // no text the file is not created here, and Save writes it.
            string path = Path.Combine(Path.GetTempPath(), "mwc_" + Guid.NewGuid().ToString("N") + ".xml");
            if (text != null) File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void DrawingFileKeepsObjectsLayersCamerasAndBooleanMeshes()
        {
            LumberModel lumber = new LumberModel();
            lumber.Size = new Vector3(0.03f, 0.04f, 0.9f);
            lumber.Location = new Vector3(1f, 0.02f, -0.5f);
            lumber.Layer = 1;
            lumber.Quaternion = Quaternion.FromAxisAngle(Vector3.UnitY, MathHelper.PiOver2);
            BooleanModel boolean = new BooleanModel(new LumberModel());
            // The vertex count is taken before saving, so the mesh rebuilt from its separate
            // record can be compared with it.
            int vertices = boolean.VertexCount;

            ViewCamera camera = new ViewCamera { dist = 4.5, theta = 60.0, viewMode = ViewMode.eViewTop };
            ProjectFile file = new ProjectFile(new List<SceneObject> { lumber, boolean }, camera);
            file.listLayer.Add(new _2xLayerInfoItem { LayerID = 0, LayerText = "base", LayerColor = "#FFFF0000" });
            // The second layer sets a camera and a visible-layer list while the first has no
            // camera. This shows both that a camera is kept and that a missing one reads back
            // null.
            file.listLayer.Add(new _2xLayerInfoItem { LayerID = 1, LayerText = "top", IsLocked = true, IsLayerVisible = false, Camera = new ViewCamera { dist = 2.0 }, VisibleLayers = { 0 } });
            file.ObjectTextSize = TextSize.e_TextSizeLarge;
            file.Perspective = PersMode.e_PersStrong;
            file.user = "rule";

            string path = TempFile();
            try
            {
                file.Save(path);
                ProjectFile back = Read(path);

                Assert.Equal(2, back.listObject.Count);
                LumberModel l = Assert.IsType<LumberModel>(back.listObject[0]);
                Assert.Equal(0.9f, l.Size.Z, 5);
                Assert.Equal(-0.5f, l.Location.Z, 5);
                Assert.Equal(1, l.Layer);
                // A turned part opens with its box turned (along X).
                Assert.Equal(0.55f, l.GetWorldVertexMin().X, 4);
                // The boolean mesh travels beside the object and is found again by its number.
                ModelSource b = Assert.IsType<BooleanModel>(back.listObject[1]);
                _2xBooleanMeshInfo mesh = Assert.Single(back.listBooleanMeshInfo);
                Assert.Equal(b.MeshInfoID, mesh.MeshInfoID);
                // The mesh is not restored with the object itself: the test copies vertex and face
                // data from the listBooleanMeshInfo record that has the same MeshInfoID, and only
                // then does the count match.
                b.MeshVertexStr = mesh.MeshVertexStr;
                b.MeshFaceInfo = mesh.MeshFaceInfo;
                Assert.Equal(vertices, b.VertexCount);

                Assert.Equal(4.5, back.camera.dist, 6);
                Assert.Equal(ViewMode.eViewTop, back.camera.viewMode);
                Assert.Equal(new[] { "base", "top" }, back.listLayer.Select(x => x.LayerText));
                Assert.Null(back.listLayer[0].Camera);
                Assert.Equal(2.0, back.listLayer[1].Camera.dist, 6);
                Assert.True(back.listLayer[1].IsLocked);
                Assert.False(back.listLayer[1].IsLayerVisible);
                Assert.Equal(new[] { 0 }, back.listLayer[1].VisibleLayers);
                Assert.Equal("#FFFF0000", back.listLayer[0].LayerColor);
                Assert.Equal(TextSize.e_TextSizeLarge, back.ObjectTextSize);
                Assert.Equal(PersMode.e_PersStrong, back.Perspective);
                Assert.Equal("rule", back.user);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void RoundBarAndRoundBoardOpenAgainWithTheirSizes()
        {
            // A round bar and a round board are separate model types; for each only the Z size is
            // compared after reading back.
            _2xCylinder bar = new _2xCylinder { Size = new Vector3(0.02f, 0.02f, 0.9f) };
            _2xRoundBoard board = new _2xRoundBoard { Size = new Vector3(0.3f, 0.3f, 0.015f) };
            string path = TempFile();
            try
            {
                new ProjectFile(new List<SceneObject> { bar, board }, new ViewCamera()).Save(path);
                ProjectFile back = Read(path);
                Assert.Equal(0.9f, Assert.IsType<_2xCylinder>(back.listObject[0]).Size.Z, 5);
                Assert.Equal(0.015f, Assert.IsType<_2xRoundBoard>(back.listObject[1]).Size.Z, 5);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ACommaDecimalSystemReadsBackTheNumbersItWrites()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // German writes decimals with a comma. The test passes only if the numbers written
            // under this culture read back equal. The finally block puts back the old culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            string path = TempFile();
            try
            {
                LumberModel lumber = new LumberModel { Size = new Vector3(0.03f, 0.04f, 0.9f), Location = new Vector3(1.5f, 0.02f, -0.5f) };
                new ProjectFile(new List<SceneObject> { lumber }, new ViewCamera()).Save(path);
                SceneObject back = Read(path).listObject[0];
                Assert.Equal(new Vector3(1.5f, 0.02f, -0.5f), back.Location);
                Assert.Equal(0.9f, back.Size.Z, 5);

                // The standard material catalogue and a face record keep their colour and normal.
                _2xStandard standard = new _2xStandard { StrDiffuse = new _2xStandard { Diffuse = new Color4(0.5f, 0.25f, 1f, 1f) }.StrDiffuse };
                Assert.Equal(new Color4(0.5f, 0.25f, 1f, 1f), standard.Diffuse);
                // FacesStr carries the face normal as text, and a FaceInfo built from that text
                // must give back (0.6, 0.8, 0).
                FaceInfo face = new FaceInfo(3, new[] { 0, 1, 2 }, false, 0, new[] { 1, 1, 1 }) { FaceNormalize = new Vector3(0.6f, 0.8f, 0f) };
                Assert.Equal(face.FaceNormalize, new FaceInfo { FacesStr = face.FacesStr }.FaceNormalize);
            }
            finally
            {
                // The culture is restored first so that other tests run under the culture they
                // expect.
                CultureInfo.CurrentCulture = culture;
                File.Delete(path);
            }
        }

        [Fact]
        public void TextBoardKeepsTheRecordLoadFileLooksFor()
        {
            // With ImageMode false the picture is a text board. Even so, the saved file must hold
            // an image record under its ImageBase64ID.
            PictureModel board = new PictureModel { ImageMode = false, CommentText = "shelf" };
            string path = TempFile();
            try
            {
                new ProjectFile(new List<SceneObject> { board }, new ViewCamera()).Save(path);
                ProjectFile back = Read(path);
                PictureModel p = Assert.IsType<PictureModel>(Assert.Single(back.listObject));
                // LoadFile drops a picture whose ImageBase64ID has no record.
                Assert.Contains(back.listPictureImageInfo, pi => pi.ImageBase64ID == p.ImageBase64ID);
                Assert.Equal("shelf", p.CommentText);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
