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

        protected Vector3 bxt;              // object location (handle centre)
        protected Vector3 bxs;              // handle scale
        protected float bxm;                // handle specular
        protected float bxn;                // handle emission
        protected Vector3[] bxo;            // arrow tips of the last DrawMove, in world space
        protected _2xPrimitive bxp;         // handle shapes
        protected int[] bxq;                // floor button textures
        protected int bxr;                  // hit of the selection pass, -1 for none
        protected int bxu;                  // handle being dragged
        protected int bxv;                  // handle under the mouse (highlighted)
        protected ModelType bxw;            // type of the object
        protected Vector3 bxx;              // size of the object
        protected Quaternion bxy;           // rotation of the object
        protected bool bxz;                 // object outline shown
        protected bool bya;                 // body and end-point cubes shown for every type
        protected Quaternion byb;           // rotation of the handles
        protected List<Vector3> byc;        // corners of the outline last drawn
        protected int byd;                  // hover growth of a floor button, 0 to bye
        protected int bye;

        #endregion

        #region Public members

        public Vector3 Location { get { return bxt; } set { bxt = value; } }
        public Vector3 Size { get { return bxx; } set { bxx = value; } }
        public Quaternion Quaternion { get { return bxy; } set { bxy = value; } }
        public Quaternion ManipulatorQuate { get { return byb; } set { byb = value; } }
        public ModelType ModelType { get { return bxw; } set { bxw = value; } }
        public int HotIndex { get { return bxv; } set { bxv = value; } }
        public int DragIndex { get { return bxu; } set { bxu = value; } }
        /// <summary>物体の外形線を出すか</summary>
        public bool IsVisible_AABB { get { return bxz; } set { bxz = value; } }
        /// <summary>床ボタンのふくらみ (0～HotGrowthMax)</summary>
        public int HotGrowth { get { return byd; } set { byd = value; } }
        public int HotGrowthMax { get { return bye; } }
        /// <summary>床ボタン 13・14 のテクスチャ</summary>
        public int[] FloorButtonTextures { get { return bxq; } }

        /// <summary>
        /// Clears the hit before a selection pass, so JudgeHit takes its first hit.
        /// </summary>
        public void ResetHit()
        {
            bxr = -1;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Draws the outline of the object box (size bxx, rotated by bxy, at bxt) and keeps its
        /// eight corners in byc.
        /// </summary>
        protected void DrawModelShape()
        {
            byc.Clear();
            if (!bxz) return;
            for (int i = 0; i < 8; i++)
            {
                Vector3 c = new Vector3((i & 1) == 0 ? -0.5f : 0.5f, (i & 2) == 0 ? -0.5f : 0.5f, (i & 4) == 0 ? -0.5f : 0.5f) * bxx;
                byc.Add(Vector3.Transform(c, bxy) + bxt);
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
                        GL.Vertex3(byc[i]);
                        GL.Vertex3(byc[i | bit]);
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
