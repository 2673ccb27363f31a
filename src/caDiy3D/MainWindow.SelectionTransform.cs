/*
 * Applies pointer and button edits to the parts held in Mani3DObjct: rotation about a world or
 * part-local axis, drag-resizing of length or height, the protractor angle, cut angles and corner
 * rounds, plus selection bounds and deletion. The drag handlers share one pattern. They scale the
 * pixel delta by camera distance (and field of view in perspective), take the screen axis that
 * dominates tMani.ScreenVector, quantize by a Shift/Alt step, write the part and mirror the values
 * into the window's text boxes. tMani carries the active handle (Operation, SubIndex, ManiLocate)
 * and receives CutAngles and the status text. The rotation, length, cut and round edits set
 * isModified.
 */
namespace caDiy3D
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Runtime.ExceptionServices;
    using System.ServiceModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Xps.Packaging;
    using System.Windows.Xps.Serialization;
    using Fluent;
    using Microsoft.Win32;
    using Net3dBool;
    using OpenTK;
    using OpenTK.Audio;
    using OpenTK.Graphics;
    using OpenTK.Graphics.OpenGL;
    using WinForms = System.Windows.Forms;

    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {
        /// <summary>
        /// Rotates every selected part by angle degrees about one axis. Axis 1 and 4 pick Z, 2 and
        /// 5 pick Y, 3 and 6 pick X, and any other value leaves a zero axis. Each part's location
        /// swings about a pivot and its orientation is pre-multiplied by the same quaternion, so
        /// the parts keep their layout relative to each other. Both branches read index 0 of the
        /// selection when it holds one part or none, so the list must not be empty.
        /// </summary>
        private void RotateSelected(double angle, int axis)
        {
            Vector3d center;
            // Starts as zero and gets one component set to 1 by the switch. The same variable is
            // later reused to hold each part's rotated offset, so the axis value is lost once the
            // loops begin.
            Vector3d axisVector = new Vector3d();

            this.isModified = true;

            switch (axis)
            {
                case 1:
                    axisVector.Z = 1.0;
                    break;
                case 2:
                    axisVector.Y = 1.0;
                    break;
                case 3:
                    axisVector.X = 1.0;
                    break;
                case 4:
                    axisVector.Z = 1.0;
                    break;
                case 5:
                    axisVector.Y = 1.0;
                    break;
                case 6:
                    axisVector.X = 1.0;
                    break;
            }

            // With ManiAxisAbout checked, the axis stays in world coordinates. Otherwise the else
            // branch turns it into the first selected part's own frame. In both cases degrees
            // become radians for FromAxisAngle, so for example 90 becomes π/2.
            if (this.ManiAxisAbout.IsChecked == true)
            {
                // 回転軸が絶対座標の場合
                Quaterniond rotation = Quaterniond.FromAxisAngle(axisVector, angle * Math.PI / 180.0);
                // With several parts, the pivot is GetSelectionCenter: the group-criteria part's
                // location if one is selected, otherwise the mean location of the selection.
                if (this.Mani3DObjct.Count > 1)
                {
                    // 複数選択の場合
                    Vector3 selectionCenter = this.GetSelectionCenter();

                    center.X = selectionCenter.X;
                    center.Y = selectionCenter.Y;
                    center.Z = selectionCenter.Z;
                }
                else
                {
                    // １つだけ選択の場合
                    Matrix4d objectMatrix = new Matrix4d();
                    Vector3d offset = new Vector3d(0.0, 0.0, 0.0);
                    SceneObject target = this.Mani3DObjct[0];
                    // For a lone part the pivot can sit on its top or bottom face. ManiLocate 0
                    // moves it up by half of Size.Z, 2 moves it down by the same, and any other
                    // value keeps the part's location. Dimension, protractor, polygon and screw
                    // parts never get this shift.
                    if (target.ModelType != ModelType.eModelTypeDimension
                        && target.ModelType != ModelType.eModelTypeProtractor
                        && target.ModelType != ModelType.eModelTypePolygon
                        && target.ModelType != ModelType.eModelTypeScrew)
                    {
                        if (this.tMani.ManiLocate == 0)
                        {
                            offset.Z = target.Size.Z / 2.0;
                        }

                        if (this.tMani.ManiLocate == 2)
                        {
                            offset.Z = -(double)target.Size.Z / 2.0;
                        }
                    }

                    // The face offset is expressed in the part's own frame, so it is turned by the
                    // part's current orientation before being added to its location. For example,
                    // Size.Z 0.2 with ManiLocate 0 puts the pivot 0.1 along the part's rotated Z,
                    // not along world Z.
                    objectMatrix = Matrix4d.CreateFromQuaternion(new Quaterniond(target.Quaternion.X, target.Quaternion.Y, target.Quaternion.Z, target.Quaternion.W));
                    offset = Vector3d.Transform(offset, objectMatrix);
                    center.X = offset.X + (double)target.Location.X;
                    center.Y = offset.Y + (double)target.Location.Y;
                    center.Z = offset.Z + (double)target.Location.Z;
                }

                // One matrix built from the rotation quaternion serves every part, so offsets,
                // arrow tips and orientations all turn by exactly the same amount.
                OpenTK.Matrix4d rotationMatrix = default(OpenTK.Matrix4d);
                rotationMatrix = OpenTK.Matrix4d.CreateFromQuaternion(rotation);

                foreach (SceneObject obj in this.Mani3DObjct)
                {
                    Vector3d position = default(Vector3d);

                    position.X = (double)obj.Location.X;
                    position.Y = (double)obj.Location.Y;
                    position.Z = (double)obj.Location.Z;

                    // The part's offset from the pivot is rotated here and added back to the pivot
                    // below, which swings the part around it. A part sitting on the pivot keeps
                    // its place and only turns.
                    axisVector = OpenTK.Vector3d.Transform(position - center, rotationMatrix);

                    ArrowComment comment = obj as ArrowComment;
                    // An arrow comment's tip (kept relative to its text) turns with the group only
                    // when several parts are selected; a lone comment keeps its tip's direction.
                    if (comment != null && this.Mani3DObjct.Count > 1)
                    {
                        OpenTK.Vector3d arrowOffset = OpenTK.Vector3d.Transform(new OpenTK.Vector3d((double)comment.ArrowPoint.X, (double)comment.ArrowPoint.Y, (double)comment.ArrowPoint.Z), rotationMatrix);
                        OpenTK.Vector3 arrowPoint = new OpenTK.Vector3((float)arrowOffset.X, (float)arrowOffset.Y, (float)arrowOffset.Z);

                        comment.ArrowPoint = arrowPoint;
                    }

                    // The math runs in double and is narrowed to float only when written back to
                    // the part.
                    OpenTK.Vector3 newLocation = new OpenTK.Vector3((float)(center.X + axisVector.X), (float)(center.Y + axisVector.Y), (float)(center.Z + axisVector.Z));

                    OpenTK.Quaterniond current = new OpenTK.Quaterniond((double)obj.Quaternion.X, (double)obj.Quaternion.Y, (double)obj.Quaternion.Z, (double)obj.Quaternion.W);
                    // rotation * current applies the new turn after the part's existing
                    // orientation, that is, about world axes. The relative branch gets its
                    // part-local behaviour from the axis it builds, not from swapping these
                    // operands.
                    OpenTK.Quaterniond rotated = rotation * current;
                    obj.Quaternion = new OpenTK.Quaternion((float)rotated.X, (float)rotated.Y, (float)rotated.Z, (float)rotated.W);

                    obj.Location = newLocation;
                }
            }
            else
            {
                // 回転軸が相対座標の場合

                OpenTK.Matrix4d baseMatrix = default(OpenTK.Matrix4d);
                baseMatrix = default(OpenTK.Matrix4d);
                SceneObject baseObject = null;
                Vector3d offset = new Vector3d();
                // In local-axis mode the pivot part is the first selected part flagged
                // GroupCriteria. If none is flagged, the first selected part is used.
                foreach (SceneObject obj in this.Mani3DObjct)
                {
                    if (obj.GroupCriteria)
                    {
                        baseObject = obj;
                        break;
                    }
                }

                if (baseObject == null)
                {
                    baseObject = this.Mani3DObjct[0];
                }

                // Only a lone part gets the top/bottom face offset. With several parts the offset
                // stays zero and the pivot is the base part's location. Unlike the world-axis
                // branch, polygon parts are shifted here too.
                if (this.Mani3DObjct.Count == 1)
                {
                    if (baseObject.ModelType != ModelType.eModelTypeDimension
                        && baseObject.ModelType != ModelType.eModelTypeProtractor
                        && baseObject.ModelType != ModelType.eModelTypeScrew)
                    {
                        if (this.tMani.ManiLocate == 0)
                        {
                            offset.Z = baseObject.Size.Z / 2.0;
                        }

                        if (this.tMani.ManiLocate == 2)
                        {
                            offset.Z = -(double)baseObject.Size.Z / 2.0;
                        }
                    }

                    baseMatrix = Matrix4d.CreateFromQuaternion(new Quaterniond(baseObject.Quaternion.X, baseObject.Quaternion.Y, baseObject.Quaternion.Z, baseObject.Quaternion.W));
                    offset = Vector3d.Transform(offset, baseMatrix);
                }

                center.X = offset.X + (double)baseObject.Location.X;
                center.Y = offset.Y + (double)baseObject.Location.Y;
                center.Z = offset.Z + (double)baseObject.Location.Z;

                // The frame for the local axis comes from Mani3DObjct[0]'s orientation. This is
                // chosen independently of the pivot part picked above.
                OpenTK.Quaterniond firstRotation = new OpenTK.Quaterniond((double)this.Mani3DObjct[0].Quaternion.X, (double)this.Mani3DObjct[0].Quaternion.Y, (double)this.Mani3DObjct[0].Quaternion.Z, (double)this.Mani3DObjct[0].Quaternion.W);

                {
                    baseMatrix = OpenTK.Matrix4d.CreateFromQuaternion(firstRotation);
                    // Turning the unit world axis by that orientation gives the part's own X, Y or
                    // Z in world space. For example, axis 1 (Z) on a part turned only about Z
                    // stays world Z, while any tilt of the part tilts the axis with it.
                    axisVector = OpenTK.Vector3d.Transform(axisVector, baseMatrix);
                    {
                        // The rotation is built only after the axis has been localized. The loop
                        // below then overwrites axisVector with each part's offset.
                        Quaterniond rotation = Quaterniond.FromAxisAngle(axisVector, angle * Math.PI / 180.0);
                        {
                            OpenTK.Matrix4d rotationMatrix = default(OpenTK.Matrix4d);
                            rotationMatrix = OpenTK.Matrix4d.CreateFromQuaternion(rotation);

                            foreach (SceneObject obj in this.Mani3DObjct)
                            {
                                OpenTK.Vector3d position = default(OpenTK.Vector3d);

                                position.X = (double)obj.Location.X;
                                position.Y = (double)obj.Location.Y;
                                position.Z = (double)obj.Location.Z;

                                // This is the same swing as the world-axis branch: take the offset
                                // from the pivot, rotate it, and re-add it to the pivot below.
                                axisVector = position - center;
                                axisVector = OpenTK.Vector3d.Transform(axisVector, rotationMatrix);

                                // 選択範囲の中心を回転
                                ArrowComment comment = obj as ArrowComment;
                                if (comment != null && this.Mani3DObjct.Count > 1)
                                {
                                    OpenTK.Vector3d arrowOffset = OpenTK.Vector3d.Transform(new OpenTK.Vector3d((double)comment.ArrowPoint.X, (double)comment.ArrowPoint.Y, (double)comment.ArrowPoint.Z), rotationMatrix);
                                    OpenTK.Vector3 arrowPoint = new OpenTK.Vector3((float)arrowOffset.X, (float)arrowOffset.Y, (float)arrowOffset.Z);

                                    comment.ArrowPoint = arrowPoint;
                                }

                                OpenTK.Vector3 newLocation = new OpenTK.Vector3((float)(center.X + axisVector.X), (float)(center.Y + axisVector.Y), (float)(center.Z + axisVector.Z));

                                OpenTK.Quaterniond current = new OpenTK.Quaterniond((double)obj.Quaternion.X, (double)obj.Quaternion.Y, (double)obj.Quaternion.Z, (double)obj.Quaternion.W);
                                OpenTK.Quaterniond rotated = rotation * current;
                                obj.Quaternion = new OpenTK.Quaternion((float)rotated.X, (float)rotated.Y, (float)rotated.Z, (float)rotated.W);

                                obj.Location = newLocation;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// マウス左ドラッグ操作によるパーツのスケーリング・回転処理
        /// </summary>
        /// <param name="deltaX">画面水平位置の移動量</param>
        /// <param name="deltaY">画面垂直位置の移動量</param>
        /// <param name="e"></param>
        /// <param name="start">特殊処理</param>
        /// <returns></returns>
        private bool HandleDragAdjust(float deltaX, float deltaY, WinForms.MouseEventArgs e, bool start = false)
        {
            // Returns true only when an angle or a size was written. An empty selection returns
            // false at once.
            bool result = false;
            if (this.Mani3DObjct.Count == 0)
            {
                return result;
            }
            // Operation 5 and above is the protractor angle handle. Lower values are length
            // handles: 1 and 2 change Size.X and 3 and 4 change Size.Z, passed to SetLength as
            // Operation - 1.
            if (this.tMani.Operation >= 5)
            {
                System.Drawing.Point centerPoint = this.tMani.CenterPoint;
                System.Drawing.Point basePoint = this.tMani.BasePoint;

                // 基準点の座標を左上原点に変換する
                centerPoint.Y = this.glControl.Height - centerPoint.Y;

                // 指定位置の座標を左上原点に変換する
                basePoint.Y = this.glControl.Height - basePoint.Y;

                // 基準点から指定位置へのベクトル(201401修正)
                Vector2 baseVector;
                Vector2 mouseVector;
                // Both vectors start at the stored center point. e.X and e.Y are used as given, so
                // only the two stored points have their Y flipped against glControl.Height to
                // share the mouse event's origin.
                baseVector.X = (float)(basePoint.X - centerPoint.X);
                baseVector.Y = (float)(basePoint.Y - centerPoint.Y);

                // 基準点から指定位置のまでの長さ
                mouseVector.X = (float)(e.X - centerPoint.X);
                mouseVector.Y = (float)(e.Y - centerPoint.Y);

                double baseLength;
                double mouseLength;
                baseLength = baseVector.Length;
                mouseLength = mouseVector.Length;

                // 要素積
                double cosine = (baseVector.X * mouseVector.X + baseVector.Y * mouseVector.Y) / (baseLength * mouseLength);
                // Rounding can push the dot-product ratio slightly past ±1, where Math.Acos
                // returns NaN, so it is clamped first. For example, a base vector (10,0) and a
                // mouse vector (0,10) give cosine 0, which is 90°.
                if (cosine > 1.0)
                {
                    cosine = 1.0;
                }
                else if (cosine < -1.0)
                {
                    cosine = -1.0;
                }

                // Acos yields 0 to π, so the angle is unsigned. A drag the same distance either
                // way around from BasePoint gives the same value.
                double angle = Math.Acos(cosine);
                angle = angle * 180.0 / Math.PI;

                // Without Shift the angle is snapped. Alt rounds to the nearest 5° (47.3 → 9.46 →
                // 9 → 45), and otherwise it rounds to whole degrees. Shift keeps the fractional
                // value.
                if ((WinForms.Control.ModifierKeys & WinForms.Keys.Shift) != WinForms.Keys.Shift)
                {
                    if ((WinForms.Control.ModifierKeys & WinForms.Keys.Alt) == WinForms.Keys.Alt)
                    {
                        angle = Math.Round(angle / 5.0, 0);
                        angle *= 5.0;
                    }
                    else
                    {
                        angle = Math.Round(angle, 0);
                    }
                }

                // A zero-length vector (pointer on the center, or BasePoint equal to CenterPoint)
                // makes the ratio 0/0, which is NaN. NaN passes the clamp, Acos and rounding
                // unchanged, so it is caught here and nothing is written.
                if (double.IsNaN(angle))
                {
                    return false;
                }

                // The first selected part is read as a _2xProtractor. Its text is rebuilt after
                // the angle is set, and the same value goes to tMani, the status line and the
                // property box.
                _2xProtractor protractor = (this.Mani3DObjct[0] as _2xProtractor);
                protractor.Angle = (float)angle;
                protractor.ResetText();
                this.tMani.Angle = angle;
                this.tMani.Infomation = string.Format(Properties.Resources.DrawObj_Angle_f1, angle);
                this.TextEditValueALL.Text = string.Format(Properties.Resources.PropertyAngleValues, angle);
                result = true;
            }
            else
            {

                float moveX;
                float moveY;
                // Screen deltas become model distances scaled by camera distance. Non-perspective
                // views and real print-frame mode use dist/3000, and perspective uses
                // dist·fov/60000. For example, a 30-pixel drag at dist 10 moves 0.1 in a
                // non-perspective view.
                if (this.DSP3DCAMERA.viewMode != ViewMode.eViewPerspective || this.DSP3DCAMERA.RealPrintFrameMode)
                {
                    moveX = deltaX * (float)this.DSP3DCAMERA.dist / 3000f;
                    moveY = deltaY * (float)this.DSP3DCAMERA.dist / 3000f;
                }
                else
                {
                    moveX = deltaX * (float)this.DSP3DCAMERA.dist * (float)this.DSP3DCAMERA.fov / 60000f;
                    moveY = deltaY * (float)this.DSP3DCAMERA.dist * (float)this.DSP3DCAMERA.fov / 60000f;
                }

                // The distances are converted with f2mm so they can be compared with the step
                // thresholds below, which are given in millimetres.
                float moveXmm = UnitConverter.f2mm(moveX);
                float moveYmm = UnitConverter.f2mm(moveY);

                int direction = 0;
                // The current height and length are read before the resize. Only the one matching
                // the handle is changed and passed to SetLength.
                float height = this.Mani3DObjct[0].Size.Z;
                float length = this.Mani3DObjct[0].Size.X;

                float step;
                // Step in millimetres: Shift gives 0.5, Alt gives 10, otherwise 1. Shift wins when
                // both keys are held.
                if ((WinForms.Control.ModifierKeys & WinForms.Keys.Shift) == WinForms.Keys.Shift)
                {
                    step = 0.5f;
                }
                else if ((WinForms.Control.ModifierKeys & WinForms.Keys.Alt) == WinForms.Keys.Alt)
                {
                    step = 10f;
                }
                else
                {
                    step = 1f;
                }

                float move;
                OpenTK.Vector2 screenVector = this.tMani.ScreenVector;
                // Only the screen axis along which the handle's ScreenVector is longer counts;
                // equal components fall to the vertical move. A negative component sets direction,
                // which flips the sign below, so dragging the way ScreenVector points always grows
                // the size.
                if (Math.Abs((double)screenVector.X) > Math.Abs((double)screenVector.Y))
                {
                    move = moveXmm;
                    if (screenVector.X < 0f)
                    {
                        direction = 1;
                    }
                }
                else
                {
                    move = moveYmm;
                    if (screenVector.Y < 0f)
                    {
                        direction = 1;
                    }
                }

                // １ミリ以上のマウス移動量でないと、処理しないようにした。ハードに対して、感度が大きすぎたため。
                if (Math.Abs((double)move) >= (double)step || start == true)
                {
                    // start lets a call through even below the threshold. In that case the
                    // truncated amount can be zero, so the size stays the same and only the snap
                    // and display refresh run.
                    this.isModified = true;
                    // The move is truncated toward zero to whole steps, then divided by 1000
                    // before being added to the size. With step 1, 7.6 mm gives 7 → 0.007. With
                    // Shift (0.5), 7.6 / 0.5 = 15.2 → 15 steps → 7.5 → 0.0075.
                    float amount = (int)(move / step);
                    amount *= step;
                    amount /= 1000f;
                    if (this.tMani.Operation < 3)
                    {
                        if (direction != 0)
                        {
                            length -= amount;
                        }
                        else
                        {
                            length += amount;
                        }

                        // Operation - 1 is passed as SetLength's index: 0 or 1 for the length
                        // handles, 2 or 3 for the height handles.
                        this.Mani3DObjct[0].SetLength(length, this.tMani.Operation - 1);
                    }
                    else
                    {
                        if (direction != 0)
                        {
                            height -= amount;
                        }
                        else
                        {
                            height += amount;
                        }

                        this.Mani3DObjct[0].SetLength(height, this.tMani.Operation - 1);
                    }

                    // The part's computed values are refreshed right after the resize and before
                    // the snap search runs.
                    this.Mani3DObjct[0].AutoCalculation = true;
                    this.Mani3DObjct[0].SetSurfaceArea_AABB(false, true);
                    // スナップが入っていれば (Shift の一度きりの適用でも) 引いた端を近くの頂点に合わせる大きさ (SnapSize) を探す
                    this.SnapSizeChange(this.Mani3DObjct[0], this.tMani.Operation, start || this.rbtnAutoSnap.IsChecked == true);

                    // When CheckMoldAdapt is true, the boxes show SnapSize instead of Size, and
                    // the status line shows a fixed message instead of a length.
                    bool moldAdapt = this.CheckMoldAdapt();
                    Vector3 size = default(Vector3);

                    if (this.tMani.Operation < 3)
                    {
                        // A dimension part shows half of its X size in the boxes. For example,
                        // Size.X 0.2 is displayed through f2mmStrFullmm(0.1).
                        if (this.Mani3DObjct[0].ModelType != ModelType.eModelTypeDimension)
                        {
                            if (!moldAdapt)
                            {
                                size.X = this.Mani3DObjct[0].Size.X;
                            }
                            else
                            {
                                size.X = this.Mani3DObjct[0].SnapSize.X;
                            }
                        }
                        else if (!moldAdapt)
                        {
                            size.X = this.Mani3DObjct[0].Size.X / 2f;
                        }
                        else
                        {
                            size.X = this.Mani3DObjct[0].SnapSize.X / 2f;
                        }

                        this.XSize.Text = UnitConverter.f2mmStrFullmm(size.X);
                        this.SetLengthX.Text = UnitConverter.f2mmStrFullmm(size.X);
                        this.textAABB_X1.Text = UnitConverter.f2mmStrFullmm(size.X);
                        this.buttonEditSetLength_X.IsEnabled = true;
                        this.buttonSetLengthX.IsEnabled = true;
                    }
                    else
                    {
                        if (!moldAdapt)
                        {
                            size.Z = this.Mani3DObjct[0].Size.Z;
                        }
                        else
                        {
                            size.Z = this.Mani3DObjct[0].SnapSize.Z;
                        }

                        this.ZSize.Text = UnitConverter.f2mmStrFullmm(size.Z);
                        this.SetLengthZ.Text = UnitConverter.f2mmStrFullmm(size.Z);
                        this.textAABB_Y1.Text = UnitConverter.f2mmStrFullmm(size.Z);
                        this.buttonEditSetLength_Z.IsEnabled = true;
                        this.buttonSetLengthZ.IsEnabled = true;
                    }

                    // ステータスバーに表示するマウス座標をリセット
                    if (!moldAdapt)
                    {
                        if (this.tMani.Operation < 3)
                        {
                            this.tMani.Infomation = string.Format(Properties.Resources.DrawObj_Length_f2, UnitConverter.f2mm(size.X));
                        }
                        else
                        {
                            this.tMani.Infomation = string.Format(Properties.Resources.DrawObj_Length_f2, UnitConverter.f2mm(size.Z));
                        }
                    }
                    else
                    {
                        this.tMani.Infomation = Properties.Resources.DrawObj_MoldAdapt_notlength;
                    }

                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Sets one cut angle on the single selected part from the pointer's angle around the
        /// handle's screen position. It returns true only when a non-zero change was applied. With
        /// no part or several parts selected, nothing happens.
        /// </summary>
        private bool ApplyCutAngleFromPointer(System.Drawing.Point pointer)
        {
            bool result = false;
            float cutAngle = 0f;
            float[] cutAngles = new float[4];
            if (this.Mani3DObjct.Count == 1)
            {
                // The handle's 3D draw location is projected into screen pixels so that the
                // pointer angle is measured around it.
                OpenTK.Vector3 location = this.tMani.DrawLocation();
                System.Drawing.Point point = this.ClsMatHit2.Map3DTo2D(location);
                double dx = (double)(pointer.X - point.X);
                double dy = (double)(pointer.Y - point.Y);
                double pointerAngle = 0.0;
                double step = 1.0;
                // Atan(dy/dx) plus the quadrant fix below gives an angle in [-180, 180). For
                // example, dx -1, dy 1 → -45 → -225 → 135, and dx -1, dy -1 → 45 → -135. A
                // vertical offset is set directly to ±90, and a pointer exactly on the point
                // counts as -90.
                if (dx != 0.0)
                {
                    pointerAngle = Math.Atan(dy / dx) * 180.0 / Math.PI;
                    if (dx < 0.0)
                    {
                        pointerAngle -= 180.0;
                    }

                    if (pointerAngle < -180.0)
                    {
                        pointerAngle += 360.0;
                    }
                }
                else if (dy > 0.0)
                {
                    pointerAngle = 90.0;
                }
                else
                {
                    pointerAngle = -90.0;
                }

                // The change is the stored ManiStartAngle minus the current pointer angle.
                double delta = this.ManiStartAngle - pointerAngle;
                if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift)
                {
                    step = 0.1;
                }
                else if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Alt) == System.Windows.Forms.Keys.Alt)
                {
                    step = 5.0;
                }

                // Quantizing works in tenths with integer division, truncating toward zero. For
                // 12.37°: step 1 gives 123 / 10 = 12 → 12°, Alt's 5 gives 123 / 50 = 2 → 10°, and
                // Shift's 0.1 gives 123 / 1 = 123 → 12.3°.
                delta = (double)((int)(delta * 10.0) / (int)(step * 10.0));
                delta *= step;
                // SubIndex 2 reverses the sense of the drag before the value is wrapped back into
                // -180..180.
                if (this.tMani.SubIndex == 2)
                {
                    delta *= -1.0;
                }

                if (delta > 180.0)
                {
                    delta -= 360.0;
                }

                if (delta < -180.0)
                {
                    delta += 360.0;
                }

                // A zero change, including any drag smaller than one step, leaves the part and the
                // display untouched.
                if (delta != 0.0)
                {
                    SceneObject target = this.Mani3DObjct[0];
                    this.isModified = true;
                    // The current angles are loaded first so that only the slot for the active
                    // handle changes.
                    this.LoadCutAngles(target, ref cutAngles);
                    cutAngle = (float)delta;
                    // The new value is kept between 0 and 89 degrees, so a negative change writes
                    // 0.
                    if (cutAngle > 89f)
                    {
                        cutAngle = 89f;
                    }

                    if (cutAngle < 0f)
                    {
                        cutAngle = 0f;
                    }

                    // Operation 1 to 4 picks the slot. Each pair (1,2) and (3,4) shares one signed
                    // cut value, and the sign passed below tells which side of the pair the
                    // magnitude belongs to. This matches how LoadCutAngles splits the value.
                    cutAngles[this.tMani.Operation - 1] = cutAngle;

                    // Front and back use face 0, while left and any other mode use face 1. The Y
                    // or XZ cut type is chosen by handle pair, and Plus or Minus by mode.
                    if (this.iScrollChkMode == CuttingMode.eCutFront)
                    {
                        switch (this.tMani.Operation)
                        {
                            case 1:
                                target.SetCutAngle(0, CutType.eCutPlusY, -cutAngles[0]);
                                break;
                            case 2:
                                target.SetCutAngle(0, CutType.eCutPlusY, cutAngles[1]);
                                break;
                            case 3:
                                target.SetCutAngle(0, CutType.eCutPlusXZ, cutAngles[2]);
                                break;
                            case 4:
                                target.SetCutAngle(0, CutType.eCutPlusXZ, -cutAngles[3]);
                                break;
                        }
                    }
                    else if (this.iScrollChkMode == CuttingMode.eCutBack)
                    {
                        switch (this.tMani.Operation)
                        {
                            case 1:
                                target.SetCutAngle(0, CutType.eCutMinusY, -cutAngles[0]);
                                break;
                            case 2:
                                target.SetCutAngle(0, CutType.eCutMinusY, cutAngles[1]);
                                break;
                            case 3:
                                target.SetCutAngle(0, CutType.eCutMinusXZ, -cutAngles[2]);
                                break;
                            case 4:
                                target.SetCutAngle(0, CutType.eCutMinusXZ, cutAngles[3]);
                                break;
                        }
                    }
                    else if (this.iScrollChkMode == CuttingMode.eCutLeft)
                    {
                        switch (this.tMani.Operation)
                        {
                            case 1:
                                target.SetCutAngle(1, CutType.eCutPlusY, cutAngles[0]);
                                break;
                            case 2:
                                target.SetCutAngle(1, CutType.eCutPlusY, -cutAngles[1]);
                                break;
                            case 3:
                                target.SetCutAngle(1, CutType.eCutPlusXZ, -cutAngles[2]);
                                break;
                            case 4:
                                target.SetCutAngle(1, CutType.eCutPlusXZ, cutAngles[3]);
                                break;
                        }
                    }
                    else
                    {
                        switch (this.tMani.Operation)
                        {
                            case 1:
                                target.SetCutAngle(1, CutType.eCutMinusY, cutAngles[0]);
                                break;
                            case 2:
                                target.SetCutAngle(1, CutType.eCutMinusY, -cutAngles[1]);
                                break;
                            case 3:
                                target.SetCutAngle(1, CutType.eCutMinusXZ, -cutAngles[2]);
                                break;
                            case 4:
                                target.SetCutAngle(1, CutType.eCutMinusXZ, cutAngles[3]);
                                break;
                        }
                    }

                    result = true;
                    // All four slots are copied to tMani and to the four angle boxes, not only the
                    // edited one, so the other handles show their reloaded values too.
                    for (int i = 0; i < 4; i++)
                    {
                        this.tMani.CutAngles[i] = cutAngles[i];
                    }
                    this.TexteditProFace.Text = string.Format(Properties.Resources.DrawObj_Angle_f1, cutAngles[0]);
                    this.TexteditProBack.Text = string.Format(Properties.Resources.DrawObj_Angle_f1, cutAngles[1]);
                    this.TexteditProLeft.Text = string.Format(Properties.Resources.DrawObj_Angle_f1, cutAngles[2]);
                    this.TexteditProRight.Text = string.Format(Properties.Resources.DrawObj_Angle_f1, cutAngles[3]);
                    this.buttonEditManiFront.IsEnabled = true;
                    this.buttonEditManiBack.IsEnabled = true;
                    this.buttonEditManiLeft.IsEnabled = true;
                    this.buttonEditManiRight.IsEnabled = true;
                    this.tMani.Infomation = string.Format(Properties.Resources.DrawObj_Angle_f1, cutAngle);
                }
            }
            return result;
        }

        /// <summary>
        /// 指定したパーツの現在の傾きを取得する
        /// </summary>
        /// <param name="target"></param>
        /// <param name="cutAngles"></param>
        private void LoadCutAngles(SceneObject target, ref float[] cutAngles)
        {
            // A null part returns without touching the array, tMani or the boxes.
            if (target == null)
            {
                return;
            }
            // Each mode reads two signed values, one per cut type, and splits each over a pair of
            // slots. One slot keeps the value only if negative, the other only if positive, and
            // the rest become 0. For example, front with a PlusY angle of -30 gives slots 0 and 1
            // as -30 and 0, which become 30 and 0 below.
            if (this.iScrollChkMode == CuttingMode.eCutFront)
            {
                cutAngles[0] = target.GetCutAngle(0, CutType.eCutPlusY);
                cutAngles[1] = target.GetCutAngle(0, CutType.eCutPlusY);
                cutAngles[2] = target.GetCutAngle(0, CutType.eCutPlusXZ);
                cutAngles[3] = target.GetCutAngle(0, CutType.eCutPlusXZ);
                if (cutAngles[0] > 0f)
                {
                    cutAngles[0] = 0f;
                }

                if (cutAngles[1] < 0f)
                {
                    cutAngles[1] = 0f;
                }

                if (cutAngles[2] < 0f)
                {
                    cutAngles[2] = 0f;
                }

                if (cutAngles[3] > 0f)
                {
                    cutAngles[3] = 0f;
                }
            }
            else if (this.iScrollChkMode == CuttingMode.eCutBack)
            {
                cutAngles[0] = target.GetCutAngle(0, CutType.eCutMinusY);
                cutAngles[1] = target.GetCutAngle(0, CutType.eCutMinusY);
                cutAngles[2] = target.GetCutAngle(0, CutType.eCutMinusXZ);
                cutAngles[3] = target.GetCutAngle(0, CutType.eCutMinusXZ);
                if (cutAngles[0] > 0f)
                {
                    cutAngles[0] = 0f;
                }

                if (cutAngles[1] < 0f)
                {
                    cutAngles[1] = 0f;
                }

                if (cutAngles[2] > 0f)
                {
                    cutAngles[2] = 0f;
                }

                if (cutAngles[3] < 0f)
                {
                    cutAngles[3] = 0f;
                }
            }
            else if (this.iScrollChkMode == CuttingMode.eCutLeft)
            {
                cutAngles[0] = target.GetCutAngle(1, CutType.eCutPlusY);
                cutAngles[1] = target.GetCutAngle(1, CutType.eCutPlusY);
                cutAngles[2] = target.GetCutAngle(1, CutType.eCutPlusXZ);
                cutAngles[3] = target.GetCutAngle(1, CutType.eCutPlusXZ);
                if (cutAngles[0] < 0f)
                {
                    cutAngles[0] = 0f;
                }

                if (cutAngles[1] > 0f)
                {
                    cutAngles[1] = 0f;
                }

                if (cutAngles[2] > 0f)
                {
                    cutAngles[2] = 0f;
                }

                if (cutAngles[3] < 0f)
                {
                    cutAngles[3] = 0f;
                }
            }
            else
            {
                cutAngles[0] = target.GetCutAngle(1, CutType.eCutMinusY);
                cutAngles[1] = target.GetCutAngle(1, CutType.eCutMinusY);
                cutAngles[2] = target.GetCutAngle(1, CutType.eCutMinusXZ);
                cutAngles[3] = target.GetCutAngle(1, CutType.eCutMinusXZ);
                if (cutAngles[0] < 0f)
                {
                    cutAngles[0] = 0f;
                }

                if (cutAngles[1] > 0f)
                {
                    cutAngles[1] = 0f;
                }

                if (cutAngles[2] > 0f)
                {
                    cutAngles[2] = 0f;
                }

                if (cutAngles[3] < 0f)
                {
                    cutAngles[3] = 0f;
                }
            }
            // Negative slots are flipped, so every stored and displayed angle is a magnitude.
            // ApplyCutAngleFromPointer supplies the sign again when writing.
            for (int i = 0; i < 4; i++)
            {
                if (cutAngles[i] < 0f)
                {
                    cutAngles[i] *= -1f;
                }

                this.tMani.CutAngles[i] = cutAngles[i];
            }
            this.TexteditProFace.Text = string.Format(Properties.Resources.DrawObj_Angle_f1, cutAngles[0]);
            this.TexteditProBack.Text = string.Format(Properties.Resources.DrawObj_Angle_f1, cutAngles[1]);
            this.TexteditProLeft.Text = string.Format(Properties.Resources.DrawObj_Angle_f1, cutAngles[2]);
            this.TexteditProRight.Text = string.Format(Properties.Resources.DrawObj_Angle_f1, cutAngles[3]);
            this.buttonEditManiFront.IsEnabled = true;
            this.buttonEditManiBack.IsEnabled = true;
            this.buttonEditManiLeft.IsEnabled = true;
            this.buttonEditManiRight.IsEnabled = true;
        }

        /// <summary>
        /// Changes one corner round of the single selected part, for corner tMani.Operation - 1. It
        /// uses the same pixel-to-millimetre scaling, dominant-axis choice and Shift/Alt steps as
        /// the length drag, and returns true only when a size was written.
        /// </summary>
        private bool AdjustRoundSize(float deltaX, float deltaY)
        {
            bool result = false;
            float roundSize = 0f;
            // Index 0 is read before the count check, so the selection must hold at least one
            // part.
            SceneObject target = this.Mani3DObjct[0];
            if (this.Mani3DObjct.Count == 1)
            {
                // margin keeps the rounds on one edge at least 0.001 short of the edge length, so
                // they never add up to the full edge.
                float margin = 0.001f;
                float moveX;
                float moveY;
                if (this.DSP3DCAMERA.viewMode != ViewMode.eViewPerspective || this.DSP3DCAMERA.RealPrintFrameMode)
                {
                    moveX = deltaX * (float)this.DSP3DCAMERA.dist / 3000f;
                    moveY = deltaY * (float)this.DSP3DCAMERA.dist / 3000f;
                }
                else
                {
                    moveX = deltaX * (float)this.DSP3DCAMERA.dist * (float)this.DSP3DCAMERA.fov / 60000f;
                    moveY = deltaY * (float)this.DSP3DCAMERA.dist * (float)this.DSP3DCAMERA.fov / 60000f;
                }

                float moveXmm = UnitConverter.f2mm(moveX);
                float moveYmm = UnitConverter.f2mm(moveY);
                int direction = 0;

                float step;
                if ((WinForms.Control.ModifierKeys & WinForms.Keys.Shift) == WinForms.Keys.Shift)
                {
                    step = 0.5f;
                }
                else if ((WinForms.Control.ModifierKeys & WinForms.Keys.Alt) == WinForms.Keys.Alt)
                {
                    step = 10f;
                }
                else
                {
                    step = 1f;
                }

                float move;
                OpenTK.Vector2 screenVector = this.tMani.ScreenVector;
                if (Math.Abs((double)screenVector.X) > Math.Abs((double)screenVector.Y))
                {
                    move = moveXmm;
                    if (screenVector.X < 0f)
                    {
                        direction = 1;
                    }
                }
                else
                {
                    move = moveYmm;
                    if (screenVector.Y < 0f)
                    {
                        direction = 1;
                    }
                }

                // １ミリ以上のマウス移動量でないと、処理しないようにした。ハードに対して、感度が大きすぎたため。
                if (Math.Abs((double)move) >= (double)step)
                {
                    // Unlike the length drag, there is no start override, so moves below one step
                    // are always ignored.
                    this.isModified = true;
                    float amount = (int)(move / step);
                    amount *= step;
                    amount /= 1000f;
                    int corner = this.tMani.Operation - 1;
                    roundSize = target.GetRoundSize(corner);
                    // Here direction works the opposite way from HandleDragAdjust: a negative
                    // ScreenVector component adds the amount, otherwise it is subtracted.
                    if (direction != 0)
                    {
                        roundSize += amount;
                    }
                    else
                    {
                        roundSize -= amount;
                    }

                    // Sizes below zero stop at 0. Any other size is checked against the
                    // neighbouring corners so that the rounds on one edge fit inside it.
                    if (roundSize < 0f)
                    {
                        roundSize = 0f;
                    }
                    else
                    {

                        // Each corner is checked against one corner along Size.X and two along
                        // Size.Z, lowering roundSize whenever a sum overshoots. Each check only
                        // lowers it, so the result meets all three. Example: Size.X 0.1, corner 1
                        // at 0.03, request 0.08 for corner 0: 0.08 + 0.03 > 0.099, so the result
                        // is 0.1 - 0.03 - 0.001 = 0.069.
                        if (corner == 0)
                        {
                            if (roundSize + target.GetRoundSize(1) > target.Size.X - margin)
                            {
                                roundSize = target.Size.X - target.GetRoundSize(1) - margin;
                            }
                            if (roundSize + target.GetRoundSize(3) > target.Size.Z - margin)
                            {
                                roundSize = target.Size.Z - target.GetRoundSize(3) - margin;
                            }
                            if (roundSize + target.GetRoundSize(2) > target.Size.Z - margin)
                            {
                                roundSize = target.Size.Z - target.GetRoundSize(2) - margin;
                            }
                        }
                        if (corner == 1)
                        {
                            if (roundSize + target.GetRoundSize(0) > target.Size.X - margin)
                            {
                                roundSize = target.Size.X - target.GetRoundSize(0) - margin;
                            }
                            if (roundSize + target.GetRoundSize(2) > target.Size.Z - margin)
                            {
                                roundSize = target.Size.Z - target.GetRoundSize(2) - margin;
                            }
                            if (roundSize + target.GetRoundSize(3) > target.Size.Z - margin)
                            {
                                roundSize = target.Size.Z - target.GetRoundSize(3) - margin;
                            }
                        }
                        if (corner == 2)
                        {
                            if (roundSize + target.GetRoundSize(3) > target.Size.X - margin)
                            {
                                roundSize = target.Size.X - target.GetRoundSize(3) - margin;
                            }
                            if (roundSize + target.GetRoundSize(1) > target.Size.Z - margin)
                            {
                                roundSize = target.Size.Z - target.GetRoundSize(1) - margin;
                            }
                            if (roundSize + target.GetRoundSize(0) > target.Size.Z - margin)
                            {
                                roundSize = target.Size.Z - target.GetRoundSize(0) - margin;
                            }
                        }
                        if (corner == 3)
                        {
                            if (roundSize + target.GetRoundSize(2) > target.Size.X - margin)
                            {
                                roundSize = target.Size.X - target.GetRoundSize(2) - margin;
                            }
                            if (roundSize + target.GetRoundSize(0) > target.Size.Z - margin)
                            {
                                roundSize = target.Size.Z - target.GetRoundSize(0) - margin;
                            }
                            if (roundSize + target.GetRoundSize(1) > target.Size.Z - margin)
                            {
                                roundSize = target.Size.Z - target.GetRoundSize(1) - margin;
                            }
                        }
                    }

                    target.SetRoundSize(corner, roundSize);

                    result = true;
                    // The boxes show all four corners scaled by 1000, read back from the part
                    // after SetRoundSize.
                    this.TextEditRound_LU.Text = string.Format(Properties.Resources.PropertyRoundValues, target.GetRoundSize(0) * 1000f);
                    this.TextEditRound_RU.Text = string.Format(Properties.Resources.PropertyRoundValues, target.GetRoundSize(1) * 1000f);
                    this.TextEditRound_RD.Text = string.Format(Properties.Resources.PropertyRoundValues, target.GetRoundSize(2) * 1000f);
                    this.TextEditRound_LD.Text = string.Format(Properties.Resources.PropertyRoundValues, target.GetRoundSize(3) * 1000f);
                    this.buttonditRound_LU.IsEnabled = true;
                    this.buttonditRound_RU.IsEnabled = true;
                    this.buttonditRound_RD.IsEnabled = true;
                    this.buttonditRound_LD.IsEnabled = true;
                    this.tMani.Infomation = string.Format(Properties.Resources.DrawObj_Length_f2, UnitConverter.f2mm(roundSize));
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the group-criteria part's location when the selection has one; withSnap is then
        /// ignored. Otherwise it returns the mean location, with each SnapVector added first when
        /// withSnap is set. For example, parts at (0,0,0) and (2,4,0) give (1,2,0). An empty
        /// selection gives the zero vector.
        /// </summary>
        private OpenTK.Vector3 GetSelectionCenter(bool withSnap = false)
        {
            OpenTK.Vector3 result = default(OpenTK.Vector3);
            if (this.TryGetGroupLocation(ref result))
            {
                return result;
            }
            if (this.Mani3DObjct.Count > 0)
            {
                foreach (SceneObject obj in this.Mani3DObjct)
                {
                    result += obj.Location;
                    if (withSnap)
                    {
                        result += obj.SnapVector;
                    }
                }

                result /= (float)this.Mani3DObjct.Count;
            }
            return result;
        }

        /// <summary>
        /// 選択中のパーツにグループの基準パーツがあれば、その座標を取得する。
        /// </summary>
        /// <param name="location">基準パーツの座標</param>
        /// <returns>基準パーツがあれば true</returns>
        private bool TryGetGroupLocation(ref OpenTK.Vector3 location)
        {
            if (this.Mani3DObjct.Count == 0)
            {
                return false;
            }
            // Only the first flagged part counts. location is left unchanged when no part is
            // flagged.
            foreach (SceneObject obj in this.Mani3DObjct)
            {
                if (obj.GroupCriteria)
                {
                    location = obj.Location;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the size of the box enclosing each counted part's AABB_Min and AABB_Max offsets
        /// placed at its location, and writes the box's middle to center. Only model types ordered
        /// at or before eModelTypeDimension are counted.
        /// </summary>
        private OpenTK.Vector3 GetAabbBounds(ref OpenTK.Vector3 center)
        {
            OpenTK.Vector3 result = default(OpenTK.Vector3);
            // A null list returns a zero size and leaves center as passed in.
            if (this.Mani3DObjct == null)
            {
                return result;
            }

            // min and max start at ±float.MaxValue so the first counted corner replaces them. If
            // no part counts, max - min overflows to negative infinity on each axis and center
            // comes out zero.
            OpenTK.Vector3 min = new OpenTK.Vector3(3.40282347E+38f, 3.40282347E+38f, 3.40282347E+38f);
            OpenTK.Vector3 max = new OpenTK.Vector3(-3.40282347E+38f, -3.40282347E+38f, -3.40282347E+38f);
            OpenTK.Vector3 corner = new OpenTK.Vector3();
            corner = default(OpenTK.Vector3);
            foreach (SceneObject obj in this.Mani3DObjct)
            {
                if (obj.ModelType <= ModelType.eModelTypeDimension)
                {
                    // Locationも加えた計算をする。
                    corner = (obj.Location + obj.AABB_Min);
                    if (min.X > corner.X)
                    {
                        min.X = corner.X;
                    }

                    if (min.Y > corner.Y)
                    {
                        min.Y = corner.Y;
                    }

                    if (min.Z > corner.Z)
                    {
                        min.Z = corner.Z;
                    }

                    // Locationも加えた計算をする。
                    corner = (obj.Location + obj.AABB_Max);

                    if (max.X < corner.X)
                    {
                        max.X = corner.X;
                    }

                    if (max.Y < corner.Y)
                    {
                        max.Y = corner.Y;
                    }

                    if (max.Z < corner.Z)
                    {
                        max.Z = corner.Z;
                    }
                }
            }

            // Example on one axis: boxes spanning 0..1 and 3..4 give extent 4 and center 2.
            result = (max - min);
            center = (min + max) / 2f;
            return result;
        }

        /// <summary>
        /// 選択パーツ全体のワールド座標での大きさを返す
        /// </summary>
        /// <param name="center">要素物の中心</param>
        private OpenTK.Vector3 GetWorldBounds(ref OpenTK.Vector3 center)
        {
            OpenTK.Vector3 result = default(OpenTK.Vector3);
            if (this.Mani3DObjct == null)
            {
                return result;
            }

            OpenTK.Vector3 min = new OpenTK.Vector3(3.40282347E+38f, 3.40282347E+38f, 3.40282347E+38f);
            OpenTK.Vector3 max = new OpenTK.Vector3(-3.40282347E+38f, -3.40282347E+38f, -3.40282347E+38f);
            // Runs the same min/max sweep as GetAabbBounds, but over every part and using
            // world-space extreme vertices. Each GetWorldVertexMin or GetWorldVertexMax call is
            // asked for one axis, and only that axis's component of the returned vertex is used.
            foreach (SceneObject obj in this.Mani3DObjct)
            {
                OpenTK.Vector3 vertex = new OpenTK.Vector3();
                vertex = obj.GetWorldVertexMin(AxisType.eAxisX);
                if (min.X > vertex.X)
                {
                    min.X = vertex.X;
                }

                vertex = obj.GetWorldVertexMin(AxisType.eAxisY);
                if (min.Y > vertex.Y)
                {
                    min.Y = vertex.Y;
                }

                vertex = obj.GetWorldVertexMin(AxisType.eAxisZ);
                if (min.Z > vertex.Z)
                {
                    min.Z = vertex.Z;
                }

                vertex = obj.GetWorldVertexMax(AxisType.eAxisX);
                if (max.X < vertex.X)
                {
                    max.X = vertex.X;
                }

                vertex = obj.GetWorldVertexMax(AxisType.eAxisY);
                if (max.Y < vertex.Y)
                {
                    max.Y = vertex.Y;
                }

                vertex = obj.GetWorldVertexMax(AxisType.eAxisZ);
                if (max.Z < vertex.Z)
                {
                    max.Z = vertex.Z;
                }
            }

            result = (max - min);
            center = (min + max) / 2f;
            return result;
        }

        /// <summary>
        /// Asks for confirmation showing the selection count. On OK, each selected part has its GL
        /// data released, is removed from the scene collection, and is passed to _2xUndo.Delete.
        /// </summary>
        private void OnDeleteClicked(object sender, RoutedEventArgs e)
        {
            if (this.Mani3DObjct.Count > 0)
            {
                string message = string.Format(Properties.Resources.mainmsgrbnButtonEditDelete, this.Mani3DObjct.Count);
                if (this.ShowConfirmMessage(message, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    // The balloon position is taken before the list is cleared, because
                    // GetSelectionCenter reads the selection.
                    OpenTK.Vector3 center = this.GetSelectionCenter(false);
                    for (int i = 0; i < this.Mani3DObjct.Count; i++)
                    {
                        this.Mani3DObjct[i].FinalizeGL();
                        this.iMain3DObjCollection.Remove(this.Mani3DObjct[i]);
                        this._2xUndo.Delete(this.Mani3DObjct[i]);
                    }
                    // The selection is cleared only after the loop. Removing items from
                    // Mani3DObjct inside the loop would shift the indices being walked.
                    this.Mani3DObjct.Clear();

                    // Selection state is refreshed and the view redrawn before the balloon appears
                    // at the former center.
                    this.UpdateSelection(true);
                    this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.iMain3DObjCollection, this.DSP3DCAMERA, false);
                    this.ShowBalloon(BalloonType.typeDelete, center, "");
                    this.UpdateEditState(false);
                }
            }
        }

        /// <summary>
        /// Shows a modal WPF message box with the shared confirmation caption and returns the
        /// button the user pressed.
        /// </summary>
        private MessageBoxResult ShowConfirmMessage(string message, MessageBoxButton buttons, MessageBoxImage image)
        {
            string caption = Properties.Resources.mainmsgTtlConf;
            return MessageBox.Show(message, caption, buttons, image);
        }
    }
}
