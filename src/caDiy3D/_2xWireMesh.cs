/*
 * Builds and draws a flat wire-mesh panel lying in the XZ plane and centred on the origin.
 * SetDiyMaterialVertex picks one of three pattern generators by MaterialType. Each generator turns
 * meshPitch and the panel extent (SurfaceArea_AABB, or Size when that is default) into a point
 * list with one flag per point: a flag of 1 or more draws a segment to the next point with that
 * width multiplier, and 0 ends a run. CreateMeshWithIndices thickens every flagged segment into a
 * top and a bottom quad, stores them in meshVertex and meshFaceInfo, and compiles them into an
 * OpenGL display list when a context exists. A separate four-corner rectangle in vertex and
 * faceinfo, kept by CreateVertex and SetFace, serves the outline and shadow passes in Draw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System.Xml.Serialization;

namespace caDiy3D
{
    /// <summary>
    /// A panel material whose ribbons are regenerated from meshPitch and the panel extent rather
    /// than stored, so both vertex sets are rebuilt in every constructor.
    /// </summary>
    public class _2xWireMesh : _2xDiyMaterial
    {
        /// <summary>
        /// Ribbon vertices from CreateMeshWithIndices, eight per drawn segment (four top, four
        /// bottom). They are excluded from XML because they are rebuilt from pitch and size.
        /// </summary>
        private Vector3[] meshVertex;

        [XmlIgnore()]
        public override Vector3[] MeshVertex { get { return meshVertex; } set { meshVertex = value; } }

        /// <summary>
        /// One entry per ribbon face, each naming four consecutive meshVertex indices.
        /// </summary>
        private List<FaceInfo> meshFaceInfo;

        [XmlIgnore()]
        public override List<FaceInfo> MeshFaceInfo { get { return meshFaceInfo; } set { meshFaceInfo = value; } }

        /// <summary>
        /// 網目的間距
        /// </summary>
        private float meshPitch;

        /// <summary>
        /// The setter only stores the value. The shown code regenerates the mesh from it in the
        /// constructors, and in Draw when no display list exists. A pitch of zero or less makes
        /// every generator return without producing geometry.
        /// </summary>
        public float MeshPitch { get { return meshPitch; } set { meshPitch = value; } }

        /// <summary>
        /// MaterialType is set before SetDiyMaterialVertex because it selects the generator. The
        /// rectangle from CreateVertex must exist before SetFace indexes it.
        /// </summary>
        public _2xWireMesh() : base()
        {
            meshPitch = 0.01f;
            MaterialType = DiyMaterialType.diyMatTypeWireMesh1;
            SetDiyMaterialVertex();
            SetFace();
            SetSurfaceArea_AABB(true, true);
        }

        /// <summary>
        /// The pitch comes from info before generation because every generator reads meshPitch.
        /// </summary>
        public _2xWireMesh(DiyMaterialInfo info) : base(info)
        {
            meshPitch = info.Pitch;
            SetDiyMaterialVertex();
            SetFace();
            SetSurfaceArea_AABB(true, true);
        }

        /// <summary>
        /// The pitch is copied only when the source is itself a wire mesh. Any other scene object
        /// falls back to the 0.01 default.
        /// </summary>
        public _2xWireMesh(SceneObject model) : base(model)
        {
            _2xWireMesh diy = model as _2xWireMesh;
            if (diy != null)
            {
                meshPitch = diy.meshPitch;
            }
            else
            {
                meshPitch = 0.01f;
            }
            SetDiyMaterialVertex();
            SetFace();
            SetSurfaceArea_AABB(true, true);
        }

        /// <summary>
        /// Same order as the other constructors: pitch first, then ribbons, then the outline faces,
        /// then the area and bounds.
        /// </summary>
        public _2xWireMesh(SceneObject model, DiyMaterialInfo info) : base(model, info)
        {
            meshPitch = info.Pitch;
            SetDiyMaterialVertex();
            SetFace();
            SetSurfaceArea_AABB(true, true);
        }

        /// <summary>
        /// 網と枠を作り直し、枠の面を付け直す (サイズ変更のたび)
        /// </summary>
        public override void makeShape()
        {
            base.makeShape();
            // Runs after the base rebuild so that faceinfo again describes the two opposite-wound
            // quads over vertex[0..3].
            SetFace();
        }

        public override void Draw(ModelDrawMode DrawMode, ModelDrawOperation eDrawOperation, ViewCamera camera, bool OmitMode, Color4 LayerColor = new Color4())
        {
            // An id of zero or less means no list was compiled, for example when the mesh was
            // built without a GL context. The list is rebuilt here, while drawing, with a context
            // current.
            if (displayListId <= 0) SetDiyMaterialVertex();
            GL.PushMatrix();
            // Vertices are centred on the origin, so rotating after translating turns the panel
            // about its own centre.
            GL.Translate(VirtualLocation);

            Matrix4 m = new Matrix4();

            m = Matrix4.CreateFromQuaternion(rotationQuaternion);

            GL.MultMatrix(ref m);

            // The pick pass pushes indexInArray as the GL name so a selection hit maps back to
            // this object, and draws only the bound.
            if (eDrawOperation == ModelDrawOperation.eOperationSelect)
            {
                GL.PushName(indexInArray);
                DrawObjectBound();
                GL.PopName();
            }
            else if (DrawMode == ModelDrawMode.eDrawShadow)
            {
                // The shadow pass draws the flat outline rectangle in grey instead of the ribbons.
                DrawOneMeshShadows();
            }
            else
            {
                GL.Disable(EnableCap.Lighting);
                // The outline is drawn unlit before the ribbons. Grid placement draws it in red,
                // selection alone in blue. Selection widens it to 2.
                if (IsSelected || IsLocationForGrid)
                {
                    if (IsSelected) GL.LineWidth(2);
                    else GL.LineWidth(1);
                    if (IsLocationForGrid) GL.Color3(1.0f, 0.1f, 0.1f);
                    else GL.Color3(0.1f, 0.1f, 1.0f);

                    DrawFace(false, ref vertex, faceinfo);
                }
                GL.Enable(EnableCap.Lighting);
                // The specular term reuses the diffuse scalar, so highlights scale with the base
                // brightness.
                float[] mat_ambient = { Ambient, Ambient, Ambient, 1.0f };
                float[] mat_diffuse = { diffuse, diffuse, diffuse, 1.0f };
                GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Ambient, mat_ambient);
                GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Specular, mat_diffuse);
                GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Shininess, shininess);

                // During grid placement the panel is tinted translucent pink (alpha 0.6), or solid
                // red tone when IsVertexError is set, and this overrides both colours.
                if (IsLocationForGrid)
                {
                    float[] mat_grid = { 1.0f, 0.8f, 0.8f, 0.6f };
                    if (IsVertexError)
                    {
                        mat_grid = new float[] { 1.0f, 0.0f, 0.0f, 0.6f };
                    }
                    GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, mat_grid);
                }
                else
                {
                    // A default Color4 means the caller passed no layer colour, so the object's
                    // own colour is used.
                    GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, LayerColor == default ? this.color : LayerColor);
                }
                // Replays the compiled ribbon faces under the material set above.
                DrawSurface();
            }
            GL.PopMatrix();
        }

        /// <summary>
        /// Lighting is off and one fan receives every vertex of every faceinfo face in turn. With
        /// SetFace's two quads, that is the rectangle's corners twice, once per winding.
        /// </summary>
        private void DrawOneMeshShadows()
        {
            GL.Disable(EnableCap.Lighting);
            GL.Color3(0.4f, 0.4f, 0.4f);
            GL.Begin(PrimitiveType.TriangleFan);
            for (int j = 0; j < faceinfo.Count(); j++)
            {
                for (int nVertex = 0; nVertex < faceinfo[j].nVertex; nVertex++)
                {
                    GL.Vertex3(vertex[faceinfo[j].indices[nVertex]]);
                }
            }
            GL.End();
            GL.Enable(EnableCap.Lighting);
        }

        /// <summary>
        /// Other material types, or a zero pitch, leave both arrays null. CreateMeshWithIndices
        /// then returns at once, so the previous meshVertex and display list stay in place.
        /// </summary>
        public override void SetDiyMaterialVertex()
        {
            Vector3[] vertex = null;
            int[] flag = null;
            switch (MaterialType)
            {
                case DiyMaterialType.diyMatTypeWireMesh1:
                    CreateMesh(ref vertex, ref flag);
                    break;
                case DiyMaterialType.diyMatTypeWireMesh2:
                    CreateDiagonistWireMesh(ref vertex, ref flag);
                    break;
                case DiyMaterialType.diyMatTypeWireMesh3:
                    CreatePanelMeshSample1(ref vertex, ref flag);
                    break;
            }
            CreateMeshWithIndices(vertex, flag);
        }

        /// <summary>
        /// Builds a hexagonal netting pattern cell by cell. With blockWidth W = 1, a full cell is a
        /// zigzag (1,0.4)→(0.5,0)→(0,0.4)⇒(0,1.2)→(0.5,1.6)→(1,1.2), plus a doubled stem
        /// (0.5,1.6)⇒(0.5,2.4), where ⇒ marks flag 2. The last column and last row are clipped to
        /// the leftover extent.
        /// </summary>
        private void CreateMesh(ref Vector3[] meshVertex, ref int[] meshFlag)
        {
            if (meshPitch <= 0)
            {
                return;
            }

            // Cell width is the gap plus a wire thickness on each side, so the opening stays
            // meshPitch wide.
            float blockWidth = meshPitch + MinimumThickness * 2;
            // The cell depth is 2.4 W, one full zigzag plus its stem. For example W = 0.02 gives a
            // depth of 0.048.
            float blockDepth = blockWidth * 1.2f * 2f;
            //半段・四分一段
            float blockWidthHalf = blockWidth * 0.5f;
            // The corner depth 0.4 W over the half width 0.5 W gives the diagonal its slope. The
            // angle cp below has tan(cp) = 0.8, which the clipping code relies on.
            float blockDepthQuarter = blockWidth * 0.4f;
            //全段・半段
            float blockDepthFull = blockWidth * 1.2f;
            float blockDepthHalf = blockWidth * 1.6f;

            Vector3 e = SurfaceArea_AABB == default ? Size : SurfaceArea_AABB;
            // The +1 adds a final partial column or row that the clipped branches below fill in.
            int lenTable1 = (int)(e.X / blockWidth) + 1;
            //奥行き
            int lenTable2 = (int)(e.Z / blockDepth) + 1;
            float sx2 = e.X / 2;
            float sz2 = e.Z / 2;
            // The diagonal slope angle. zTotal / tan(cp) converts a clipped depth into an X offset
            // along the diagonal, and xTotal * tan(cp) does the reverse.
            double cp = Math.Atan(blockDepthQuarter / blockWidthHalf);

            // Refreshes the outline rectangle to the same extent before the ribbons are laid out.
            CreateVertex();

            // Eight points per cell is the upper bound. Clipped cells use fewer, and the leftover
            // entries stay zero with flag 0, so they are never drawn.
            int m = lenTable1 * lenTable2 * 8;
            meshVertex = new Vector3[m];
            meshFlag = new int[m];
            int v = 0;

            for (int i = 0; i < lenTable1; i++)
            {
                float x1 = blockWidth * i - sx2;
                for (int j = 0; j < lenTable2; j++)
                {
                    float z1 = blockDepth * j - sz2;
                    // An interior cell gets the full eight-point pattern. Every cell's run ends on
                    // a flag-0 point, so no segment bridges into the next cell.
                    if (j < lenTable2 - 1 && i < lenTable1 - 1)
                    {
                        meshVertex[v] = new Vector3(blockWidth + x1, 0, blockDepthQuarter + z1);
                        meshVertex[v + 1] = new Vector3(blockWidthHalf + x1, 0, 0 + z1);
                        meshVertex[v + 2] = new Vector3(0 + x1, 0, blockDepthQuarter + z1);
                        meshVertex[v + 3] = new Vector3(0 + x1, 0, blockDepthFull + z1);
                        meshVertex[v + 4] = new Vector3(blockWidthHalf + x1, 0, blockDepthHalf + z1);
                        meshVertex[v + 5] = new Vector3(blockWidth + x1, 0, blockDepthFull + z1);
                        meshVertex[v + 6] = new Vector3(blockWidthHalf + x1, 0, blockDepthHalf + z1);
                        meshVertex[v + 7] = new Vector3(blockWidthHalf + x1, 0, blockWidth * 2.4f + z1);
                        meshFlag[v] = 1;
                        meshFlag[v + 1] = 1;
                        meshFlag[v + 2] = 2;
                        meshFlag[v + 3] = 1;
                        meshFlag[v + 4] = 1;
                        meshFlag[v + 5] = 0;
                        meshFlag[v + 6] = 2;
                        meshFlag[v + 7] = 0;
                        v += 8;
                    }
                    else if (i < lenTable1 - 1)
                    {
                        float zTotal = (e.Z - (blockDepth * (lenTable2 - 1)));
                        // The remaining depth ends before the first corner. Only the V from the
                        // bottom point survives, clipped on both diagonals. For example, W = 1 and
                        // zTotal = 0.2 gives cw = 0.25, so the points are (0.75,0.2), (0.5,0),
                        // (0.25,0.2).
                        if (zTotal < blockDepthQuarter)
                        {
                            float cw = (float)(zTotal / Math.Tan(cp));
                            meshVertex[v] = new Vector3(blockWidthHalf + cw + x1, 0, zTotal + z1);
                            meshVertex[v + 1] = new Vector3(blockWidthHalf + x1, 0, 0 + z1);
                            meshVertex[v + 2] = new Vector3(blockWidthHalf - cw + x1, 0, zTotal + z1);
                            meshFlag[v] = 1;
                            meshFlag[v + 1] = 1;
                            meshFlag[v + 2] = 0;
                            v += 3;
                        }
                        else
                        {
                            meshVertex[v] = new Vector3(blockWidth + x1, 0, blockDepthQuarter + z1);
                            meshVertex[v + 1] = new Vector3(blockWidthHalf + x1, 0, 0 + z1);
                            meshVertex[v + 2] = new Vector3(0 + x1, 0, blockDepthQuarter + z1);
                            meshFlag[v] = 1;
                            meshFlag[v + 1] = 1;
                            meshFlag[v + 2] = 2;
                            v += 3;
                            // The doubled vertical edge is cut at zTotal if the depth ends before
                            // its top.
                            if (zTotal < blockDepthFull)
                            {
                                meshVertex[v] = new Vector3(0 + x1, 0, zTotal + z1);
                                meshFlag[v] = 0;
                                v++;
                            }
                            else
                            {
                                meshVertex[v] = new Vector3(0 + x1, 0, blockDepthFull + z1);
                                meshFlag[v] = 1;
                                v++;
                                // The depth ends on the upper diagonals. Both are clipped at the
                                // reduced zTotal, reached from the edge ends at x = 0 and x = W.
                                if (zTotal < blockDepthHalf)
                                {
                                    zTotal = zTotal - blockDepthFull;
                                    float cw = (float)(zTotal / Math.Tan(cp));
                                    meshVertex[v] = new Vector3(cw + x1, 0, blockDepthFull + zTotal + z1);
                                    meshVertex[v + 1] = new Vector3(blockWidth + x1, 0, blockDepthFull + z1);
                                    meshVertex[v + 2] = new Vector3(blockWidth - cw + x1, 0, blockDepthFull + zTotal + z1);
                                    meshFlag[v] = 0;
                                    meshFlag[v + 1] = 1;
                                    meshFlag[v + 2] = 0;
                                    v += 3;
                                }
                                else
                                {
                                    // The depth reaches the stem, so the stem is cut at the
                                    // remaining depth above 1.6 W.
                                    zTotal = zTotal - blockDepthHalf;
                                    meshVertex[v] = new Vector3(blockWidthHalf + x1, 0, blockDepthHalf + z1);
                                    meshVertex[v + 1] = new Vector3(blockWidth + x1, 0, blockDepthFull + z1);
                                    meshVertex[v + 2] = new Vector3(blockWidthHalf + x1, 0, blockDepthHalf + z1);
                                    meshVertex[v + 3] = new Vector3(blockWidthHalf + x1, 0, blockDepthHalf + zTotal + z1);
                                    meshFlag[v] = 1;
                                    meshFlag[v + 1] = 0;
                                    meshFlag[v + 2] = 2;
                                    meshFlag[v + 3] = 0;
                                    v += 4;
                                }
                            }
                        }
                    }
                    else if (j < lenTable2 - 1)
                    {
                        // Last column, not last row: the pattern is cut at the remaining width
                        // xTotal.
                        float xTotal = (e.X - (blockWidth * (lenTable1 - 1)));
                        // The width ends before the bottom point. Only the left diagonals and the
                        // doubled edge remain. For example, W = 1 and xTotal = 0.25 gives cw =
                        // 0.2, so the diagonals end at (0.25,0.2) and (0.25,1.4).
                        if (xTotal < blockWidthHalf)
                        {
                            float cw = (float)(xTotal * Math.Tan(cp));
                            meshVertex[v] = new Vector3(xTotal + x1, 0, blockDepthQuarter - cw + z1);
                            meshVertex[v + 1] = new Vector3(0 + x1, 0, blockDepthQuarter + z1);
                            meshVertex[v + 2] = new Vector3(0 + x1, 0, blockDepthFull + z1);
                            meshVertex[v + 3] = new Vector3(xTotal + x1, 0, blockDepthFull + cw + z1);
                            meshFlag[v] = 1;
                            meshFlag[v + 1] = 2;
                            meshFlag[v + 2] = 1;
                            meshFlag[v + 3] = 0;
                            v += 4;
                        }
                        else
                        {
                            // The width passes the bottom point. Only the right-hand diagonals are
                            // shortened, by the width past 0.5 W.
                            xTotal = xTotal - blockWidthHalf;
                            float cw = (float)(xTotal * Math.Tan(cp));
                            meshVertex[v] = new Vector3(blockWidthHalf + xTotal + x1, 0, 0 + cw + z1);
                            meshVertex[v + 1] = new Vector3(blockWidthHalf + x1, 0, 0 + z1);
                            meshVertex[v + 2] = new Vector3(0 + x1, 0, blockDepthQuarter + z1);
                            meshVertex[v + 3] = new Vector3(0 + x1, 0, blockDepthFull + z1);
                            meshVertex[v + 4] = new Vector3(blockWidthHalf + x1, 0, blockDepthHalf + z1);
                            meshVertex[v + 5] = new Vector3(blockWidthHalf + xTotal + x1, 0, blockDepthHalf - cw + z1);
                            meshVertex[v + 6] = new Vector3(blockWidthHalf + x1, 0, blockDepthHalf + z1);
                            meshVertex[v + 7] = new Vector3(blockWidthHalf + x1, 0, blockWidth * 2.4f + z1);
                            meshFlag[v] = 1;
                            meshFlag[v + 1] = 1;
                            meshFlag[v + 2] = 2;
                            meshFlag[v + 3] = 1;
                            meshFlag[v + 4] = 1;
                            meshFlag[v + 5] = 0;
                            meshFlag[v + 6] = 2;
                            meshFlag[v + 7] = 0;
                            v += 8;
                        }
                    }
                    else
                    {
                        // Corner cell, clipped in both X and Z. If xTotal < 0.5 W and zTotal < 0.4
                        // W, nothing is added.
                        float xTotal = (e.X - (blockWidth * (lenTable1 - 1)));
                        float zTotal = (e.Z - (blockDepth * (lenTable2 - 1)));
                        if (xTotal < blockWidthHalf)
                        {
                            float cw = (float)(xTotal * Math.Tan(cp));
                            if (!(zTotal < blockDepthQuarter))
                            {
                                meshVertex[v] = new Vector3(xTotal + x1, 0, blockDepthQuarter - cw + z1);
                                meshVertex[v + 1] = new Vector3(0 + x1, 0, blockDepthQuarter + z1);
                                meshFlag[v] = 1;
                                meshFlag[v + 1] = 2;
                                v += 2;

                                if (zTotal < blockDepthFull)
                                {
                                    meshVertex[v] = new Vector3(0 + x1, 0, zTotal + z1);
                                    meshFlag[v] = 0;
                                    v++;
                                }
                                else
                                {
                                    meshVertex[v] = new Vector3(0 + x1, 0, blockDepthFull + z1);
                                    zTotal = zTotal - blockDepthFull;

                                    // The slope test decides which limit the rising diagonal from
                                    // (0,1.2 W) meets first. If zTotal/xTotal < 0.8, it meets the
                                    // depth limit, so x = zTotal / 0.8. Otherwise it meets the
                                    // width limit, so z = 1.2 W + 0.8·xTotal.
                                    if ((zTotal / xTotal) < 0.8)
                                    {
                                        float zw1 = (float)(zTotal / Math.Tan(cp));
                                        meshVertex[v + 1] = new Vector3(zw1 + x1, 0, blockDepthFull + zTotal + z1);
                                    }
                                    else
                                    {
                                        cw = (float)(xTotal * Math.Tan(cp));
                                        meshVertex[v + 1] = new Vector3(xTotal + x1, 0, blockDepthFull + cw + z1);
                                    }
                                    meshFlag[v] = 1;
                                    meshFlag[v + 1] = 0;
                                    v += 2;
                                }
                            }
                        }
                        else
                        {
                            xTotal = xTotal - blockWidthHalf;
                            float zw1 = (float)(zTotal / Math.Tan(cp));
                            // The same choice for the first right-hand diagonal leaving (0.5 W,0):
                            // it ends on the right edge or on the depth limit, whichever comes
                            // first.
                            if ((zTotal / xTotal) > 0.8)
                            {
                                float zw2 = (float)(xTotal * Math.Tan(cp));
                                meshVertex[v] = new Vector3(blockWidthHalf + xTotal + x1, 0, zw2 + z1);
                            }
                            else
                            {
                                meshVertex[v] = new Vector3(blockWidthHalf + zw1 + x1, 0, zTotal + z1);
                            }
                            meshFlag[v] = 1;
                            v++;

                            if (zTotal < blockDepthQuarter)
                            {
                                meshVertex[v] = new Vector3(blockWidthHalf + x1, 0, 0 + z1);
                                meshVertex[v + 1] = new Vector3(blockWidthHalf - zw1 + x1, 0, zTotal + z1);
                                meshFlag[v] = 1;
                                meshFlag[v + 1] = 0;
                                v += 2;
                            }
                            else
                            {
                                meshVertex[v] = new Vector3(blockWidthHalf + x1, 0, 0 + z1);
                                meshVertex[v + 1] = new Vector3(0 + x1, 0, blockDepthQuarter + z1);
                                meshFlag[v] = 1;
                                meshFlag[v + 1] = 2;
                                v += 2;
                                // Here a depth exactly equal to 1.2 W ends the edge, where the
                                // earlier branches use a strict comparison.
                                if (zTotal <= blockDepthFull)
                                {
                                    meshVertex[v] = new Vector3(0 + x1, 0, zTotal + z1);
                                    meshFlag[v] = 0;
                                    v++;
                                }
                                else
                                {
                                    meshVertex[v] = new Vector3(0 + x1, 0, blockDepthFull + z1);
                                    meshFlag[v] = 1;
                                    v++;
                                    if (zTotal < blockDepthHalf)
                                    {
                                        zTotal = zTotal - blockDepthFull;
                                        zw1 = (float)(zTotal / Math.Tan(cp));
                                        meshVertex[v] = new Vector3(zw1 + x1, 0, blockDepthFull + zTotal + z1);
                                        meshFlag[v] = 0;
                                        v++;
                                    }
                                    else
                                    {
                                        // The depth reaches the stem. The upper-right diagonal is
                                        // clipped on the width, and the stem on the depth.
                                        float cw1 = (float)(xTotal * Math.Tan(cp));
                                        meshVertex[v] = new Vector3(blockWidthHalf + x1, 0, blockDepthHalf + z1);
                                        meshVertex[v + 1] = new Vector3(blockWidthHalf + xTotal + x1, 0, blockDepthHalf - cw1 + z1);
                                        meshVertex[v + 2] = new Vector3(blockWidthHalf + x1, 0, blockDepthHalf + z1);
                                        meshVertex[v + 3] = new Vector3(blockWidthHalf + x1, 0, zTotal + z1);
                                        meshFlag[v] = 1;
                                        meshFlag[v + 1] = 0;
                                        meshFlag[v + 2] = 2;
                                        meshFlag[v + 3] = 0;
                                        v += 4;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lays out a square grid of straight wires. Each wire is a two-point run (flags 1,0)
        /// spanning the full panel. Example: e.X = 0.09 with blockWidth 0.02 gives 5 wires along Z,
        /// at x = -0.045, -0.025, -0.005, 0.015 and 0.035.
        /// </summary>
        private void CreateDiagonistWireMesh(ref Vector3[] meshVertex, ref int[] meshFlag)
        {
            if (meshPitch <= 0)
            {
                return;
            }

            Vector3 e = SurfaceArea_AABB == default ? Size : SurfaceArea_AABB;
            // Here only one thickness is added to the pitch.
            float blockWidth = meshPitch + MinimumThickness;
            //収容可能最大線数
            int lenTable1 = (int)(e.X / blockWidth) + 1;
            int lenTable2 = (int)(e.Z / blockWidth) + 1;
            float sx2 = e.X / 2;
            float sz2 = e.Z / 2;
            CreateVertex();

            //配列作る
            int m = (lenTable1 + lenTable2) * 2;
            meshVertex = new Vector3[m];
            meshFlag = new int[m];
            int v = 0;

            // Wires along Z are drawn only when the panel depth exceeds a wire thickness, and
            // wires along X only when its width does.
            if (e.Z > MinimumThickness)
            {
                for (int i = 0; i < lenTable1; i++)
                {
                    float x1 = blockWidth * i;
                    meshVertex[v] = new Vector3(x1 - sx2, 0, -sz2);
                    meshVertex[v + 1] = new Vector3(x1 - sx2, 0, sz2);
                    meshFlag[v] = 1;
                    meshFlag[v + 1] = 0;
                    v = v + 2;
                }
            }
            if (e.X > MinimumThickness)
            {
                for (int i = 0; i < lenTable2; i++)
                {
                    float z1 = blockWidth * i;
                    meshVertex[v] = new Vector3(-sx2, 0, z1 - sz2);
                    meshVertex[v + 1] = new Vector3(sx2, 0, z1 - sz2);
                    meshFlag[v] = 1;
                    meshFlag[v + 1] = 0;
                    v = v + 2;
                }
            }
        }

        /// <summary>
        /// Lays out a diagonal lattice whose wires rise 0.5 in Z per unit of X. Points ll are
        /// spaced around the rectangle's perimeter, and wires join pairs of them. A wire ending on
        /// the uncovered right or top strip is slid along its own slope to the true edge.
        /// </summary>
        private void CreatePanelMeshSample1(ref Vector3[] meshVertex, ref int[] meshFlag)
        {
            if (meshPitch <= 0)
            {
                return;
            }

            Vector3 e = SurfaceArea_AABB == default ? Size : SurfaceArea_AABB;
            float sx2 = e.X / 2;
            float sz2 = e.Z / 2;

            CreateVertex();

            // The Z step is half the X step so consecutive perimeter points lie on slope ±0.5
            // diagonals matching atan(0.5).
            float xStart = meshPitch;
            float zStart = xStart * 0.5f;
            //収容可能最大線数
            int lenTable1 = (int)(e.X / xStart);
            int lenTable2 = (int)(e.Z / zStart);

            int ptCount = (lenTable1 + lenTable2) * 4 + 4;
            meshVertex = new Vector3[ptCount];
            meshFlag = new int[ptCount];

            // A panel under half a step in either direction returns arrays whose flags are all 0,
            // so nothing is drawn.
            if (e.X < xStart * 0.5f || e.Z < zStart * 0.5f)
            {
                return;
            }

            // The perimeter is walked along the bottom edge, up the right edge at sx1, back along
            // the top at sz1, then down the left edge. sx1 and sz1 are the whole-step extents,
            // which may stop short of the true edges.
            Vector3[] ll = new Vector3[(lenTable1 + lenTable2) * 2];
            float sx1 = xStart * lenTable1;
            float sz1 = zStart * lenTable2;
            // Both counts are zero when the panel is between half and one step in each direction.
            // A single corner point then lets the helper loop still emit one wire.
            if (ll.Length == 0)
            {
                ll = new Vector3[1] { new Vector3(-sx2, 0, -sz2) };
            }
            else
            {
                int g = 0;
                for (int i = 0; i < lenTable1; i++)
                {
                    ll[g] = new Vector3(xStart * i - sx2, 0, -sz2);
                    g++;
                }
                for (int i = 0; i < lenTable2; i++)
                {
                    ll[g] = new Vector3(sx1 - sx2, 0, zStart * i - sz2);
                    g++;
                }
                for (int i = lenTable1; i > 0; i--)
                {
                    ll[g] = new Vector3(xStart * i - sx2, 0, sz1 - sz2);
                    g++;
                }
                for (int i = lenTable2; i > 0; i--)
                {
                    ll[g] = new Vector3(-sx2, 0, zStart * i - sz2);
                    g++;
                }
            }
            double angle = Math.Atan(0.5);
            // The uncovered strips past the last whole step on the right and top.
            float previrregularSectionLengthX = e.X - sx1;
            float previrregularSectionLengthZ = e.Z - sz1;
            // Moving a point by the strip width along a slope-0.5 wire changes the other
            // coordinate by that width times 0.5, or by it divided by 0.5.
            float irregularSectionLengthZ = (float)(previrregularSectionLengthX * Math.Tan(angle));
            float irregularSectionLengthX = (float)(previrregularSectionLengthZ / Math.Tan(angle));

            int p = 0;

            // Shifts a right-edge point by the X strip while dropping 0.5 per unit in Z. The
            // second vector shifts a top-edge point up by the Z strip and back along the falling
            // slope.
            Vector3 mAdjustmentPoint = new Vector3(previrregularSectionLengthX, 0, -irregularSectionLengthZ);
            Vector3 mAdjustmentPoint2 = new Vector3(-irregularSectionLengthX, 0, previrregularSectionLengthZ);
            //主要線
            for (int i = 0; i < ll.Length / 2; i++)
            {
                int i1 = i + 1;
                int iN = ll.Length - i - 1;
                if (i < lenTable1)
                {
                    meshVertex[p] = ll[i1];
                }
                else
                {
                    meshVertex[p] = ll[i1] + mAdjustmentPoint;
                }
                if (i < lenTable2)
                {
                    meshVertex[p + 1] = ll[iN];
                }
                else
                {
                    meshVertex[p + 1] = ll[iN] + mAdjustmentPoint2;
                }
                meshFlag[p] = 1;
                meshFlag[p + 1] = 0;
                p = p + 2;
            }

            // For the helper lines the slope is reversed, so both shifts now move outward in both
            // X and Z.
            mAdjustmentPoint = new Vector3(previrregularSectionLengthX, 0, irregularSectionLengthZ);
            mAdjustmentPoint2 = new Vector3(irregularSectionLengthX, 0, previrregularSectionLengthZ);
            //補助線
            for (int i = 0; i <= (ll.Length / 2); i++)
            {
                int i1 = lenTable1 - i;
                int iN = lenTable1 + i;
                Vector3 s = new Vector3();
                // For example, with N = 10 and lenTable1 = 3, i = 5 gives i1 = -2, which wraps to
                // 8, and iN = 8.
                if (i1 < 0) i1 = i1 + ll.Length;
                if (iN >= ll.Length) iN = iN - ll.Length;
                meshVertex[p] = ll[i1];
                if (i < lenTable2)
                {
                    s = mAdjustmentPoint;
                }
                else if (i == lenTable2)
                {
                    // At the turn onto the top edge, the X shift is used instead whenever the Z
                    // shift would push the point past the right edge.
                    if (ll[iN].X + mAdjustmentPoint2.X > sx2)
                    {
                        s = mAdjustmentPoint;
                    }
                    else
                    {
                        s = mAdjustmentPoint2;
                    }
                }
                else
                {
                    s = mAdjustmentPoint2;
                }
                meshVertex[p + 1] = ll[iN] + s;
                meshFlag[p] = 1;
                meshFlag[p + 1] = 0;
                p = p + 2;
            }

            // When both uncovered strips exceed half a step, one more wire fills the top-right
            // corner between the right edge and the top edge.
            if (previrregularSectionLengthX > xStart * 0.5f && previrregularSectionLengthZ > zStart * 0.5f)
            {
                //最初に出力した座標からの補完
                float irregularAPointX = (xStart - previrregularSectionLengthX) * (float)Math.Tan(angle);
                meshVertex[p] = new Vector3(sx2, 0, sz1 + irregularAPointX - sz2);
                float irregularAPointZ = (zStart - previrregularSectionLengthZ) / (float)Math.Tan(angle);
                meshVertex[p + 1] = new Vector3(sx1 + irregularAPointZ - sx2, 0, sz2);
                meshFlag[p] = 1;
                meshFlag[p + 1] = 0;
                p = p + 2;
            }
        }

        /// <summary>
        /// メッシュ座標から線の表示リストを作成する
        /// </summary>
        private void SetFace(Vector3[] FaceMesh, int[] flag)
        {
            displayListId = GL.GenLists(1);
            GL.NewList(displayListId, ListMode.Compile);
            GL.Color3(color.R, color.G, color.B);

            for (int i = 0; i < flag.Count(); i++)
            {
                if (flag[i] >= 1 && i < FaceMesh.Count()-1)
                {
                    GL.LineWidth(flag[i]);
                    GL.Begin(PrimitiveType.Lines);
                    GL.Vertex3(FaceMesh[i]);
                    GL.Vertex3(FaceMesh[i + 1]);
                    GL.End();
                }
            }
            GL.EndList();
        }

        /// <summary>
        /// 線座標を太線に変換する
        /// </summary>
        /// <param name="FaceMesh"></param>
        /// <param name="flag"></param>
        private void CreateMeshWithIndices(Vector3[] FaceMesh, int[] flag)
        {
            if (FaceMesh == null || flag == null)
                return;

            // The old list is released before a new id is generated so regeneration does not
            // accumulate lists.
            if (displayListId > 0)
            {
                GL.DeleteLists(displayListId, 1);
                displayListId = 0;
            }

            // A bound of sixteen vertices per point pair. Only eight are written per drawn
            // segment, and unused slots stay zero.
            meshVertex = new Vector3[(FaceMesh.Length - 1) * 8 * 2];
            meshFaceInfo = new List<FaceInfo>();
            int b = 0;
            // Without a GL context only meshVertex and meshFaceInfo are built. Draw compiles the
            // list later, when it finds an id of zero or less.
            displayListId = HasGLContext ? GL.GenLists(1) : 0;

            if (displayListId > 0) GL.NewList(displayListId, ListMode.Compile);

            //法線ベクトル（上面表）
            Vector3 ab = new Vector3(0.0f, 1.0f, 0.0f);
            //法線ベクトル（下面裏）
            Vector3 ac = new Vector3(0.0f, -1.0f, 0.0f);
            int sizeFaceInfo = 4;
            int[] m1 = new int[sizeFaceInfo];
            int[] m = new int[sizeFaceInfo];
            int[] m2 = new int[sizeFaceInfo];

            for (int i = 0; i < flag.Count(); i++)
            {
                if (flag[i] >= 1 && i < FaceMesh.Count()-1)
                {
                    Vector3 bc = FaceMesh[i + 1] - FaceMesh[i];
                    // The offset length is thickness·0.5·√2·flag. Rotated 45° off the segment
                    // axis, it splits into equal components of thickness·0.5·flag, so the ribbon
                    // is thickness·flag wide and extends half its width past each endpoint. For
                    // example, thickness 0.002 and flag 2 gives a 0.004-wide ribbon that runs
                    // 0.002 past each end.
                    float cm = (float)(MinimumThickness * 0.5f * Math.Sqrt(2) * flag[i]);
                    Vector3 bcplus = bc.Normalized() * cm;
                    // The rotations about Y give four corner offsets: ±135° point back from the
                    // start, and ±45° point forward from the end.
                    Matrix4 n = Matrix4.CreateFromQuaternion(Quaternion.FromAxisAngle(new Vector3(0.0f, 1.0f, 0.0f), MathHelper.PiOver4 * 3));
                    Vector3 bca = Vector3.TransformVector(bcplus, n);
                    n = Matrix4.CreateFromQuaternion(Quaternion.FromAxisAngle(new Vector3(0.0f, 1.0f, 0.0f), -MathHelper.PiOver4 * 3));
                    Vector3 bcb = Vector3.TransformVector(bcplus, n);
                    n = Matrix4.CreateFromQuaternion(Quaternion.FromAxisAngle(new Vector3(0.0f, 1.0f, 0.0f), -MathHelper.PiOver4));
                    Vector3 bcc = Vector3.TransformVector(bcplus, n);
                    n = Matrix4.CreateFromQuaternion(Quaternion.FromAxisAngle(new Vector3(0.0f, 1.0f, 0.0f), MathHelper.PiOver4));
                    Vector3 bcd = Vector3.TransformVector(bcplus, n);

                    //表面
                    meshVertex[b] = FaceMesh[i] + bca;
                    meshVertex[b + 1] = FaceMesh[i] + bcb;
                    meshVertex[b + 2] = FaceMesh[i + 1] + bcc;
                    meshVertex[b + 3] = FaceMesh[i + 1] + bcd;
                    // Each face gets its own array of four consecutive meshVertex indices. The
                    // last FaceInfo argument reuses the all-zero array m.
                    m2 = new int[sizeFaceInfo];
                    for (int j = 0; j < sizeFaceInfo; j++)
                    {
                        m2[j] = b + j;
                    }
                    meshFaceInfo.Add(new FaceInfo(sizeFaceInfo, m2, false, -1, m));
                    if (displayListId > 0)
                    {
                    GL.Begin(PrimitiveType.TriangleFan);
                    GL.Normal3(ab);
                    for (int j = 0; j < sizeFaceInfo; j++)
                    {
                        GL.Vertex3(meshVertex[b + j]);
                    }
                    GL.End();
                    }

                    b = b + sizeFaceInfo;

                    //裏面
                    meshVertex[b] = FaceMesh[i + 1] + bcd;
                    meshVertex[b + 1] = FaceMesh[i + 1] + bcc;
                    meshVertex[b + 2] = FaceMesh[i] + bcb;
                    meshVertex[b + 3] = FaceMesh[i] + bca;
                    m1 = new int[sizeFaceInfo];
                    for (int j = 0; j < sizeFaceInfo; j++)
                    {
                        m1[j] = b + j;
                    }
                    meshFaceInfo.Add(new FaceInfo(sizeFaceInfo, m1, false, -1, m));
                    if (displayListId > 0)
                    {
                    GL.Begin(PrimitiveType.TriangleFan);
                    GL.Normal3(ac);
                    for (int j = 0; j < sizeFaceInfo; j++)
                    {
                        GL.Vertex3(meshVertex[b + j]);
                    }
                    GL.End();
                    }

                    b = b + sizeFaceInfo;
                }
            }
            if (displayListId > 0) GL.EndList();
        }

        /// <summary>
        /// 面座標を参照して面情報を構築する
        /// 面座標 (0)(1)(2)(3)
        /// </summary>
        private void SetFace()
        {
            // Clearing first keeps exactly two faces however often makeShape calls this.
            faceinfo.Clear();

            faceinfo.Add(new FaceInfo(4, new int[] { 0, 1, 2, 3 }, false, -1, new int[] { 1, 1, 1, 1 }));
            faceinfo.Add(new FaceInfo(4, new int[] { 0, 3, 2, 1 }, false, -1, new int[] { 1, 1, 1, 1 }));
        }

        /// <summary>
        /// The outline rectangle is centred on the origin at Y = 0, in the same frame as the
        /// ribbons. The extent is chosen the same way as in the generators.
        /// </summary>
        private void CreateVertex()
        {
            Vector3 e = SurfaceArea_AABB == default ? Size : SurfaceArea_AABB;
            float sx2 = e.X / 2;
            float sz2 = e.Z / 2;

            vertex = new Vector3[4];
            vertex[0] = new Vector3(-sx2, 0, -sz2);
            vertex[1] = new Vector3(sx2, 0, -sz2);
            vertex[2] = new Vector3(sx2, 0, sz2);
            vertex[3] = new Vector3(-sx2, 0, sz2);
            // -1 marks the stored surface area as out of date after the rectangle changes.
            CurrentSurfaceArea = -1;
        }

        /// <summary>
        /// 表示スタブ（現状線の表示のみなので太線化）
        /// </summary>
        private void DrawSurface()
        {
            GL.CallList(displayListId);
        }
    }
}
