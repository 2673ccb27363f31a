/*
 * Exercises the scene model through its public results: each test builds parts, mostly with Box,
 * changes size, turn, cuts, rounds or handles, and checks extents, volume, price, weight or label
 * text. Some tests reach non-public members by reflection: HotButtonState's SetTarget and
 * LayoutHandles, and App.Strings.UndoManager, looked up by name. The import tests write temporary
 * STL and MQO files and read them back as ModelSource meshes. Two tests pass Net3dBool solids
 * through BooleanModeller, and one puts a mesh into the static App.Strings.MeshStore.LoadedItems
 * under key 9001 before placing a PolygonModel from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using caDiy3D;
using Net3dBool;
using OpenTK;
using Xunit;

namespace caDiy3D.Tests
{
    public class SceneModelTests
    {
        /// <summary>
        /// Sets only Size; the later tests read the part as centred on the origin, so a 0.9 length
        /// spans -0.45 to 0.45 along local Z.
        /// </summary>
        static LumberModel Box(float x, float y, float z)
        {
            LumberModel box = new LumberModel();
            box.Size = new Vector3(x, y, z);
            return box;
        }

        [Fact]
        public void SizeLocationAndRotationPlaceTheMesh()
        {
            // Worked case: after a quarter turn about Y, local Z (length 0.9) lies along world X,
            // so the extent is 1 ± 0.45, that is 0.55 to 1.45.
            LumberModel lumber = Box(0.03f, 0.04f, 0.9f);
            lumber.Location = new Vector3(1f, 0f, 0f);
            lumber.Quaternion = Quaternion.FromAxisAngle(Vector3.UnitY, MathHelper.PiOver2);
            // The box is refreshed before the extents are read, so the asserts see the turned and
            // moved mesh.
            lumber.SetSurfaceArea_AABB(true, true);

            // Turning and moving do not change volume: 0.03 x 0.04 x 0.9 = 0.00108, compared to
            // six decimals.
            Assert.Equal(0.03f * 0.04f * 0.9f, lumber.GetVolume(), 6);
            // Turned a quarter about Y, the 0.9 length lies along X around the location.
            Assert.Equal(1f - 0.45f, lumber.GetWorldVertexMin().X, 4);
            Assert.Equal(1f + 0.45f, lumber.GetWorldVertexMax().X, 4);
        }

        [Fact]
        public void TurningAPartTurnsItsBoundingBox()
        {
            LumberModel lumber = Box(0.03f, 0.04f, 0.9f);
            lumber.Quaternion = Quaternion.FromAxisAngle(Vector3.UnitY, MathHelper.PiOver2);
            // With AutoCalculation at its default, the turn alone is enough for the box to follow:
            // the length now spans X from -0.45.
            Assert.Equal(-0.45f, lumber.GetWorldVertexMin().X, 4);
            // A typed turn runs with recalculation off and refreshes the box once at the end.
            lumber.AutoCalculation = false;
            lumber.Quaternion = Quaternion.Identity;
            // With AutoCalculation off, setting Identity does not update the box on its own; this
            // call brings the 0.9 length back onto Z.
            lumber.SetSurfaceArea_AABB(false, true);
            Assert.Equal(-0.45f, lumber.GetWorldVertexMin().Z, 4);
        }

        [Fact]
        public void DimensionsAndProtractorsAreTurnedOntoThePointsClicked()
        {
            // A dimension from (0,0,0) to (0.3,0,0.3) draws its line (local X) along that line.
            Matrix4 dim = Matrix4.CreateFromQuaternion(ModelUtility.RotationFromX(new Vector3(0.3f, 0f, 0.3f), Vector3.UnitY));
            // The target (0.3, 0, 0.3) normalised is (0.7071068, 0, 0.7071068); the check measures
            // the length of the vector difference, so every component must match within 1e-5.
            Assert.True((Vector3.TransformVector(Vector3.UnitX, dim) - new Vector3(0.7071068f, 0f, 0.7071068f)).Length < 1e-5f);
            // A protractor with legs along X and +Z draws its second leg (local Y) along +Z.
            Matrix4 pro = Matrix4.CreateFromQuaternion(ModelUtility.RotationFromX(Vector3.UnitX, Vector3.UnitZ));
            // Here the second argument gives the second leg's direction, and local Y of the result
            // must map onto it.
            Assert.True((Vector3.TransformVector(Vector3.UnitY, pro) - Vector3.UnitZ).Length < 1e-5f);
        }

        [Fact]
        public void LengthChangeFromOneEndKeepsTheOtherEnd()
        {
            LumberModel lumber = Box(0.03f, 0.04f, 0.9f);
            // The second argument picks the end that moves: the size becomes 1.2 while the minimum
            // Z stays at -0.45, so the other end goes from 0.45 to 0.75.
            lumber.SetLength(1.2f, 2);
            Assert.Equal(1.2f, lumber.Size.Z, 5);
            Assert.Equal(-0.45f, lumber.GetWorldVertexMin().Z, 4);
        }

        [Fact]
        public void CutAngleTiltsTheEndAndIsReadBackFromEitherSide()
        {
            LumberModel lumber = Box(0.03f, 0.04f, 0.9f);
            lumber.SetCutAngle(0, CutType.eCutPlusXZ, 45f);
            // The angle reads back as set on the side it was given for.
            Assert.Equal(45f, lumber.GetCutAngle(0, CutType.eCutPlusXZ));
            // Read through the opposite-signed cut type on the same end, the same tilt comes back
            // negated.
            Assert.Equal(-45f, lumber.GetCutAngle(0, CutType.eCutMinusXZ));
            // A 45 degree cut across the 0.03 width removes a triangle of 0.03 x 0.03 / 2 from one end
            // and adds the same at the other corner, so the end moves by ±0.015 at the edges.
            Assert.Equal(0.45f + 0.015f, lumber.GetWorldVertexMax().Z, 4);

            // 120 is beyond the allowed range for this cut; the read-back shows it is held to 89
            // rather than refused.
            lumber.SetCutAngle(1, CutType.eCutPlusY, 120f);
            Assert.Equal(89f, lumber.GetCutAngle(1, CutType.eCutPlusY));
        }

        [Fact]
        public void RoundingRemovesTheCornerAndOversizeRoundingIsIgnored()
        {
            // A 0.1 wide, 0.02 thick, 0.5 long board; its volume is taken before rounding to
            // measure what the round removes.
            LumberModel lumber = Box(0.1f, 0.02f, 0.5f);
            float before = lumber.GetVolume();
            lumber.SetRoundSize(0, 0.02f);
            Assert.Equal(0.02f, lumber.GetRoundSize(0));
            // The quarter circle is drawn as six chords, so a little more than the exact corner goes.
            double corner = 0.02 * 0.02 * (1 - Math.PI / 4) * 0.02;
            // Worked number: 0.02² x (1 − π/4) ≈ 0.0000858 of corner area, times the 0.02
            // thickness ≈ 1.72e-6; the chords remove at most 10 percent more.
            Assert.InRange(before - lumber.GetVolume(), corner, corner * 1.1);

            // An oversize round is not applied at all: the read-back stays 0 rather than a reduced
            // size.
            lumber.SetRoundSize(1, 0.09f);   // 0.02 + 0.09 is wider than the 0.1 board
            Assert.Equal(0f, lumber.GetRoundSize(1));
        }

        [Fact]
        public void EachRoundHandleSitsOnTheCornerItRounds()
        {
            // Each corner gets a fresh board, so no earlier round affects the vertex search.
            for (int corner = 0; corner < 4; corner++)
            {
                LumberModel board = Box(0.3f, 0.02f, 0.6f);
                board.SetRoundSize(corner, 0.05f);
                HotButtonState handles = new HotButtonState { Mode = ModelingMode.eModelingRound };
                // SetTarget must run before LayoutHandles, since the handles are laid out for the
                // target list passed here.
                typeof(HotButtonState).GetMethod("SetTarget", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(handles, new object[] { new List<SceneObject> { board } });
                typeof(HotButtonState).GetMethod("LayoutHandles", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(handles, null);
                // Handle numbers are one-based: corner 0 is handle 1 and corner 3 is handle 4.
                handles.Operation = corner + 1;
                Vector3 handle = handles.DrawLocation();
                // The rounded corner is the only one with no vertex left at its tip.
                Assert.DoesNotContain(Enumerable.Range(0, board.VertexCount).Select(board.WorldVertex), v => Math.Abs(v.X - handle.X) < 1e-4 && Math.Abs(v.Z - handle.Z) < 1e-4);
                // Picks the next corner's handle, wrapping handle 4 to 1; that corner is not
                // rounded, so a vertex must still sit at its tip.
                handles.Operation = (corner + 1) % 4 + 1;
                handle = handles.DrawLocation();
                Assert.Contains(Enumerable.Range(0, board.VertexCount).Select(board.WorldVertex), v => Math.Abs(v.X - handle.X) < 1e-4 && Math.Abs(v.Z - handle.Z) < 1e-4);
            }
        }

        [Fact]
        public void NoRotationRingHandleSitsOnTheAxisItTurnsAbout()
        {
            // The board is at the origin, so a handle on a turning axis would be parallel to that
            // axis as a vector.
            HotButtonState handles = new HotButtonState { Mode = ModelingMode.eModelingRotFree };
            typeof(HotButtonState).GetMethod("SetTarget", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(handles, new object[] { new List<SceneObject> { Box(0.3f, 0.02f, 0.6f) } });
            typeof(HotButtonState).GetMethod("LayoutHandles", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(handles, null);
            // The window turns handles 1 and 4 about Z, 2 and 5 about Y, 3 and 6 about X.
            Vector3[] axes = { Vector3.UnitZ, Vector3.UnitY, Vector3.UnitX };
            for (int operation = 1; operation <= 6; operation++)
            {
                handles.Operation = operation;
                // (operation − 1) % 3 maps 1 and 4 to Z, 2 and 5 to Y, 3 and 6 to X; a nonzero
                // cross product means the handle is off that axis.
                Assert.NotEqual(0f, Vector3.Cross(handles.DrawLocation(), axes[(operation - 1) % 3]).Length);
            }
        }

        [Fact]
        public void RoundBarWeightAndPriceFollowItsLength()
        {
            _2xCylinder bar = new _2xCylinder();
            bar.Size = new Vector3(0.02f, 0.02f, 0.9f);
            bar.StandardSize = new Vector3(0.02f, 0.02f, 0.9f);
            bar.SpecificGravity = 0.5f;
            bar.UnitPrice = 300f;
            // Doubling the length from the 0.9 standard doubles the price from 300 to 600.
            bar.SetLength(1.8f, 2);
            Assert.Equal(600f, bar.Price);
            // Weight in centimetre terms: radius 1, length 180, times π and gravity 0.5 ≈ 282.7.
            Assert.Equal(1f * 1f * (float)Math.PI * 180f * 0.5f, bar.Weight, 0);
            // The mesh is a 32-sided prism, a little smaller than the true cylinder.
            Assert.InRange((double)bar.GetVolume(), 0.99 * Math.PI * 0.0001 * 1.8, Math.PI * 0.0001 * 1.8);
        }

        [Fact]
        public void RoundPartsSizedDirectlyArePricedByTheirNewLength()
        {
            // A snapped length drag ends by setting Size directly, not through SetLength.
            SceneObject[] parts = { new _2xCylinder(), new _2xRoundBoard() };
            foreach (SceneObject part in parts)
            {
                part.StandardSize = new Vector3(0.3f, 0.3f, 0.02f);
                part.SpecificGravity = 0.5f;
                part.UnitPrice = 300f;
                // Size is set straight to twice the 0.02 standard thickness, so the price becomes
                // 600 from the unit price of 300.
                part.Size = new Vector3(0.3f, 0.3f, 0.04f);
                Assert.Equal(600f, part.Price);
                // Radius 15, thickness 4 in centimetres, times π and gravity 0.5 ≈ 1413.7.
                Assert.Equal(15f * 15f * (float)Math.PI * 4f * 0.5f, part.Weight, 0);
            }
        }

        [Fact]
        public void BooleanDifferenceOfTwoBoxesKeepsTheRemainingVolume()
        {
            LumberModel a = Box(0.1f, 0.1f, 0.1f);
            LumberModel b = Box(0.1f, 0.1f, 0.1f);
            // Shifting the second cube by half its width leaves a 0.05 x 0.1 x 0.1 slab of the
            // first outside it.
            b.Location = new Vector3(0.05f, 0f, 0f);

            Solid left = a.ConvertCadiyToNet3dBoolSolid(null);
            // The second solid is built with the first part passed in, while the first passes
            // null.
            Solid right = b.ConvertCadiyToNet3dBoolSolid(a);
            ModelSource result = new ModelSource(a);
            // The result starts as a copy of the first part and then takes the mesh of the
            // difference.
            result.ConvertNet3dBoolSolidToCadiy(new BooleanModeller(left, right).getDifference());

            Assert.Equal(ModelType.eModelTypeBoolean, result.ModelType);
            Assert.Equal(ModelType.eModelTypeLumber, result.OriginalModelType);
            // 0.05 x 0.1 x 0.1 = 0.0005, and the X size shrinks to 0.05.
            Assert.Equal(0.0005f, result.GetVolume(), 6);
            Assert.Equal(0.05f, result.Size.X, 4);
        }

        [Fact]
        public void CloneIsIndependentOfItsSource()
        {
            LumberModel lumber = Box(0.03f, 0.04f, 0.9f);
            SceneObject copy = null;
            // Clone fills the ref argument, here starting from null, with a new object of the
            // source's own type.
            lumber.Clone(ref copy);

            Assert.IsType<LumberModel>(copy);
            Assert.NotEqual(lumber.UniqueID, copy.UniqueID);
            copy.SetRoundSize(0, 0.01f);
            copy.Size = new Vector3(0.05f, 0.04f, 0.5f);
            // Rounding, resizing and the volume of the copy must leave the source as built.
            Assert.Equal(0f, lumber.GetRoundSize(0));
            Assert.Equal(0.9f, lumber.Size.Z);
            Assert.Equal(0.03f * 0.04f * 0.9f, lumber.GetVolume(), 6);
        }

        [Fact]
        public void UndoAndRedoRestoreTheSceneAndItsSelection()
        {
            Type managerType = typeof(SceneObject).Assembly.GetType("App.Strings.UndoManager");
            // The true argument lets Activator use a non-public constructor.
            object manager = Activator.CreateInstance(managerType, true);
            // Invokes the named UndoManager method with the live scene and selection lists, which
            // it updates in place.
            Action<string, List<SceneObject>, List<SceneObject>> call = (name, s, sel) =>
                managerType.GetMethod(name).Invoke(manager, new object[] { s, sel });

            LumberModel first = Box(0.03f, 0.04f, 0.9f);
            List<SceneObject> scene = new List<SceneObject> { first };
            List<SceneObject> select = new List<SceneObject>();
            call("Push", scene, select);

            LumberModel second = Box(0.03f, 0.04f, 0.3f);
            second.Selected = true;
            scene.Add(second);
            select.Add(second);
            call("Push", scene, select);

            // Pop returns to the first pushed state: one part, no selection.
            call("Pop", scene, select);
            Assert.Single(scene);
            Assert.Equal(first.UniqueID, scene[0].UniqueID);
            Assert.Empty(select);

            call("Redo", scene, select);
            Assert.Equal(2, scene.Count);
            // Redo brings back the second state; the selection is matched by UniqueID.
            Assert.Equal(second.UniqueID, Assert.Single(select).UniqueID);
            // The selected entry is the same instance as the restored scene entry, not a separate
            // copy.
            Assert.Same(scene[1], select[0]);
            Assert.Equal(0.3f, scene[1].Size.Z);

            // With nothing left to redo, a redo keeps the scene and its selection.
            call("Redo", scene, select);
            Assert.Equal(2, scene.Count);
            Assert.Single(select);
        }

        [Fact]
        public void TypedLengthIsCalculatedAndShownInMillimetres()
        {
            float value = 0;
            // Mode 0 takes the text as millimetres, with parentheses and operators: (300 + 150) x
            // 2 = 900.
            Assert.True(UnitConverter.GetText2CalcResult(0, "(300+150)*2", ref value));
            Assert.Equal(900f, value);
            // Full-width digits and point are accepted; in mode 1 the 12.5 reads back as 125
            // millimetres.
            Assert.True(UnitConverter.GetText2CalcResult(1, "１２．５", ref value));
            Assert.Equal(125f, value);
            Assert.Equal("900", UnitConverter.f2mmStrFull(0.9f));
            // Both formatters take metres: 0.9 gives "900" and 0.0125 gives "12.5mm".
            Assert.Equal("12.5mm", UnitConverter.f2mmStrFullmm(0.0125f));
        }

        [Fact]
        public void AFilledBoxReadsBackInMillimetresWhateverTheUnit()
        {
            float value = 0;
            // The "mm" suffix wins over the unit mode, so 12.5mm stays 12.5 even in mode 1.
            Assert.True(UnitConverter.GetText2CalcResult(1, UnitConverter.f2mmStrFullmm(0.0125f), ref value));
            Assert.Equal(12.5f, value);
            Assert.True(UnitConverter.GetText2CalcResult(3, "2", ref value));
            // In mode 3, 2 becomes 2 x 25.4 = 50.8 millimetres.
            Assert.Equal(50.8f, value);
            Assert.True(UnitConverter.GetText2Float("900mm", ref value));
            Assert.Equal(900f, value);
        }

        [Theory]
        [InlineData("12+")]
        [InlineData("4/0")]
        [InlineData("(1+2")]
        [InlineData("1.2.3")]
        [InlineData("")]
        public void InvalidExpressionLeavesTheValue(string text)
        {
            // A sentinel value shows that a failed parse leaves the ref argument untouched.
            float value = 7f;
            // Cases: a trailing operator, division by zero, an unclosed parenthesis, two decimal
            // points and empty text.
            Assert.False(UnitConverter.GetText2CalcResult(0, text, ref value));
            Assert.Equal(7f, value);
        }

        [Fact]
        public void FaceRecordReadsBackWhatItWrites()
        {
            FaceInfo face = new FaceInfo(3, new[] { 0, 1, 2 }, true, 1, new[] { 1, 0, 1 });
            face.FaceNormalize = new Vector3(0, 1, 0);
            // The record is rebuilt from FacesStr alone, so indices, lines, the texture flag and
            // the normal must all be carried in that string.
            FaceInfo read = new FaceInfo { FacesStr = face.FacesStr };
            Assert.Equal(face.indices, read.indices);
            Assert.Equal(face.lines, read.lines);
            Assert.True(read.texture);
            Assert.Equal(new Vector3(0, 1, 0), read.FaceNormalize);
        }

        [Fact]
        public void ScrewLayoutLabelsMeasureTheHolesFromTheEdges()
        {
            ScrewObject screw = new ScrewObject();
            screw.Size = new Vector3(0.03f, 0.001f, 0.09f);
            screw.ScrewLayout = ScrewLayout.eScrewLayout3B;
            // A sixth of 0.03 is raised to the 0.01 floor; the middle row sits at thirds of the depth.
            Assert.Equal("10 15 20 30 60", screw.DisplayText);
        }

        [Fact]
        public void ScrewResizedFromOneFaceMovesItsCentreHalfTheChange()
        {
            ScrewObject screw = new ScrewObject();
            screw.Size = new Vector3(0.6f, 0.001f, 0.2f);
            screw.Quaternion = Quaternion.FromAxisAngle(Vector3.UnitY, MathHelper.PiOver2);
            // Face 0 grows local +X by 0.2 while the other face stays, so the centre moves by 0.1.
            screw.SetLength(0.8f, 0);
            Assert.Equal(0.8f, screw.Size.X, 5);
            // Local +X turned a quarter about Y points to world -Z.
            Assert.Equal(-0.1f, screw.Location.Z, 5);
            // The labels match half of the new 800 and half of the 200 depth.
            Assert.Equal("400 100", screw.DisplayText);
        }

        [Fact]
        public void WireMeshGridFollowsItsSize()
        {
            DiyMaterialInfo info = new DiyMaterialInfo { Type = DiyMaterialType.diyMatTypeWireMesh2, Size = new Vector3(0.105f, 0.002f, 0.205f), Pitch = 0.009f, Thickness = 0.001f };
            _2xWireMesh mesh = new _2xWireMesh(info);
            // 11 wires along Z and 21 along X, each a strip with a top and a bottom face.
            Assert.Equal(64, mesh.MeshFaceInfo.Count);
            Assert.Equal(0.205f, mesh.SurfaceArea_AABB.Z, 5);

            mesh.Size = new Vector3(0.205f, 0.002f, 0.205f);
            // At 0.205 by 0.205 there are 21 wires each way, 42 strips and 84 faces.
            Assert.Equal(84, mesh.MeshFaceInfo.Count);
            Assert.Equal(0.205f, mesh.SurfaceArea_AABB.X, 5);
        }

        [Fact]
        public void AngleProfileIsItsSectionAlongTheLengthAndPricedByLength()
        {
            DiyMaterialInfo info = new DiyMaterialInfo { Type = DiyMaterialType.diyMatTypeSteelMaterial1, Size = new Vector3(0.03f, 0.03f, 0.9f), Thickness = 0.003f, Weight = 1000f, Price = 800f };
            _2xDiyMaterial angle = new _2xDiyMaterial(info);
            // The angle section is one full 0.03 leg plus the 0.027 the other leg adds beyond it,
            // each 0.003 thick: 0.000171 x 0.9.
            Assert.Equal((0.03f * 0.003f + 0.027f * 0.003f) * 0.9f, angle.GetVolume(), 7);

            angle.Size = new Vector3(0.03f, 0.03f, 0.45f);
            // Halving the length from 0.9 halves the weight from 1000 and the price from 800.
            Assert.Equal(500f, angle.Weight, 2);
            Assert.Equal(400f, angle.Price);
        }

        // A tetrahedron in millimetres as a binary STL; cut short it is a broken file.
        static string WriteTetrahedronStl(int cut)
        {
            // Vertex 0 is the right-angle corner, with legs of 100, 50 and 20 along X, Y and Z.
            Vector3[] p = { new Vector3(0, 0, 0), new Vector3(100, 0, 0), new Vector3(0, 50, 0), new Vector3(0, 0, 20) };
            int[][] tris = { new[] { 0, 2, 1 }, new[] { 0, 1, 3 }, new[] { 0, 3, 2 }, new[] { 1, 2, 3 } };
            var data = new System.IO.MemoryStream();
            var w = new System.IO.BinaryWriter(data);
            // Binary STL layout: an 80-byte header, a uint triangle count, then per triangle a
            // 12-byte normal (zero here), nine floats and a 2-byte attribute, 50 bytes each.
            w.Write(new byte[80]);
            w.Write((uint)tris.Length);
            foreach (int[] t in tris)
            {
                w.Write(new byte[12]);
                foreach (int i in t) { w.Write(p[i].X); w.Write(p[i].Y); w.Write(p[i].Z); }
                w.Write((ushort)0);
            }
            string path = System.IO.Path.GetTempFileName();
            // The count still says four triangles; cutting 30 bytes from the 284 leaves the last
            // record only partly present.
            System.IO.File.WriteAllBytes(path, data.ToArray().Take((int)data.Length - cut).ToArray());
            return path;
        }

        [Fact]
        public void ImportedBinaryStlSharesVerticesAndIsSizedInMetres()
        {
            ModelSource model = new ModelSource();
            model.CreateModel_Inport_STL(WriteTetrahedronStl(0));
            Assert.Equal(4, model.MeshFaceInfo.Count);
            // The file repeats each corner in three triangles, 12 in all; the import merges them
            // into four shared vertices.
            Assert.Equal(4, model.MeshVertex.Length);
            // Millimetres become metres: the 100 leg gives a 0.1 X size.
            Assert.Equal(0.1f, model.Size.X, 5);
            // Tetrahedron volume: 0.1 x 0.05 x 0.02 / 6 ≈ 1.667e-5.
            Assert.Equal(0.1f * 0.05f * 0.02f / 6f, model.GetVolume(), 8);
        }

        [Fact]
        public void BrokenStlLeavesAnEmptyMeshForTheWarning()
        {
            ModelSource model = new ModelSource();
            model.CreateModel_Inport_STL(WriteTetrahedronStl(30));
            // A short file gives no vertices and no faces at all, not a partial mesh.
            Assert.Empty(model.MeshVertex);
            Assert.Empty(model.MeshFaceInfo);
        }

        [Fact]
        public void MqoFacesWithTextureCoordinatesAreRead()
        {
            string path = System.IO.Path.GetTempFileName();
            // The same tetrahedron in MQO text, each face with a material index and three UV
            // pairs.
            System.IO.File.WriteAllText(path, "Metasequoia Document\nMaterial 1 {\n\t\"m\" col(0.8 0.6 0.4 1.0) spc(0.25)\n}\nObject \"o\" {\n"
                + "\tvertex 4 {\n\t\t0 0 0\n\t\t100 0 0\n\t\t0 50 0\n\t\t0 0 20\n\t}\n\tface 4 {\n"
                + "\t\t3 V(0 1 2) M(0) UV(0.0 0.0 1.0 0.0 0.0 1.0)\n\t\t3 V(0 3 1) M(0) UV(0.0 0.0 1.0 0.0 0.0 1.0)\n"
                + "\t\t3 V(0 2 3) M(0) UV(0.0 0.0 1.0 0.0 0.0 1.0)\n\t\t3 V(1 3 2) M(0) UV(0.0 0.0 1.0 0.0 0.0 1.0)\n\t}\n}\n");
            // A BooleanModel is read through a ModelSource reference.
            ModelSource model = new BooleanModel();
            model.CreateModel_Inport_MQO(path);
            Assert.Equal(4, model.MeshFaceInfo.Count);
            Assert.Equal(0.1f * 0.05f * 0.02f / 6f, model.GetVolume(), 8);
        }

        [Fact]
        public void MqoMaterialWithVertexColourKeepsItsColour()
        {
            string path = System.IO.Path.GetTempFileName();
            // The material adds shader(3) and vcol(1); its one face has no material index or UV.
            System.IO.File.WriteAllText(path, "Metasequoia Document\nMaterial 1 {\n\t\"m\" shader(3) vcol(1) col(0.8 0.6 0.4 1.0) spc(0.25)\n}\nObject \"o\" {\n"
                + "\tvertex 3 {\n\t\t0 0 0\n\t\t100 0 0\n\t\t0 50 0\n\t}\n\tface 1 {\n\t\t3 V(0 1 2)\n\t}\n}\n");
            ModelSource model = new BooleanModel();
            model.CreateModel_Inport_MQO(path);
            Assert.Single(model.MeshFaceInfo);
            // Diffuse green must still be 0.6, the second value of col.
            Assert.Equal(0.6f, model.Diffuse.G, 5);
        }

        [Fact]
        public void ImportedModelScaleIsARatioOfItsImportedSize()
        {
            BooleanModel model = new BooleanModel();
            model.CreateModel_Inport_STL(WriteTetrahedronStl(0));
            // The ratio is taken against StandardSize, so it is pinned to the imported size first.
            model.StandardSize = model.Size;
            float height = model.Size.Y;
            // Axis 1 is Y: only the height doubles while X stays 0.1.
            model.ModelScaleAxisChange(2f, 1);
            Assert.Equal(2f * height, model.Size.Y, 5);
            Assert.Equal(0.1f, model.Size.X, 5);
            // The reset (ratio 1) brings back the imported size.
            model.ModelScaleAxisChange(1f, 1);
            Assert.Equal(height, model.Size.Y, 5);
            // Rounding a corner of a mesh model (round mode on an import) keeps its mesh.
            model.SetRoundSize(0, 0.005f);
            // The four mesh vertices remain after a round is asked for.
            Assert.Equal(4, model.MeshVertex.Length);
        }

        [Fact]
        public void ImportedModelAddedFromTheLibraryHasItsWeightAndPrice()
        {
            // The library item holds the import with its gravity and price set after the mesh;
            // the preview and the part placed are copies of it.
            BooleanModel item = new BooleanModel();
            item.CreateModel_Inport_STL(WriteTetrahedronStl(0));
            item.SpecificGravity = 0.6f;
            item.UnitPrice = 2000f;
            // A copy of a copy, as a preview and then a placed part.
            ModelSource placed = new ModelSource(new ModelSource(item));
            Assert.Equal(2000f, placed.Price);
            // Volume 1.667e-5 m³ is 16.67 cm³; times gravity 0.6 gives 10.0.
            Assert.Equal(0.1f * 0.05f * 0.02f / 6f * 1000000f * 0.6f, placed.Weight, 3);
            // Registering the import as a standard material keeps its faces' normals.
            _2xStandardInportModel entry = new _2xStandardInportModel(item);
            // The normals must be present, not zero, and match the source item's faces.
            Assert.NotEqual(Vector3.Zero, entry.MeshFaceInfo[0].FaceNormalize);
            Assert.Equal(item.MeshFaceInfo[0].FaceNormalize, entry.MeshFaceInfo[0].FaceNormalize);
        }

        [Fact]
        public void PlacedPolygonIsItsLoadedMeshStretchedToItsSize()
        {
            // The triangular prism of Mesh/Polygon/triangle as MeshStore keeps it (file units x 0.01).
            MeshInfoItem mesh = new MeshInfoItem { MeshVertex = new List<Vector3> { new Vector3(0, 0.01f, 0.15f), new Vector3(0.129904f, 0.01f, -0.075f), new Vector3(-0.129904f, 0.01f, -0.075f), new Vector3(0, -0.01f, 0.15f), new Vector3(0.129904f, -0.01f, -0.075f), new Vector3(-0.129904f, -0.01f, -0.075f) } };
            // Two triangular ends and three four-sided sides.
            int[][] faces = { new[] { 0, 1, 2 }, new[] { 3, 5, 4 }, new[] { 0, 3, 4, 1 }, new[] { 1, 4, 5, 2 }, new[] { 2, 5, 3, 0 } };
            mesh.MeshFaceInfo = faces.Select(f => new FaceInfo(f.Length, f, false, 0, Enumerable.Repeat(1, f.Length).ToArray())).ToList();
            // The static store is keyed by id; the model below is built from key 9001.
            global::App.Strings.MeshStore.LoadedItems[9001] = mesh;

            PolygonModel polygon = new PolygonModel("triangle", 9001, Vector3.One);
            // Stretching: X 0.2598 becomes 0.5, Y 0.02 becomes 0.04, Z stays 0.225.
            polygon.Size = new Vector3(0.5f, 0.04f, 0.225f);
            Assert.Equal(6, polygon.VertexCount);
            Assert.Equal(5, polygon.FaceCount);
            Assert.Equal(0.5f, polygon.SurfaceArea_AABB.X, 5);
            // The triangle spans the full width at one end and meets at the middle of the other,
            // so it fills half the box: 0.5 x 0.04 x 0.225 / 2.
            Assert.Equal(0.5f * 0.04f * 0.225f / 2f, polygon.GetVolume(), 6);
        }

        [Fact]
        public void SnapBoxFollowsTheTurnedObjectWithItsMargin()
        {
            LumberModel lumber = Box(0.03f, 0.04f, 0.9f);
            lumber.Quaternion = Quaternion.FromAxisAngle(Vector3.UnitY, MathHelper.PiOver2);
            lumber.Location = new Vector3(1f, 0f, 0f);

            OBB box = lumber.SelectHelper;
            // The box is centred on the location, not on the unturned origin.
            Assert.Equal(new Vector3(1f, 0f, 0f), box.Position);
            // lenZ is a half-length: the 0.9 length plus the margin, halved.
            Assert.Equal((0.9f + global::App.Strings.LayoutConstants.OFFSET_SIZE) / 2, box.lenZ, 5);
            // The length axis of the box turns with the object and now lies along X.
            Assert.Equal(1f, Math.Abs(box.Z.X), 4);
        }

        [Fact]
        public void DragSnapsTheNearestVertexPairWithinTheSnapDistance()
        {
            // The two corners of a dragged part's end, and three corners of the parts around it.
            var moving = new[] { new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0.9f) }.Select((v, i) => new SnapSearchObj(0, null, i, v)).ToList();
            var targets = new[] { new Vector3(0f, 0.008f, 0f), new Vector3(0.004f, 0f, 0.9f), new Vector3(0.5f, 0f, 0f) }.Select((v, i) => new SnapSearchObj(0, null, i, v)).ToList();

            SnapSearchPair pair = SnapSearchPair.Search(moving, targets, global::App.Strings.LayoutConstants.SNAP_DISTANCE);
            // The 0.004 gap at index 1 beats the 0.008 gap at index 0, so the nearest pair wins.
            Assert.Equal(1, pair.src_obj.index);
            // The difference is the move that would close the gap.
            Assert.Equal(new Vector3(0.004f, 0f, 0f), pair.dest_obj.value - pair.src_obj.value);
            // Nothing within the distance: no snap.
            Assert.Null(SnapSearchPair.Search(moving, targets.Skip(2).ToList(), global::App.Strings.LayoutConstants.SNAP_DISTANCE).src_obj);
        }

        [Fact]
        public void DimensionLabelIsItsLengthAndFollowsASizeEdit()
        {
            _2xDimension dimension = new _2xDimension();
            dimension.Size = new Vector3(0.3f, 0f, 0f);
            // The label is the X size in millimetres.
            Assert.Equal("300", dimension.DisplayText);
            dimension.SetLength(0.45f, 0);
            Assert.Equal("450", dimension.DisplayText);
        }

        [Fact]
        public void ProtractorLabelAndPickBoxFollowItsAngle()
        {
            _2xProtractor protractor = new _2xProtractor();
            protractor.Size = new Vector3(0.2f, 0.2f, 0f);
            protractor.Angle = 135f;
            // The expected text is formatted with the same current culture as the label.
            Assert.Equal(135.0.ToString("0.0"), protractor.DisplayText);
            // The box reaches from the second leg's end (0.2 cos 135°) to the first leg's end.
            Assert.Equal(0.2f * (float)Math.Cos(0.75 * Math.PI), protractor.GetWorldVertexMin().X, 4);
            Assert.Equal(0.2f, protractor.GetWorldVertexMax().X, 4);
            Assert.Equal(6, protractor.FaceCount);
        }

        [Fact]
        public void CommentHasAPickBoxAroundItsText()
        {
            ArrowComment comment = new ArrowComment();
            comment.Location = new Vector3(1f, 0f, 0f);
            Assert.Equal(6, comment.FaceCount);
            Assert.Equal(0.98f, comment.GetWorldVertexMin().X, 4);
            // The box reaches 0.02 each side of the location along X.
            Assert.Equal(1.02f, comment.GetWorldVertexMax().X, 4);
        }

        [Fact]
        public void ScrewIsPlacedOnTheTopFaceOfThePart()
        {
            LumberModel lumber = Box(0.03f, 0.04f, 0.9f);
            lumber.Location = new Vector3(1f, 0.02f, 0f);
            lumber.Quaternion = Quaternion.FromAxisAngle(Vector3.UnitZ, MathHelper.PiOver2);
            ScrewObject screw = new ScrewObject();
            screw.PlaceOn(lumber);
            // As wide as the part and as deep as it is wide, half the part and half the screw above the axis.
            Assert.Equal(new Vector3(0.03f, 0.001f, 0.03f), screw.Size);
            // The part's local +Y, turned a quarter about Z, points to world -X.
            Assert.Equal(1f - 0.0205f, screw.Location.X, 4);
            Assert.Equal(0.02f, screw.Location.Y, 4);
            // The screw takes the part's turn as it is.
            Assert.Equal(lumber.Quaternion, screw.Quaternion);
        }

        [Fact]
        public void GearRackAndNutAreClosedMeshModels()
        {
            ModelSource gear = ModelSource.MakeGear(12, 0.005f, 0.01f);
            ModelSource rack = ModelSource.MakeRack(12, 0.005f, 0.01f, 0.02f);
            ModelSource nut = ModelSource.MakeNut(0.017f, 0.008f, 0.01f);
            // All three are mesh models of the Boolean type.
            Assert.All(new[] { gear, rack, nut }, part => Assert.Equal(ModelType.eModelTypeBoolean, part.ModelType));
            // Tip circle: module x (teeth + 2); thickness along the axis Y.
            Assert.Equal(0.07f, gear.Size.X, 3);
            Assert.Equal(0.01f, gear.Size.Y, 5);
            // The rack is teeth x π x module long; each tooth a trapezoid 2.25 module high, half and a fifth of a step wide.
            float step = (float)Math.PI * 0.005f;
            // 12 x π x 0.005 ≈ 0.1885.
            Assert.Equal(12 * step, rack.Size.Z, 5);
            // Base 0.02 high plus teeth of mean width (0.5 + 0.2) / 2 = 0.35 steps and height 2.25
            // modules, all times 0.01 thickness.
            Assert.Equal((12 * step * 0.02f + 12 * 0.35f * step * 2.25f * 0.005f) * 0.01f, rack.GetVolume(), 9);
            // A hexagon 17 across the flats, less a twelve-sided hole of radius 5, 8 thick.
            Assert.Equal((Math.Sqrt(3) / 2 * 0.017 * 0.017 - 3 * 0.005 * 0.005) * 0.008, nut.GetVolume(), 9);
        }

        [Fact]
        public void GearResizedByItsHandleStretchesItsMeshAndWeight()
        {
            ModelSource gear = ModelSource.MakeGear(12, 0.005f, 0.01f);
            float width = gear.Size.X, volume = gear.GetVolume(), weight = gear.Weight;
            // Face 0 on X; the width doubles from about 0.07.
            gear.SetLength(2 * width, 0);
            // Twice as wide along X: the mesh, its volume and its weight follow the size.
            Assert.Equal(2 * width, gear.AABB_Max.X - gear.AABB_Min.X, 5);
            // The volume and weight scale with the stretch, not just the box.
            Assert.Equal(2 * volume, gear.GetVolume(), 9);
            Assert.Equal(2 * weight, gear.Weight, 2);
        }
    }
}
