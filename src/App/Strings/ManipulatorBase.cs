using System;
using System.Collections.Generic;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using caDiy3D;

namespace App.Strings
{
    /// <summary>
    /// 操作ハンドルの基本: the object the handles sit on (location, size, rotation, type), the
    /// handle under the mouse and the hit found in the selection pass.
    /// </summary>
    internal class ManipulatorBase
    {
        #region Protected members

        protected Vector3 objectLocation;              // object location (handle centre)
        protected Vector3 handleScale;              // handle scale
        protected float handleSpecular;                // handle specular
        protected float handleEmission;                // handle emission
        protected Vector3[] arrowTips;            // arrow tips of the last DrawMove, in world space
        protected _2xPrimitive handleShapes;         // handle shapes
        protected int[] floorButtonTextures;                // floor button textures
        protected int selectionHit;                  // hit of the selection pass, -1 for none
        protected int dragIndex;                  // handle being dragged
        protected int hotIndex;                  // handle under the mouse (highlighted)
        protected ModelType modelType;            // type of the object
        protected Vector3 objectSize;              // size of the object
        protected Quaternion objectRotation;           // rotation of the object
        protected bool outlineShown;                 // object outline shown
        protected bool bodyForAllTypes;                 // body shown for every type, end-point cubes for none
        protected Quaternion handleRotation;           // rotation of the handles
        protected List<Vector3> outlineCorners;        // corners of the outline last drawn
        protected int hotGrowth;                  // hover growth of a floor button, 0 to hotGrowthMax
        protected int hotGrowthMax;

        #endregion

        #region Public members

        public Vector3 Location { get { return objectLocation; } set { objectLocation = value; } }
        public Vector3 Size { get { return objectSize; } set { objectSize = value; } }
        public Quaternion Quaternion { get { return objectRotation; } set { objectRotation = value; } }
        public Quaternion ManipulatorQuate { get { return handleRotation; } set { handleRotation = value; } }
        public ModelType ModelType { get { return modelType; } set { modelType = value; } }
        public int HotIndex { get { return hotIndex; } set { hotIndex = value; } }
        public int DragIndex { get { return dragIndex; } set { dragIndex = value; } }
        /// <summary>物体の外形線を出すか</summary>
        public bool IsVisible_AABB { get { return outlineShown; } set { outlineShown = value; } }
        /// <summary>床ボタンのふくらみ (0～HotGrowthMax)</summary>
        public int HotGrowth { get { return hotGrowth; } set { hotGrowth = value; } }
        public int HotGrowthMax { get { return hotGrowthMax; } }
        /// <summary>床ボタン 13・14 のテクスチャ</summary>
        public int[] FloorButtonTextures { get { return floorButtonTextures; } }

        /// <summary>
        /// Clears the hit before a selection pass, so JudgeHit takes its first hit.
        /// </summary>
        public void ResetHit()
        {
            selectionHit = -1;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Draws the outline of the object box (size objectSize, rotated by objectRotation, at objectLocation) and keeps its
        /// eight corners in outlineCorners.
        /// </summary>
        protected void DrawModelShape()
        {
            outlineCorners.Clear();
            if (!outlineShown) return;
            for (int i = 0; i < 8; i++)
            {
                Vector3 c = new Vector3((i & 1) == 0 ? -0.5f : 0.5f, (i & 2) == 0 ? -0.5f : 0.5f, (i & 4) == 0 ? -0.5f : 0.5f) * objectSize;
                outlineCorners.Add(Vector3.Transform(c, objectRotation) + objectLocation);
            }
            GL.Disable(EnableCap.Lighting);
            GL.Color4(1.0f, 0.6f, 0.0f, 1.0f);
            GL.LineWidth(1.0f);
            GL.Begin(PrimitiveType.Lines);
            for (int i = 0; i < 8; i++)
            {
                for (int bit = 1; bit < 8; bit <<= 1)
                {
                    if ((i & bit) == 0)
                    {
                        GL.Vertex3(outlineCorners[i]);
                        GL.Vertex3(outlineCorners[i | bit]);
                    }
                }
            }
            GL.End();
            GL.Enable(EnableCap.Lighting);
        }

        #endregion
    }

    /// <summary>
    /// Shapes of the handles, drawn at the origin of the current GL matrix.
    /// </summary>
    internal class _2xPrimitive
    {
        private const int Slices = 16;
        private const float CubeSide = 0.25f;

        /// <summary>
        /// Cube of side 0.25 centred on the origin.
        /// </summary>
        public void DrawModelCube()
        {
            float h = CubeSide / 2;
            GL.Begin(PrimitiveType.Quads);
            for (int axis = 0; axis < 3; axis++)
            {
                for (int sign = -1; sign <= 1; sign += 2)
                {
                    Vector3 n = new Vector3();
                    n[axis] = sign;
                    Vector3 u = new Vector3(), v = new Vector3();
                    u[(axis + 1) % 3] = h;
                    v[(axis + 2) % 3] = h * sign;
                    Vector3 c = n * h;
                    GL.Normal3(n);
                    GL.Vertex3(c - u - v);
                    GL.Vertex3(c + u - v);
                    GL.Vertex3(c + u + v);
                    GL.Vertex3(c - u + v);
                }
            }
            GL.End();
        }

        /// <summary>
        /// Arrow head: a cone along +Z from its base (z = 0) to its tip (z = height), base closed.
        /// </summary>
        public void DrawModelConeMani(float radius, float height)
        {
            GL.Begin(PrimitiveType.TriangleFan);
            GL.Normal3(0.0f, 0.0f, 1.0f);
            GL.Vertex3(0.0f, 0.0f, height);
            for (int i = 0; i <= Slices; i++)
            {
                double a = 2 * Math.PI * i / Slices;
                float x = (float)Math.Cos(a), y = (float)Math.Sin(a);
                GL.Normal3(new Vector3(x * height, y * height, radius).Normalized());
                GL.Vertex3(x * radius, y * radius, 0.0f);
            }
            GL.End();
            GL.Begin(PrimitiveType.TriangleFan);
            GL.Normal3(0.0f, 0.0f, -1.0f);
            GL.Vertex3(0.0f, 0.0f, 0.0f);
            for (int i = Slices; i >= 0; i--)
            {
                double a = 2 * Math.PI * i / Slices;
                GL.Vertex3((float)Math.Cos(a) * radius, (float)Math.Sin(a) * radius, 0.0f);
            }
            GL.End();
        }

        /// <summary>
        /// Board of width x height centred on the origin in the XY plane, facing +Z. The texture
        /// (0 for none) shows on both sides, tinted front and back.
        /// </summary>
        public void DrawModelTextureBoard(float width, float height, int texture, Color4 front, Color4 back)
        {
            float w = width / 2, h = height / 2;
            GL.Disable(EnableCap.Lighting);
            GL.Enable(EnableCap.Blend);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
            if (texture > 0)
            {
                GL.Enable(EnableCap.Texture2D);
                GL.BindTexture(TextureTarget.Texture2D, texture);
            }
            GL.Begin(PrimitiveType.Quads);
            GL.Color4(front);
            GL.TexCoord2(0, 0); GL.Vertex3(-w, -h, 0);
            GL.TexCoord2(1, 0); GL.Vertex3(w, -h, 0);
            GL.TexCoord2(1, 1); GL.Vertex3(w, h, 0);
            GL.TexCoord2(0, 1); GL.Vertex3(-w, h, 0);
            GL.Color4(back);
            GL.TexCoord2(0, 1); GL.Vertex3(-w, h, 0);
            GL.TexCoord2(1, 1); GL.Vertex3(w, h, 0);
            GL.TexCoord2(1, 0); GL.Vertex3(w, -h, 0);
            GL.TexCoord2(0, 0); GL.Vertex3(-w, -h, 0);
            GL.End();
            if (texture > 0)
                GL.Disable(EnableCap.Texture2D);
            GL.Disable(EnableCap.Blend);
            GL.Enable(EnableCap.Lighting);
        }
    }
}
