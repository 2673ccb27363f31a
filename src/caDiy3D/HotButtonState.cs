/*
 * Holds the modelling mode and the hot manipulator handle, and draws the handles over the current
 * selection. Draw is called while rendering. SetTarget copies the selection's position, size and
 * orientation into the shared ManipulatorShape, then the viewport size is read, the handles are
 * drawn, and UpdateScreenPoints projects the centre, protractor arm and hot handle onto the
 * screen. HotSelection redraws the same handles in GL select mode around the mouse and stores the
 * winning name in Operation. It therefore relies on the target set by the last Draw. Move mode
 * hands drawing and hit rules to ManipulatorShape; the other modes place small cubes in m_Handles.
 * Mode and Operation raise events only when their values actually change.
 */
#region using ...
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using App.Strings;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// モデリングの操作状態とマニピュレーター: the modelling mode, the handle under the mouse (Operation, 0 for none),
    /// where the handles sit (the selection, as last drawn) and the text shown beside them.
    /// Move mode uses the move handles of ManipulatorShape (arrows 1-3, planes 4-9, end cubes 10-12, floor buttons 13-14);
    /// the other modes draw their own handles: rotation 1-3 (fixed), rings 1-6 / quick turns 7-9 / lay flat 13 (free),
    /// size 1-6 (+X -X +Z -Z +Y -Y) and 7 (protractor angle), cut edges 1-4 and sides 5-8, round corners 1-4 and locks 5-8.
    /// Holding a floor button plays ButtonAnimationIndex up to ButtonAnimationLastIndex, then the window runs the button.
    /// </summary>
    public class HotButtonState
    {
        #region フィールド
        /// <summary>
        /// Shared state for every mode: the target's location, size and rotation, plus the hot and
        /// drag indices. Many properties below pass straight through to it.
        /// </summary>
        private readonly ManipulatorShape m_Shape = new ManipulatorShape();
        private readonly _2xPrimitive m_Primitive = new _2xPrimitive();
        /// <summary>
        /// Lock state of the four corners, filled by SetTarget for a single object. DrawHandles
        /// reads it to colour lock handles 5 to 8.
        /// </summary>
        private readonly int[] m_RoundType = new int[4];
        /// <summary>
        /// Maps handle number to world position. LayoutHandles rebuilds it on each non-move draw or
        /// select pass, and DrawLocation reads the latest layout.
        /// </summary>
        private readonly Dictionary<int, Vector3> m_Handles = new Dictionary<int, Vector3>();
        private CuttingMode m_CuttingMode = CuttingMode.eCutFront;
        private ModelingMode m_Mode;
        /// <summary>
        /// Starts at 1 and is later kept at least 1, so projections never use a zero-sized view.
        /// </summary>
        private int m_ViewWidth = 1, m_ViewHeight = 1;
        /// <summary>
        /// Screen vector for non-move modes. In move mode ScreenVector reads the shape's own vector
        /// instead.
        /// </summary>
        private Vector2 m_ScreenVector;

        /// <summary>ハンドルの大きさ (m)</summary>
        private const float HandleSize = 0.03f;
        #endregion

        public HotButtonState()
        {
            ManiLocate = (int)ManipulatorShape.ManipuratorMoveMode.eManiMove2nd;
            IsVisible_AABB = true;
        }

        #region プロパティー
        /// <summary>押し続けのアニメーションのコマ数 (50 ms ごとに 1 コマ)</summary>
        public int ButtonAnimationLastIndex { get { return m_Shape.HotGrowthMax; } }
        /// <summary>
        /// The Operation setter resets this to 0 whenever the hot handle changes, so the hold
        /// animation starts again on each new handle.
        /// </summary>
        public int ButtonAnimationIndex { get { return m_Shape.HotGrowth; } set { m_Shape.HotGrowth = value; } }

        /// <summary>モデリングのモード。変わると ModeChanged を出す</summary>
        public ModelingMode Mode
        {
            get { return m_Mode; }
            set
            {
                // Returning early means assigning the same mode never raises ModeChanged.
                if (value == m_Mode) return;
                m_Mode = value;
                ModeChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// ホットのハンドル。変わると HotChanged、ハンドルに入ると HotMouseEnter、出ると HotMouseLeave を出し、アニメーションは最初から。
        /// </summary>
        public int Operation
        {
            // A negative hot index in the shape reads as 0, so "no handle" is always 0. For
            // example, HotIndex -1 gives Operation 0.
            get { return Math.Max(0, m_Shape.HotIndex); }
            set
            {
                // Compares against the clamped value, so setting 0 while the shape holds a
                // negative index changes nothing and raises nothing.
                int old = Operation;
                if (value == old) return;
                m_Shape.HotIndex = value;
                // The drag index follows the hot index, so a drag starts on the handle that is
                // hot.
                m_Shape.DragIndex = value;
                ButtonAnimationIndex = 0;
                HotChanged?.Invoke(this, EventArgs.Empty);
                // HotMouseEnter fires only when going from none to a handle, and HotMouseLeave
                // only when going from a handle to none. Moving straight from handle 3 to handle 4
                // raises HotChanged alone.
                if (old == 0) HotMouseEnter?.Invoke(this, EventArgs.Empty);
                else if (value == 0) HotMouseLeave?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool IsHot { get { return Operation > 0; } }

        /// <summary>ハンドルの横に出す文字 (長さ・角度)</summary>
        public string Infomation { get; set; } = "";

        /// <summary>移動の基準: 0 は上端、1 は中心、2 は下端 (端のキューブ 10～12)</summary>
        public int ManiLocate { get; set; }

        public bool IsVisible_AABB { get { return m_Shape.IsVisible_AABB; } set { m_Shape.IsVisible_AABB = value; } }
        public Vector3 Location { get { return m_Shape.Location; } set { m_Shape.Location = value; } }
        public Quaternion ManipulatorQuate { get { return m_Shape.ManipulatorQuate; } set { m_Shape.ManipulatorQuate = value; } }

        /// <summary>分度器の角度 (度)</summary>
        public double Angle { get; set; }
        /// <summary>斜め切りの角度 (面・背・左・右)</summary>
        public float[] CutAngles { get; } = new float[4];
        /// <summary>切断ハンドルのある端: 1 は前端 (前・後ろ切り)、2 は後端 (左・右切り)</summary>
        public int SubIndex { get { return m_CuttingMode == CuttingMode.eCutLeft || m_CuttingMode == CuttingMode.eCutRight ? 2 : 1; } }

        /// <summary>ホットのハンドルの向き (画面、Y は下向き)。サイズ・丸めのハンドルはハンドルから中心へ (ポインタの動き x, y は左・上が正)</summary>
        public Vector2 ScreenVector { get { return Mode == ModelingMode.eModelingMove ? m_Shape.ScreenVector : m_ScreenVector; } }
        /// <summary>分度器の中心と基準の腕の先 (GL の窓座標、左下原点; 回転ではドラッグの中心と前の点)</summary>
        public System.Drawing.Point CenterPoint { get; set; }
        public System.Drawing.Point BasePoint { get; set; }

        /// <summary>移動ハンドルの形 (MainWindow.m_Manipulator)</summary>
        internal ManipulatorShape Shape { get { return m_Shape; } }
        #endregion

        #region イベント
        public event EventHandler HotChanged;
        public event EventHandler HotMouseEnter;
        public event EventHandler HotMouseLeave;
        public event EventHandler ModeChanged;
        #endregion

        #region 状態
        /// <summary>切断する側 (カットモード)</summary>
        public void Type(CuttingMode mode)
        {
            // Only changes SubIndex. The cut handles move on the next LayoutHandles, which runs on
            // the next draw or select pass.
            m_CuttingMode = mode;
        }

        /// <summary>丸めのロック (角 0～3): 1 はロック</summary>
        public int GetRoundType(int index)
        {
            // An index outside 0 to 3 reads as 0 (unlocked), and SetRoundType ignores such an
            // index.
            return index >= 0 && index < m_RoundType.Length ? m_RoundType[index] : 0;
        }

        public void SetRoundType(int index, int type)
        {
            if (index >= 0 && index < m_RoundType.Length) m_RoundType[index] = type;
        }

        /// <summary>
        /// 数値入力の吹き出しを出す位置: 移動はつかんだ矢印の先、ほかはホットのハンドル (なければ中心)
        /// </summary>
        public Vector3 DrawLocation()
        {
            // Move mode uses the shape's own point, so m_Handles is not consulted there.
            if (Mode == ModelingMode.eModelingMove) return m_Shape.DrawLocation;
            Vector3 p;
            // Handle numbers start at 1, so Operation 0, or a handle missing from the current
            // layout, falls back to the target's centre.
            return m_Handles.TryGetValue(Operation, out p) ? p : Location;
        }
        #endregion

        #region 描画
        /// <summary>
        /// 床ボタン (13 床に置く、14 床に落とす) の絵を作る
        /// </summary>
        public void LoadTexture()
        {
            // Builds one 32×32 picture per slot: a white disk with a grey triangle and a bar,
            // where the first slot's bar sits higher (row 21) than the others (row 24). A GL
            // context must be current.
            int[] textures = m_Shape.FloorButtonTextures;
            for (int i = 0; i < textures.Length; i++)
            {
                using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(32, 32))
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
                {
                    g.Clear(System.Drawing.Color.Transparent);
                    g.FillEllipse(System.Drawing.Brushes.White, 1, 1, 30, 30);
                    g.FillPolygon(System.Drawing.Brushes.DimGray, new[] { new System.Drawing.Point(9, 8), new System.Drawing.Point(23, 8), new System.Drawing.Point(16, 19) });
                    g.FillRectangle(System.Drawing.Brushes.DimGray, 7, i == 0 ? 21 : 24, 18, 3);
                    System.Drawing.Imaging.BitmapData data = bmp.LockBits(new System.Drawing.Rectangle(0, 0, 32, 32), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    // A new texture name is generated only for an empty slot, so calling this
                    // again overwrites the same textures.
                    if (textures[i] <= 0) textures[i] = GL.GenTexture();
                    GL.BindTexture(TextureTarget.Texture2D, textures[i]);
                    GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
                    GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Linear);
                    // Format32bppArgb is stored as B, G, R, A bytes on little-endian machines,
                    // which is why the upload format is Bgra.
                    GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, 32, 32, 0, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
                    // Unlocked only after TexImage2D, because GL reads the pixels through
                    // data.Scan0.
                    bmp.UnlockBits(data);
                }
            }
        }

        /// <summary>
        /// 選択の上にマニピュレーターを描く (レンダーから)。ハンドルの位置はこの選択と視点で決まり、HotSelection はそれを拾う。
        /// </summary>
        public void Draw(ViewCamera camera, IList<SceneObject> selection, bool shift)
        {
            // Nothing is drawn and the handle layout from the previous frame is kept when there is
            // no selection or camera.
            if (selection == null || selection.Count == 0 || camera == null) return;
            SetTarget(selection);
            int[] viewport = new int[4];
            GL.GetInteger(GetPName.Viewport, viewport);
            m_ViewWidth = Math.Max(1, viewport[2]);
            m_ViewHeight = Math.Max(1, viewport[3]);
            // With more than one object the shape is told it is a group; SetTarget has already
            // used world axes and the combined box.
            DrawHandles(ModelDrawOperation.eOperationDraw, camera, selection.Count > 1, shift);
            // Runs after drawing, so the screen points use this frame's target and handle layout.
            UpdateScreenPoints(camera);
        }

        /// <summary>
        /// pt (左下原点) の下のハンドルを GL の選択で探し、Operation にする。ハンドルがあれば true。
        /// </summary>
        public bool HotSelection(ViewCamera camera, System.Drawing.Point pt, bool multi, bool shift)
        {
            int[] viewport = new int[4];
            GL.GetInteger(GetPName.Viewport, viewport);
            // A missing camera or a zero-sized viewport returns false and leaves Operation
            // unchanged.
            if (camera == null || viewport[2] <= 0 || viewport[3] <= 0) return false;
            int[] buffer = new int[512];
            // GL writes hits into this array until RenderMode switches back to Render, so it is
            // pinned to keep its address fixed until then.
            GCHandle pin = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            int hits;
            try
            {
                GL.SelectBuffer(buffer.Length, buffer);
                GL.RenderMode(RenderingMode.Select);
                GL.InitNames();
                // 選択の範囲 pt の周り 8 ピクセル (gluPickMatrix と同じ)
                const float pick = 8f;
                // Scales and shifts clip space so the 8-pixel square around pt fills the view. For
                // an 800×600 viewport at the origin with pt (400,300), the shift is (0,0) and the
                // scale is (100,75).
                Matrix4 region = Matrix4.CreateScale(viewport[2] / pick, viewport[3] / pick, 1f)
                    * Matrix4.CreateTranslation((viewport[2] + 2f * (viewport[0] - pt.X)) / pick, (viewport[3] + 2f * (viewport[1] - pt.Y)) / pick, 0f);
                // The region matrix is applied after the camera projection, so it enlarges the
                // already-projected scene around pt.
                Matrix4 projection = camera.ProjectionMatrix((float)viewport[2] / viewport[3]) * region;
                Matrix4 view = camera.ViewMatrix();
                GL.MatrixMode(MatrixMode.Projection);
                // Both matrices are pushed here and popped below, so the render's own projection
                // and modelview are left as they were.
                GL.PushMatrix();
                GL.LoadMatrix(ref projection);
                GL.MatrixMode(MatrixMode.Modelview);
                GL.PushMatrix();
                GL.LoadMatrix(ref view);
                // Hit state in the shape is cleared before the select pass, because JudgeHit is
                // called per name afterwards.
                m_Shape.ResetHit();
                DrawHandles(ModelDrawOperation.eOperationSelect, camera, multi, shift);
                GL.PopMatrix();
                GL.MatrixMode(MatrixMode.Projection);
                GL.PopMatrix();
                GL.MatrixMode(MatrixMode.Modelview);
                // Leaving select mode returns the hit count. A negative count, which GL returns
                // when the buffer overflows, skips the loop, so no handle becomes hot.
                hits = GL.RenderMode(RenderingMode.Render);
            }
            finally
            {
                pin.Free();
            }

            // 記録: 名前の数, 最小 z, 最大 z, 名前...。移動は ManipulatorShape.JudgeHit の決まり、ほかは一番手前。
            int hot = 0;
            uint nearest = uint.MaxValue;
            // Each record is a name count, the minimum depth, the maximum depth, then the names.
            // at advances by 3 plus the count, and the bounds checks stop at the end of the
            // buffer.
            for (int i = 0, at = 0; i < hits && at + 3 <= buffer.Length; i++)
            {
                int count = buffer[at];
                // Depths are unsigned, so they are reinterpreted without overflow checks. Read as
                // int, far depths would turn negative and look nearest.
                uint zmin = unchecked((uint)buffer[at + 1]);
                for (int n = 0; n < count && at + 3 + n < buffer.Length; n++)
                {
                    int name = buffer[at + 3 + n];
                    if (Mode == ModelingMode.eModelingMove)
                    {
                        // In move mode JudgeHit sees every name in order, and its answer for the
                        // last name is kept.
                        hot = m_Shape.JudgeHit(name);
                    }
                    else if (zmin <= nearest)
                    {
                        // With <= a later record at equal depth replaces an earlier one.
                        nearest = zmin;
                        hot = name;
                    }
                }
                at += 3 + count;
            }
            // Assigning through the property raises HotChanged, HotMouseEnter or HotMouseLeave
            // only when the hot handle actually changes.
            Operation = hot;
            return hot > 0;
        }

        /// <summary>
        /// 選択の位置・大きさ・向きをハンドルの土台にする (複数なら全体の中心と広がり、向きなし)
        /// </summary>
        private void SetTarget(IList<SceneObject> selection)
        {
            SceneObject first = selection[0];
            // The first object's type decides which handle set is used, for example the protractor
            // handles in size mode.
            m_Shape.ModelType = first.ModelType;
            m_Shape.IsWorldCrd = selection.Count > 1;
            if (selection.Count == 1)
            {
                m_Shape.Location = first.Location;
                m_Shape.Size = first.Size;
                m_Shape.Quaternion = first.Quaternion;
                m_Shape.ManipulatorQuate = first.Quaternion;
                // 丸めのロックはこの部材の角丸モード (丸棒・丸板は角 0・2 の組で持つ: MainWindow.CanvasMouseDownMove.cs のロックのボタン)
                bool pair = first.ModelType == ModelType.eModelTypeCylinder || first.ModelType == ModelType.eModelTypeRoundBoard;
                // Round bars and round boards keep their modes in pairs: i & 2 maps corners 0 and
                // 1 to corner 0, and corners 2 and 3 to corner 2.
                for (int i = 0; i < m_RoundType.Length; i++) m_RoundType[i] = first.GetRoundMode(pair ? i & 2 : i);
                return;
            }
            // Each object's box is taken as Location ± Size/2 without its rotation. The box starts
            // from the first object's centre and grows to cover every box.
            Vector3 min = first.Location, max = first.Location;
            foreach (SceneObject obj in selection)
            {
                min = Vector3.ComponentMin(min, obj.Location - obj.Size / 2);
                max = Vector3.ComponentMax(max, obj.Location + obj.Size / 2);
            }
            m_Shape.Location = (min + max) / 2;
            m_Shape.Size = max - min;
            // A group has no single orientation, so the handles use world axes.
            m_Shape.Quaternion = Quaternion.Identity;
            m_Shape.ManipulatorQuate = Quaternion.Identity;
        }

        /// <summary>
        /// モードのハンドルを描く (eOperationSelect では名前を付けて)
        /// </summary>
        private void DrawHandles(ModelDrawOperation operation, ViewCamera camera, bool multi, bool shift)
        {
            if (Mode == ModelingMode.eModelingMove)
            {
                m_Shape.Draw(operation, ManiLocate, multi, camera, shift);
                return;
            }
            // Laid out again on every pass, so draw and select always use the same positions.
            LayoutHandles();
            // Lighting is turned off so each cube shows its flat colour, and it is switched back
            // on after the loop.
            GL.Disable(EnableCap.Lighting);
            foreach (KeyValuePair<int, Vector3> handle in m_Handles)
            {
                bool hot = handle.Key == Operation;
                // In round mode, handles 5 to 8 are the locks for corners 0 to 3. A lock whose
                // corner type is 1 is drawn red.
                bool locked = Mode == ModelingMode.eModelingRound && handle.Key >= 5 && GetRoundType(handle.Key - 5) == 1;
                GL.Color4(hot ? new Color4(1f, 1f, 0.2f, 1f) : locked ? new Color4(1f, 0.3f, 0.2f, 0.9f) : new Color4(0.3f, 0.5f, 1f, 0.9f));
                GL.PushMatrix();
                GL.Translate(handle.Value);
                // The hot handle is drawn 1.3 times larger than the others.
                float scale = HandleSize / 0.25f * (hot ? 1.3f : 1f);
                GL.Scale(scale, scale, scale);
                // Names are pushed only in select mode, so each hit record reports the handle
                // number.
                if (operation == ModelDrawOperation.eOperationSelect) GL.PushName(handle.Key);
                m_Primitive.DrawModelCube();
                if (operation == ModelDrawOperation.eOperationSelect) GL.PopName();
                GL.PopMatrix();
            }
            GL.Enable(EnableCap.Lighting);
        }

        /// <summary>
        /// モードのハンドルの位置 (世界座標)。物体の中心から、物体の向きで回した半分の大きさの方向に置く。
        /// </summary>
        private void LayoutHandles()
        {
            m_Handles.Clear();
            Vector3 h = m_Shape.Size / 2;
            // The radius clears the largest half-extent by three handle sizes. For a size of (0.4,
            // 0.2, 1.0), h is (0.2, 0.1, 0.5) and r is 0.5 + 0.09 = 0.59.
            float r = Math.Max(h.X, Math.Max(h.Y, h.Z)) + 3 * HandleSize;
            switch (Mode)
            {
                case ModelingMode.eModelingRotFix:
                    // Rotation handles use world-axis offsets (local false), so they do not turn
                    // with the object.
                    Put(1, new Vector3(0, 0, r), false); Put(2, new Vector3(0, r, 0), false); Put(3, new Vector3(r, 0, 0), false);
                    break;
                case ModelingMode.eModelingRotFree:
                    // 輪 (RotateSelected の軸: Z 軸まわり 1・4、Y 軸 2・5、X 軸 3・6。どれも自分の軸の上には置かない)、90 度回し 7～9、床に寝かせる 13
                    Put(1, new Vector3(r, 0, 0), false); Put(2, new Vector3(-r, 0, 0), false);
                    Put(3, new Vector3(0, 0, r), false); Put(4, new Vector3(0, r, 0), false);
                    Put(5, new Vector3(0, 0, -r), false); Put(6, new Vector3(0, -r, 0), false);
                    Put(7, new Vector3(0, 0, r * 1.3f), false); Put(8, new Vector3(0, r * 1.3f, 0), false); Put(9, new Vector3(r * 1.3f, 0, 0), false);
                    Put(13, new Vector3(0, -r * 1.3f, 0), false);
                    break;
                case ModelingMode.eModelingSize:
                    Put(1, new Vector3(h.X, 0, 0), true); Put(2, new Vector3(-h.X, 0, 0), true);
                    Put(3, new Vector3(0, 0, h.Z), true); Put(4, new Vector3(0, 0, -h.Z), true);
                    // 5 以上は分度器の角度 (HandleDragAdjust)
                    if (m_Shape.ModelType == ModelType.eModelTypeProtractor)
                    {
                        Put(5, new Vector3(0, h.Y, 0), true); Put(6, new Vector3(0, -h.Y, 0), true);
                        double a = Angle * Math.PI / 180.0;
                        // The angle is converted to radians and the handle is placed on a circle
                        // of radius h.X in the local XY plane. For example, 90 degrees gives (0,
                        // h.X, 0).
                        Put(7, new Vector3((float)Math.Cos(a) * h.X, (float)Math.Sin(a) * h.X, 0), true);
                    }
                    break;
                case ModelingMode.eModelingCut:
                    {
                        // 切る端の面の 4 辺 (1・2 は ±Y、3・4 は ±X)、どちらの端を切るかのボタン 5～8
                        float end = SubIndex == 1 ? h.Z : -h.Z;
                        Put(1, new Vector3(0, h.Y, end), true); Put(2, new Vector3(0, -h.Y, end), true);
                        Put(3, new Vector3(h.X, 0, end), true); Put(4, new Vector3(-h.X, 0, end), true);
                        // Handles 5 and 6 sit beyond the +Z end and handles 7 and 8 beyond the -Z
                        // end, one pair for each end.
                        Put(5, new Vector3(0, 0, h.Z + 3 * HandleSize), true); Put(6, new Vector3(0, h.Y / 2, h.Z + 3 * HandleSize), true);
                        Put(7, new Vector3(0, 0, -h.Z - 3 * HandleSize), true); Put(8, new Vector3(0, h.Y / 2, -h.Z - 3 * HandleSize), true);
                    }
                    break;
                case ModelingMode.eModelingRound:
                    // 上の面の角 1～4 とそのロック 5～8: ハンドル i+1 は部材の角 i (-X-Z, +X-Z, +X+Z, -X+Z、SceneObject.BuildPrism の順)
                    for (int i = 0; i < 4; i++)
                    {
                        Vector3 corner = new Vector3(i == 1 || i == 2 ? h.X : -h.X, h.Y, i < 2 ? -h.Z : h.Z);
                        Put(i + 1, corner, true);
                        // The y of the lock is 0.7·h.Y + 0.3·h.Y = h.Y, so the lock stays on the
                        // top face but is pulled 30 percent in toward the centre.
                        Put(i + 5, corner * 0.7f + new Vector3(0, h.Y * 0.3f, 0), true);
                    }
                    break;
            }
        }

        private void Put(int name, Vector3 offset, bool local)
        {
            // Local offsets are turned by the object's rotation first. Both kinds of offset are
            // then added to the target's centre.
            m_Handles[name] = (local ? Vector3.Transform(offset, m_Shape.Quaternion) : offset) + m_Shape.Location;
        }

        /// <summary>
        /// 画面の上の点: 分度器の中心と基準の腕の先 (サイズ変更のみ。回転のドラッグは RotCircleSearch が置く)、ホットのハンドルの向き
        /// </summary>
        private void UpdateScreenPoints(ViewCamera camera)
        {
            Vector2 center, point;
            // If the centre cannot be projected, nothing is updated and the previous screen points
            // remain.
            if (!camera.WorldToScreen(Location, m_ViewWidth, m_ViewHeight, out center)) return;
            // The protractor's base arm is the end of the local +X half-size.
            Vector3 arm = Vector3.Transform(new Vector3(m_Shape.Size.X / 2, 0, 0), m_Shape.Quaternion) + Location;
            if (Mode == ModelingMode.eModelingSize && camera.WorldToScreen(arm, m_ViewWidth, m_ViewHeight, out point))
            {
                // The projected Y is subtracted from the view height to get the lower-left origin
                // used by CenterPoint and BasePoint.
                CenterPoint = new System.Drawing.Point((int)center.X, m_ViewHeight - (int)center.Y);
                BasePoint = new System.Drawing.Point((int)point.X, m_ViewHeight - (int)point.Y);
            }
            if (camera.WorldToScreen(DrawLocation(), m_ViewWidth, m_ViewHeight, out point))
                m_ScreenVector = center - point;
        }
        #endregion
    }
}
