#region using ...
using App.Strings;
using Fluent;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System;
using System.Collections.Generic;
using Point = System.Drawing.Point;
using WinForms = System.Windows.Forms;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// GL ビューの入力: the view's key and mouse handlers that no piece declares, picking and
    /// selection, the manipulator drags the mouse handlers (MainWindow.CanvasMouseDownMove.cs)
    /// hand over, and the timers' handlers.
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {
        #region 別名
        internal void MoveByDrag(float x, float y, bool snap) { Move(x, y, snap); }
        internal void ViewScroll(ViewCamera camera) { InitCusorByMode(camera); }
        #endregion

        #region キー・フォーカス
        /// <summary>
        /// キーを離した: Space/Z/X release the pan, zoom or turn cursor
        /// </summary>
        private void CanvasKeyUp(object sender, WinForms.KeyEventArgs e)
        {
            SetWalkKey(e.KeyCode, false);
            if (e.KeyCode == WinForms.Keys.Space || e.KeyCode == WinForms.Keys.Z || e.KeyCode == WinForms.Keys.X)
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
                Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
            }
        }

        /// <summary>ウォークスルーで矢印キーを押している間の一刻み (30 ms) の歩き (KeyZoomDistance x 0.01 m) と向き (度)</summary>
        private const float WalkKeyStep = 5f;
        private const int WalkKeyTurn = 2;

        /// <summary>
        /// 矢印キーはビューの入力: otherwise Windows Forms keeps them for moving the focus
        /// </summary>
        private void CanvasPreviewKeyDown(object sender, WinForms.PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == WinForms.Keys.Up || e.KeyCode == WinForms.Keys.Down || e.KeyCode == WinForms.Keys.Left || e.KeyCode == WinForms.Keys.Right)
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// ウォークスルーの矢印キー: ↑↓ walk forward/back and ←→ turn while held; the navigation timer
        /// runs while any is held. A release always counts (the mode may have changed meanwhile).
        /// True when the key is a walking key.
        /// </summary>
        private bool SetWalkKey(WinForms.Keys key, bool down)
        {
            if (down && m_Camera.ViewingMode != ViewingMode.eViewingCamera)
            {
                return false;
            }
            switch (key)
            {
                case WinForms.Keys.Up: KeyZoomDistance = down ? WalkKeyStep : 0f; break;
                case WinForms.Keys.Down: KeyZoomDistance = down ? -WalkKeyStep : 0f; break;
                case WinForms.Keys.Left: KeyRotaion = down ? WalkKeyTurn : 0; break;
                case WinForms.Keys.Right: KeyRotaion = down ? -WalkKeyTurn : 0; break;
                default: return false;
            }
            m_NavigationTimer.Enabled = KeyZoomDistance != 0f || KeyRotaion != 0;
            return true;
        }

        private void StopWalking()
        {
            KeyZoomDistance = 0f;
            KeyRotaion = 0;
            if (m_NavigationTimer != null)
            {
                m_NavigationTimer.Enabled = false;
            }
        }

        /// <summary>
        /// ダブルクリック: the object under the pointer is selected and the view zooms to it; an
        /// arrow comment opens the comment window with its text instead (OK: OnCommentChanged)
        /// </summary>
        private void CanvasDoubleClick(object sender, WinForms.MouseEventArgs e)
        {
            if (e.Button != WinForms.MouseButtons.Left || m_Camera.ViewingMode == ViewingMode.eViewingCamera)
            {
                return;
            }
            if (ModelSelection(new Point(e.X, glControl.Height - e.Y)))
            {
                ArrowComment comment = m_SelectedObjects.Count == 1 ? m_SelectedObjects[0] as ArrowComment : null;
                if (comment != null)
                {
                    m_CommentWindow.CommentText = comment.CommentText;
                    m_CommentWindow.Owner = this;
                    m_CommentWindow.Show();
                    return;
                }
                OnZoomSelectedClick(sender, new System.Windows.RoutedEventArgs());
            }
        }

        /// <summary>
        /// フォーカスを失った: a drag in progress ends, the hot marks go
        /// </summary>
        private void CanvasLostFocus(object sender, EventArgs e)
        {
            System.Windows.Input.Mouse.OverrideCursor = null;
            StopWalking();
            axSelection = new System.Drawing.Rectangle();
            m_fRuiseki_Wheel = 0f;
            m_fRuiseki_Y = 0f;
            if (m_Objects != null)
            {
                foreach (SceneObject obj in m_Objects)
                {
                    obj.Hot = false;
                }
            }
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }
        #endregion

        #region 選択
        /// <summary>
        /// pt (GL の窓座標, 左下原点) でクリックしたオブジェクトを選ぶ。Its group comes with it; Shift
        /// adds it to the selection or takes it out. A click on nothing clears the selection (not
        /// with Shift). True when an object was hit.
        /// </summary>
        private bool ModelSelection(Point pt)
        {
            bool shift = (WinForms.Control.ModifierKeys & WinForms.Keys.Shift) == WinForms.Keys.Shift;
            SceneObject hit = PickObject(pt, m_Camera);
            List<SceneObject> picked = new List<SceneObject>();
            if (hit != null)
            {
                foreach (SceneObject obj in m_Objects)
                {
                    if (obj == hit || (hit.GroupID != 0 && obj.GroupID == hit.GroupID))
                    {
                        picked.Add(obj);
                    }
                }
            }
            if (!shift)
            {
                if (hit != null && m_SelectedObjects.Contains(hit))
                {
                    return true;
                }
                SetSelection(picked);
            }
            else if (hit != null)
            {
                List<SceneObject> next = new List<SceneObject>(m_SelectedObjects);
                bool remove = m_SelectedObjects.Contains(hit);
                foreach (SceneObject obj in picked)
                {
                    next.Remove(obj);
                    if (!remove)
                    {
                        next.Add(obj);
                    }
                }
                SetSelection(next);
            }
            if (hit != null)
            {
                m_Sound.Play(SoundType.SoundTypeJump);
            }
            return hit != null;
        }

        /// <summary>
        /// 選択を objects にする: the objects' Selected marks, the manipulator's mode when nothing
        /// was selected, and the controls that show the selection.
        /// </summary>
        private void SetSelection(List<SceneObject> objects)
        {
            foreach (SceneObject obj in m_SelectedObjects)
            {
                obj.Selected = false;
            }
            m_SelectedObjects.Clear();
            foreach (SceneObject obj in objects)
            {
                obj.Selected = true;
                obj.SetWorldVertex();
                m_SelectedObjects.Add(obj);
            }
            if (m_SelectedObjects.Count > 0 && m_HotButton.Mode == ModelingMode.eModelingNon)
            {
                m_HotButton.Mode = ModelingMode.eModelingMove;
            }
            m_HotButton.Operation = 0;
            RefreshSelectionControls();
        }

        /// <summary>
        /// 範囲選択: the objects whose box centre falls in the rectangle from start to (x, y) (GL
        /// window coordinates) become the selection. True when the rectangle changed.
        /// </summary>
        private bool ModelSearch(int x, int y)
        {
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(Math.Min(start.X, x), Math.Min(start.Y, y), Math.Abs(start.X - x), Math.Abs(start.Y - y));
            if (rect == axSelection)
            {
                return false;
            }
            axSelection = rect;
            Dictionary<int, LayerListItem> layers = LayerStates();
            List<SceneObject> inside = new List<SceneObject>();
            foreach (SceneObject obj in m_Objects)
            {
                LayerListItem layer;
                Vector2 screen;
                if (!IsObjectShown(obj, layers) || (layers.TryGetValue(obj.Layer, out layer) && layer.IsLocked))
                {
                    continue;
                }
                Vector3 centre = (obj.GetWorldVertexMin() + obj.GetWorldVertexMax()) / 2f;
                if (m_Camera.WorldToScreen(centre, glControl.Width, glControl.Height, out screen)
                    && rect.Contains((int)screen.X, glControl.Height - (int)screen.Y))
                {
                    inside.Add(obj);
                }
            }
            SetSelection(inside);
            return true;
        }

        /// <summary>
        /// ホットトラッキング: the object under the pointer is marked hot (drawn with its edges)
        /// </summary>
        private void TrackHotObject(Point pt)
        {
            SceneObject hit = PickObject(pt, m_Camera);
            foreach (SceneObject obj in m_Objects)
            {
                obj.Hot = hit != null && (obj == hit || (hit.GroupID != 0 && obj.GroupID == hit.GroupID));
            }
            hotObject = hit;
        }
        #endregion

        #region マニピュレーターの操作
        /// <summary>
        /// 移動ハンドルのドラッグ: x, y are the pixels the pointer went left and up since the last
        /// accepted point. An arrow (1 to 3) moves along its axis, a plane (4 to 9) within its two
        /// axes; the world step is the one whose picture on the screen matches the pointer's.
        /// </summary>
        private bool Move(float x, float y, bool snap)
        {
            if (m_SelectedObjects.Count == 0 || glControl.Width <= 0 || glControl.Height <= 0)
            {
                return false;
            }
            Matrix4 rot = Matrix4.CreateFromQuaternion(m_HotButton.ManipulatorQuate);
            Vector3[] axes = { Vector3.TransformVector(Vector3.UnitZ, rot), Vector3.TransformVector(Vector3.UnitY, rot), Vector3.TransformVector(Vector3.UnitX, rot) };
            int op = m_HotButton.Operation;
            int a0, a1 = -1;
            if (op >= 1 && op <= 3)
            {
                a0 = op - 1;
            }
            else if (op >= 4 && op <= 9)
            {
                // 4/7: X と Y, 5/8: Z と X, 6/9: Z と Y
                int plane = (op - 4) % 3;
                a0 = plane == 0 ? 2 : 0;
                a1 = plane == 1 ? 2 : 1;
            }
            else
            {
                return false;
            }
            Vector3 origin = m_HotButton.Location;
            Vector2 o, s0, s1 = new Vector2();
            if (!m_Camera.WorldToScreen(origin, glControl.Width, glControl.Height, out o)
                || !m_Camera.WorldToScreen(origin + axes[a0], glControl.Width, glControl.Height, out s0)
                || (a1 >= 0 && !m_Camera.WorldToScreen(origin + axes[a1], glControl.Width, glControl.Height, out s1)))
            {
                return false;
            }
            Vector2 d = new Vector2(-x, -y);
            Vector2 u = s0 - o, v = s1 - o;
            Vector3 move;
            if (a1 < 0)
            {
                if (u.LengthSquared < 1f)
                {
                    return false;
                }
                move = axes[a0] * (Vector2.Dot(d, u) / u.LengthSquared);
            }
            else
            {
                float det = u.X * v.Y - u.Y * v.X;
                if (Math.Abs(det) < 1f)
                {
                    return false;
                }
                move = axes[a0] * ((d.X * v.Y - d.Y * v.X) / det) + axes[a1] * ((u.X * d.Y - u.Y * d.X) / det);
            }
            ArrowComment comment = m_SelectedObjects.Count == 1 ? m_SelectedObjects[0] as ArrowComment : null;
            if (comment != null && m_HotButton.ManiLocate == 2)
            {
                comment.ArrowPoint += move;
            }
            else
            {
                foreach (SceneObject obj in m_SelectedObjects)
                {
                    obj.LocationMove(move);
                    obj.SetWorldVertex();
                }
            }
            SnapMove(comment != null && m_HotButton.ManiLocate == 2 ? comment : null, snap || rbtnAutoSnap.IsChecked == true);
            m_HotButton.Location += move;
            ysManipulateMove_Move += move.Length;
            m_HotButton.Infomation = string.Format(StringTable.csr(), UnitConverter.f2mm(ysManipulateMove_Move));
            isModified = true;
            pendingCommit = true;
            return true;
        }

        /// <summary>
        /// 移動のスナップ: on なら、選んだ部材みなの頂点 (arrow があればその矢印の先だけ) とほかの部材の頂点の
        /// 一番近い組の差 (dest - src) を、選んだ部材みなの SnapVector (arrow は SnapVector2) にする。無ければ 0。
        /// ボタンを離したときに足される。
        /// </summary>
        private void SnapMove(ArrowComment arrow, bool on)
        {
            Vector3 snap = Vector3.Zero;
            if (on)
            {
                List<SnapSearchObj> moving = new List<SnapSearchObj>();
                if (arrow != null)
                {
                    moving.Add(new SnapSearchObj(0, arrow, 0, arrow.Location + arrow.ArrowPoint));
                }
                else
                {
                    m_SelectedObjects.ForEach(obj => moving.AddRange(SnapVertices(obj)));
                }
                SnapSearchPair pair = SnapSearch(moving);
                if (pair.src_obj != null)
                {
                    snap = pair.dest_obj.value - pair.src_obj.value;
                }
            }
            if (arrow != null)
            {
                arrow.SnapVector2 = snap;
            }
            else
            {
                m_SelectedObjects.ForEach(obj => obj.SnapVector = snap);
            }
        }

        /// <summary>
        /// サイズ変更のスナップ: on で長さの端 (ハンドル 3: +Z, 4: -Z。反対の端は動かない) を引いているとき、その端の面の
        /// 頂点がほかの部材の頂点に近ければ、端がそこまで届く大きさを SnapSize、反対の端を動かさない位置のずれを
        /// SnapVector にする (ボタンを離したときに当てはまる)。無ければ両方 0。幅のハンドル (1, 2) は両側へ伸びるので合わせない。
        /// </summary>
        private void SnapSizeChange(SceneObject obj, int operation, bool on)
        {
            obj.SnapSize = obj.SnapVector = Vector3.Zero;
            if (!on || (operation != 3 && operation != 4))
            {
                return;
            }
            Vector3 normal = Vector3.Transform(operation == 3 ? Vector3.UnitZ : -Vector3.UnitZ, obj.Quaternion);
            float face = Vector3.Dot(obj.Location, normal) + obj.Size.Z / 2f;
            SnapSearchPair pair = SnapSearch(SnapVertices(obj).FindAll(v => Vector3.Dot(v.value, normal) >= face - 0.001f));
            float grow = pair.src_obj == null ? 0f : Vector3.Dot(pair.dest_obj.value - pair.src_obj.value, normal);
            if (pair.src_obj != null && obj.Size.Z + grow >= 0.001f)
            {
                obj.SnapSize = obj.Size + Vector3.UnitZ * grow;
                obj.SnapVector = normal * (grow / 2f);
            }
        }

        /// <summary>
        /// スナップ探し: moving の点と、選んでいない表示中の部材 (寸法・分度器・コメントの選択用の箱は除く) の頂点の、
        /// LayoutConstants.SNAP_DISTANCE 以内で一番近い組。見つかれば画面のメッセージをスナップにする (ボタンを離すと消える)。
        /// </summary>
        private SnapSearchPair SnapSearch(List<SnapSearchObj> moving)
        {
            Dictionary<int, LayerListItem> layers = LayerStates();
            List<SnapSearchObj> targets = new List<SnapSearchObj>();
            foreach (SceneObject obj in m_Objects)
            {
                if (!m_SelectedObjects.Contains(obj) && IsObjectShown(obj, layers) && obj.ModelType != ModelType.eModelTypeDimension && obj.ModelType != ModelType.eModelTypeProtractor && obj.ModelType != ModelType.eModelTypeComment)
                {
                    targets.AddRange(SnapVertices(obj));
                }
            }
            SnapSearchPair pair = SnapSearchPair.Search(moving, targets, LayoutConstants.SNAP_DISTANCE);
            if (pair.src_obj != null)
            {
                cmn_Operation_Err = Properties.Resources.mainWSmsgSnap;
            }
            return pair;
        }

        /// <summary>部材の頂点 (ワールド座標) をスナップの点にする</summary>
        private static List<SnapSearchObj> SnapVertices(SceneObject obj)
        {
            List<SnapSearchObj> list = new List<SnapSearchObj>();
            for (int i = 0; i < obj.VertexCount; i++)
            {
                list.Add(new SnapSearchObj(0, obj, i, obj.WorldVertex(i)));
            }
            return list;
        }

        /// <summary>
        /// 回転の始まり: the pointer's place on the ring is kept to measure the turn from
        /// </summary>
        private void RotCircleSearch(Point pt)
        {
            m_HotButton.BasePoint = pt;
            Vector2 centre;
            if (m_Camera.WorldToScreen(m_HotButton.Location, glControl.Width, glControl.Height, out centre))
            {
                m_HotButton.CenterPoint = new Point((int)centre.X, glControl.Height - (int)centre.Y);
            }
            m_HotButton.Angle = 0.0;
        }

        /// <summary>
        /// 回転のドラッグ: the selection turns about the hot axis by the angle the pointer swept
        /// around the manipulator's centre since the last point.
        /// </summary>
        private bool RotaryAxis(Point pt)
        {
            Point c = m_HotButton.CenterPoint, b = m_HotButton.BasePoint;
            double before = Math.Atan2(b.Y - c.Y, b.X - c.X), now = Math.Atan2(pt.Y - c.Y, pt.X - c.X);
            double angle = (now - before) * 180.0 / Math.PI;
            // 画面で左回りに掃いたら、見る側へ向いた軸のまわりに左回り (RotateSelected の軸: 1・4 Z、2・5 Y、3・6 X; 相対なら最初の部材の向き)
            Vector3 axis = m_HotButton.Operation % 3 == 1 ? Vector3.UnitZ : m_HotButton.Operation % 3 == 2 ? Vector3.UnitY : Vector3.UnitX;
            if (ManiAxisAbout.IsChecked != true) axis = Vector3.Transform(axis, m_SelectedObjects[0].Quaternion);
            if (Vector3.Dot(axis, (Vector3)(m_Camera.vPosition - m_Camera.vCenter)) < 0f) angle = -angle;
            if (angle > 180.0) angle -= 360.0;
            if (angle < -180.0) angle += 360.0;
            if (Math.Abs(angle) < 0.5)
            {
                return false;
            }
            RotateSelected(angle, m_HotButton.Operation);
            m_HotButton.BasePoint = pt;
            m_HotButton.Angle += angle;
            m_HotButton.Infomation = string.Format(Properties.Resources.DrawObj_Angle_f1, m_HotButton.Angle);
            pendingCommit = true;
            return true;
        }

        /// <summary>
        /// カット角度のドラッグの始まり: the pointer's angle about the manipulator is kept
        /// (ManiStartAngle, as ApplyCutAngleFromPointer measures it).
        /// </summary>
        private void CutPlaneSearch(Point pt)
        {
            Vector2 centre;
            if (m_Camera.WorldToScreen(m_HotButton.DrawLocation(), glControl.Width, glControl.Height, out centre))
            {
                ManiStartAngle = Math.Atan2(pt.Y - (glControl.Height - centre.Y), pt.X - centre.X) * 180.0 / Math.PI;
            }
        }

        /// <summary>
        /// 移動のスナップ位置: the selection's centre with the snap that the release will apply (GetSelectionCenter(true))
        /// </summary>
        private bool GetManipulatorBalloonPos(ref Vector3 pos)
        {
            if (m_SelectedObjects.Count == 0 || m_HotButton.Operation <= 0)
            {
                return false;
            }
            pos = GetSelectionCenter(true);
            return true;
        }

        /// <summary>
        /// サイズ変更のスナップ位置: the selected object's world corner farthest along its size
        /// </summary>
        private bool GetManipulatorBalloonPos_SizeChange(ref Vector3 pos)
        {
            if (m_SelectedObjects.Count == 0 || m_HotButton.Operation <= 0)
            {
                return false;
            }
            pos = m_SelectedObjects[0].GetWorldVertexMax();
            return true;
        }
        #endregion

        #region 視点
        /// <summary>
        /// カメラを切り替える: the view takes camera's place, mode and projection (the projection
        /// radios and the status-bar toggle show it), the cursor goes back to the arrow and the
        /// view is drawn.
        /// </summary>
        private void InitCusorByMode(ViewCamera camera)
        {
            ViewCamera view = new ViewCamera(camera);
            // The radios' handler changes the camera being left, which the copy then replaces.
            (view.Orthographic ? OrthographicRadio : PerspectiveRadio).IsChecked = true;
            m_Camera = view;
            m_Camera.Position();
            System.Windows.Input.Mouse.OverrideCursor = null;
            m_fRuiseki_Wheel = 0f;
            m_fRuiseki_Y = 0f;
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }
        #endregion

        #region タイマー
        /// <summary>
        /// マウスタイマー (30 ms): while a zoom control (or a Z+left, Space+right zoom drag) is held, the view keeps walking or zooming
        /// by the offsets CanvasMouseMove left (m_fRuiseki_Wheel forward, m_fRuiseki_Y turning).
        /// </summary>
        private void OnMouseTimerTick(object sender, EventArgs e)
        {
            if (WinForms.Control.MouseButtons == WinForms.MouseButtons.None)
            {
                m_fRuiseki_Wheel = 0f;
                m_fRuiseki_Y = 0f;
                return;
            }
            if (m_fRuiseki_Wheel == 0f && m_fRuiseki_Y == 0f)
            {
                return;
            }
            if (m_fRuiseki_Wheel > 0f)
            {
                m_Camera.ZoomIn(m_fRuiseki_Wheel * 0.05f);
            }
            else if (m_fRuiseki_Wheel < 0f)
            {
                m_Camera.ZoomOut(-m_fRuiseki_Wheel * 0.05f);
            }
            if (m_fRuiseki_Y != 0f)
            {
                m_Camera.Rotation(m_fRuiseki_Y, 0f);
            }
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, true);
        }

        /// <summary>
        /// 操作後の再描画 (一度だけ)
        /// </summary>
        private void OnActionTimerTick(object sender, EventArgs e)
        {
            m_ActionTimer.Enabled = false;
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }

        /// <summary>
        /// 起動の遅延 (3 秒, GL の準備の後に startupTimer として動く) の終わり: the splash closes,
        /// the window (disabled while it was built) takes input, and the message and the balloon go
        /// </summary>
        private void OnDelayTimerTick(object sender, EventArgs e)
        {
            m_DelayTimer.Enabled = false;
            App app = System.Windows.Application.Current as App;
            if (app != null && app.Splash != null)
            {
                app.Splash.Close();
            }
            IsEnabled = true;
            ysInputKeyMessage = "";
            m_Balloon.DrawType = BalloonType.typeNone;
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }

        /// <summary>
        /// 録画 (100 ms ごと): the view's picture is added to m_RecordFrames
        /// </summary>
        private void OnRecordTimerTick(object sender, EventArgs e)
        {
            if (!isGlInitialized || glControl.Width <= 0 || glControl.Height <= 0)
            {
                return;
            }
            Render(RenderMode.RENDER_CAPTURE, m_Objects, m_Camera, false);
            System.Drawing.Bitmap frame = new System.Drawing.Bitmap(glControl.Width, glControl.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            System.Drawing.Imaging.BitmapData data = frame.LockBits(new System.Drawing.Rectangle(0, 0, frame.Width, frame.Height),
                System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            GL.ReadPixels(0, 0, frame.Width, frame.Height, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
            frame.UnlockBits(data);
            frame.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipY);
            m_RecordFrames.Add(frame);
            m_RecordFrameCount++;
        }

        /// <summary>
        /// DIY材料の入力の後の再描画 (一度だけ)
        /// </summary>
        private void diyMaterialTimer_Tick(object sender, EventArgs e)
        {
            _diyMaterialTimer.Enabled = false;
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }
        #endregion
    }
}
