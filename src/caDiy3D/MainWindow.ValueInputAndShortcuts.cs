/*
 * Lets the user type values into a balloon, turn the mouse wheel on value boxes and press keyboard
 * shortcuts in the modeling view. All of it reads modelingState's Mode and a one-based Operation
 * to pick the dimension box, label and border involved. StartNumericInput fills the balloon with a
 * starting value and opens it. OnInputConfirmed parses the balloon text, writes the result into
 * the matching box, runs that mode's apply method and commits the model state. OnCanvasMouseUp
 * ends a drag by applying snap offsets, resetting boxes and bounds, and running any deferred
 * commit. OnMouseWheelAdjust edits the active box while the state is hot and zooms otherwise, and
 * OnKeyDownShortcut routes walk keys, digit keys, Shift snapping and the ribbon hotkeys.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using Fluent;
using Net3dBool;
using App.Strings;
using TextBox = System.Windows.Controls.TextBox;

namespace caDiy3D
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {
        #region 寸法入力ボックスの状態をリセットする

        /// <summary>
        /// Clears every operation highlight, then marks the box, label and border for the current
        /// mode and operation and updates m_OperationDrawLocation.
        /// </summary>
        private void HighlightOperationButton()
        {
            // Holds the grid row for the current mode; the -1 start is never used as an index,
            // because modes without a row return first.
            int opnIdx = -1;
            // Operation is one-based and becomes a zero-based grid column: operation 1 gives
            // column 0, and operation 0 gives -1, which the range check below rejects.
            int opnNum = (int)modelingState.Operation;
            --opnNum;

            // Rows are modes (move, free rotation, size, cut, round) and columns are operation
            // minus one. The move row maps operation 1 to Z, 2 to Y and 3 to X, the same mapping
            // OnInputConfirmed uses. The rotation row repeats X, Y, Z so that operations 4 to 6
            // share the boxes of 1 to 3. A null entry means that operation has no box in that
            // mode.
            TextBox[,] tbGrid1 = {
                                    { InDim1Mv_Z, InDim1Mv_Y, InDim1Mv_X, null, null, null},
                                    { InDim1Rf_X, InDim1Rf_Y, InDim1Rf_Z, InDim1Rf_X, InDim1Rf_Y, InDim1Rf_Z},
                                    { InDim1Sz_L, InDim1Sz_H, InDim1Sz_W, InDim1Sz_Rkt, null, null},
                                    { InDim1Ct_X, InDim1Ct_Y, InDim1Ct_Z, InDim1Ct_D, null, null},
                                    { InDim1Rd_X, InDim1Rd_Y, InDim1Rd_Z, InDim1Rd_D, null, null}
                                };

            // Has the same shape and null positions as tbGrid1, so one index pair selects a
            // matching box, label and border.
            WrapPanel[,] wpGrid2 = {
                                    { LabelDim1Mv_Z, LabelDim1Mv_Y, LabelDim1Mv_X, null, null, null},
                                    { LabelDim1Rf_X, LabelDim1Rf_Y, LabelDim1Rf_Z, LabelDim1Rf_X, LabelDim1Rf_Y, LabelDim1Rf_Z },
                                    { LabelDim1Sz_L, LabelDim1Sz_H, LabelDim1Sz_W, LabelDim1Sz_Rkt, null, null },
                                    { LabelDim1Ct_X, LabelDim1Ct_Y, LabelDim1Ct_Z, LabelDim1Ct_D, null, null },
                                    { LabelDim1Rd_X, LabelDim1Rd_Y, LabelDim1Rd_Z, LabelDim1Rd_D, null, null }
                                };

            // Same shape as the two grids above; the border and label for a cell are null exactly
            // where the text box is null.
            Border[,] brGrid3 =
                                   {
                                        { BorderDim1Mv_Z, BorderDim1Mv_Y, BorderDim1Mv_X, null, null, null},
                                        { BorderDim1Rf_X, BorderDim1Rf_Y, BorderDim1Rf_Z, BorderDim1Rf_X, BorderDim1Rf_Y, BorderDim1Rf_Z },
                                        { BorderDim1Sz_L, BorderDim1Sz_H, BorderDim1Sz_W, BorderDim1Sz_Rkt, null, null },
                                        { BorderDim1Ct_X, BorderDim1Ct_Y, BorderDim1Ct_Z, BorderDim1Ct_D, null, null },
                                        { BorderDim1Rd_X, BorderDim1Rd_Y, BorderDim1Rd_Z, BorderDim1Rd_D, null, null }
                                    };


            // Clearing runs before any range or mode check, so an invalid operation or an unlisted
            // mode still leaves no stale highlight.
            foreach (WrapPanel wp in wpGrid2)
            {
                if (wp != null)
                    wp.Background = new SolidColorBrush(Colors.Transparent);
            }

            foreach (Border br in brGrid3)
            {
                if (br != null)
                    br.BorderBrush = new SolidColorBrush(Colors.Transparent);
            }

            // Only columns 0 to 5 exist. Size operation 7 gives column 6 and returns here, so
            // nothing is highlighted and m_OperationDrawLocation keeps its previous value, because
            // the update at the end is skipped too.
            if (opnNum > 5 || opnNum < 0)
                return;

            // Modes without a row, such as fixed rotation or area select, return after the
            // clearing and also leave m_OperationDrawLocation unchanged.
            switch (modelingState.Mode)
            {
                case ModelingMode.eModelingMove: opnIdx = 0; break;
                case ModelingMode.eModelingRotFree: opnIdx = 1; break;
                case ModelingMode.eModelingSize: opnIdx = 2; break;
                case ModelingMode.eModelingCut: opnIdx = 3; break;
                case ModelingMode.eModelingRound: opnIdx = 4; break;
                default: return;
            }

            // Can be null for valid columns: move operation 4 gives column 3, which is null in the
            // move row.
            TextBox dimTextBox = tbGrid1[opnIdx, opnNum];
            WrapPanel lblWrapPanel = wpGrid2[opnIdx, opnNum];
            Border comBorder = brGrid3[opnIdx, opnNum];


            // Only the box is checked because the label and border grids hold null in the same
            // cells, so they are non-null whenever the box is.
            if (dimTextBox != null)
            {
                // Selecting all text only when the box lacks keyboard focus keeps the caret and
                // selection of a box the user is already typing in.
                if (!dimTextBox.IsKeyboardFocused)
                    dimTextBox.SelectAll();
                lblWrapPanel.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(224, 251, 252));//#FFE0FBFC
                comBorder.BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromRgb(157, 180, 192)); //#FF9DB4C0                    
            }

            // m_OperationDrawLocation carries the draw location only for size and round; every other mode zeroes it.
            if (modelingState.Mode == ModelingMode.eModelingSize || modelingState.Mode == ModelingMode.eModelingRound)
            {
                Vector3 vRes2 = modelingState.DrawLocation();
                m_OperationDrawLocation = vRes2;
            }
            else
                m_OperationDrawLocation = Vector3.Zero;
        }

        #endregion

        #region

        /// <summary>
        /// Opens the balloon for typed input with a starting value for the active mode and
        /// operation. It sets Infomation, sets DrawRate to 100 and turns InputMode on. Move and
        /// rotation start at zero and also zero their dimension boxes. Size, cut and round show the
        /// first selected object's current value. Any rejected operation or view returns before the
        /// balloon is touched.
        /// </summary>
        private void StartNumericInput()
        {
            // The wheel handler and the digit keys in OnKeyDownShortcut set this lock; reopening
            // while it is set would overwrite the balloon text they put there.
            if (m_Balloon.InputModeLock)
                return;

            switch (modelingState.Mode)
            {
                case ModelingMode.eModelingMove:
                    {
                        // Move operations 1, 2 and 3 stand for the Z, Y and X axes, as in
                        // OnInputConfirmed.
                        if (modelingState.Operation < 1 || modelingState.Operation > 3)
                            return;

                        // Each move axis is refused in one pair of views: operation 3 (X) in left
                        // and right, 2 (Y) in top and bottom, 1 (Z) in front and back.
                        if (modelingState.Operation == 3)
                            if (ViewTr.viewMode == ViewMode.eViewLeft || ViewTr.viewMode == ViewMode.eViewRight)
                                return;

                        // 上面、底面か？
                        if (modelingState.Operation == 2)
                            if (ViewTr.viewMode == ViewMode.eViewTop || ViewTr.viewMode == ViewMode.eViewBottom)
                                return;

                        // 正面、背面か？
                        if (modelingState.Operation == 1)
                            if (ViewTr.viewMode == ViewMode.eViewFront || ViewTr.viewMode == ViewMode.eViewBack)
                                return;

                        // The current location is copied into mov_LocationVector and the
                        // manipulator before input begins.
                        mov_LocationVector = modelingState.Location;
                        objManipulator.Location = modelingState.Location;

                        // Remembers which move axis this input belongs to, and clears
                        // sld_ResultVAsize.
                        mov_Operation = modelingState.Operation;
                        sld_ResultVAsize = 0.0f;

                        InDim1Mv_X.Text = UnitConverter.f2mmStrFullmm(0);
                        InDim1Mv_Y.Text = UnitConverter.f2mmStrFullmm(0);
                        InDim1Mv_Z.Text = UnitConverter.f2mmStrFullmm(0);

                        modelingState.Infomation = StringTable.cmmQuote;

                        m_Balloon.DrawRate = 100;
                        m_Balloon.InputTextBox.Text = UnitConverter.f2mmStrFullmm(0);
                        m_Balloon.InputMode = true;

                        return;
                    }
                case ModelingMode.eModelingRotFree:
                    {
                        // Together with the next check, only rotation operations 1 to 6 open the
                        // balloon; 7 to 9 and anything outside 1 to 9 return.
                        if (modelingState.Operation < 1 || modelingState.Operation > 9)
                            return;

                        if (modelingState.Operation >= 7 && modelingState.Operation <= 9)
                            return;

                        // Rotation input starts from a zero angle, and all three rotation boxes
                        // show ratZero to match.
                        rot_Angle = 0.0f;
                        InDim1Rf_Z.Text = StringTable.ratZero;
                        InDim1Rf_Y.Text = StringTable.ratZero;
                        InDim1Rf_X.Text = StringTable.ratZero;

                        modelingState.Infomation = StringTable.cmmQuote;

                        m_Balloon.DrawRate = 100;
                        m_Balloon.InputTextBox.Text = StringTable.ratZero;
                        m_Balloon.InputMode = true;

                        return;
                    }
                case ModelingMode.eModelingSize:
                    {
                        // Only m_SelectedObjects[0] is read, so with several objects selected the
                        // balloon shows the first one's size.
                        if (m_SelectedObjects == null || m_SelectedObjects.Count == 0)
                            return;

                        float shownValue = 0.0f;
                        bool showAsAngle = false;

                        switch (modelingState.Operation)
                        {
                            case 1:
                            case 2:
                                {
                                    // A dimension object shows half its X size, so a Size.X of 40
                                    // shows 20. OnCanvasMouseUp fills the L and H boxes with the
                                    // same rule.
                                    if (m_SelectedObjects[0].ModelType != ModelType.eModelTypeDimension)
                                        shownValue = m_SelectedObjects[0].Size.X;
                                    else
                                        shownValue = m_SelectedObjects[0].Size.X / 2.0f;
                                }
                                break;
                            // Operations 3 and 4 (the W and Rkt boxes) both show Size.Z.
                            case 3:
                            case 4:
                                {
                                    shownValue = m_SelectedObjects[0].Size.Z;
                                }
                                break;
                            case 7:
                                {
                                    // For a protractor the balloon shows the angle, and showAsAngle switches
                                    // the format from millimetres to ratD. Operation 7 on any
                                    // other model leaves shownValue at 0 and shows it as millimetres.
                                    if (m_SelectedObjects[0].ModelType == ModelType.eModelTypeProtractor)
                                    {
                                        var protractor = m_SelectedObjects[0] as _2xProtractor;
                                        if (protractor != null)
                                        {
                                            shownValue = protractor.Angle;
                                            showAsAngle = true;
                                        }
                                    }
                                }
                                break;
                            // Operations 5 and 6, and any value not listed, return without opening
                            // the balloon.
                            case 5:
                            case 6:
                                return;
                            default:
                                return;
                        }

                        // Reached only for operations 1 to 4 and 7; the value is shown in
                        // millimetres unless case 7 found a protractor.
                        modelingState.Infomation = StringTable.czmLength;
                        if (!showAsAngle)
                            m_Balloon.InputTextBox.Text = UnitConverter.f2mmStrFullmm(shownValue);
                        else
                            m_Balloon.InputTextBox.Text = string.Format(StringTable.ratD, shownValue);
                        m_Balloon.DrawRate = 100;
                        m_Balloon.InputMode = true;

                        return;
                    }
                case ModelingMode.eModelingCut:
                    {
                        if (m_SelectedObjects == null || m_SelectedObjects.Count == 0)
                            return;

                        if (modelingState.Operation < 1 || modelingState.Operation > 4)
                            return;

                        // LoadCutAngles fills four angles, and operations 1 to 4 index them 0 to
                        // 3, so operation 4 reads cutAngles[3].
                        var cutAngles = new float[4];
                        LoadCutAngles(m_SelectedObjects[0], ref cutAngles);

                        // The cut angle is formatted with ratD, the same format the size branch
                        // uses for a protractor angle.
                        float cutAngle = cutAngles[modelingState.Operation - 1];

                        modelingState.Infomation = StringTable.czmLength;
                        m_Balloon.InputTextBox.Text = string.Format(StringTable.ratD, cutAngle);

                        m_Balloon.DrawRate = 100;
                        m_Balloon.InputMode = true;

                        return;
                    }
                case ModelingMode.eModelingRound:
                    {
                        if (m_SelectedObjects == null || m_SelectedObjects.Count == 0)
                            return;

                        if (modelingState.Operation < 1 || modelingState.Operation > 4)
                            return;

                        // GetRoundSize takes the zero-based index, so operation 1 asks for round
                        // size 0.
                        float roundSize = m_SelectedObjects[0].GetRoundSize(modelingState.Operation - 1);

                        modelingState.Infomation = StringTable.czmLength;
                        m_Balloon.InputTextBox.Text = UnitConverter.f2mmStrFullmm(roundSize);

                        m_Balloon.DrawRate = 100;
                        m_Balloon.InputMode = true;

                        return;
                    }
                // Fixed rotation, and any mode not listed, opens no balloon.
                case ModelingMode.eModelingRotFix:
                    break;
            }
        }

        /// <summary>
        /// Clears the information text and hides the balloon by type and rate; InputMode is left as
        /// it is. OnKeyDownShortcut calls this before it handles any shortcut key.
        /// </summary>
        private void ResetDrawState()
        {
            modelingState.Infomation = "";
            m_Balloon.DrawType = BalloonType.typeNone;
            m_Balloon.DrawRate = 0;
        }

        #endregion

        /// <summary>
        /// Applies the balloon text once the user confirms it. The text is evaluated as an
        /// expression under the current comma setting. On failure the error text is set and the
        /// view re-rendered while the balloon stays at its rate. On success the balloon rate drops
        /// to 0 and the value goes through the mode's dimension box and apply method.
        /// CommitModelState then runs, unless an unmatched operation returned first.
        /// </summary>
        private void OnInputConfirmed(object sender, EventArgs e)
        {
            float inputValue = 0;

            // Cleared first, so a message from an earlier failed input does not remain after valid
            // input.
            cmn_Operation_Err = "";

            // TextBoxに入力された値を取得する
            if (!(UnitConverter.GetText2CalcResult(GetCommaStatus(), m_Balloon.InputTextBox.Text, ref inputValue)))
            {
                // 式に不正なデータを含んでる場合

                cmn_Operation_Err = Properties.Resources.mainInvalidInputMsg;

                // The failure path returns before DrawRate is set to 0, so the balloon and its
                // text stay up for correction.
                ResetZoom();

                ViewRender(RenderMode.RENDER_SCREEN, MacWorkspace, ViewTr, false);

                return;
            }

            m_Balloon.DrawRate = 0;

            switch (modelingState.Mode)
            {
                case ModelingMode.eModelingMove:
                    {
                        // Values under 10000 are divided by 1000, so 250 becomes 0.25 and -50
                        // becomes -0.05; 10000 and above pass through as typed.
                        if (inputValue < 10000.0f)
                        {
                            inputValue = inputValue / 1000.0f;
                        }


                        // Operation 3 moves along X, 2 along Y and 1 along Z. Any other operation
                        // returns and skips CommitModelState.
                        switch (modelingState.Operation)
                        {
                            case 3: MoveSelectedObjects(true, inputValue, 0, 0); break;
                            case 2: MoveSelectedObjects(true, 0, inputValue, 0); break;
                            case 1: MoveSelectedObjects(true, 0, 0, inputValue); break;
                            default: return;
                        }

                        break;
                    }

                case ModelingMode.eModelingRotFree:
                    {
                        // The new TextBox is only a placeholder; every listed case replaces it
                        // with a real box and the default returns.
                        TextBox tb = new TextBox();

                        switch (modelingState.Operation)
                        {
                            case 3:
                            case 6: tb = InDim1Rf_Z; break;
                            case 2:
                            case 5: tb = InDim1Rf_Y; break;
                            case 1:
                            case 4: tb = InDim1Rf_X; break;
                            default: return;
                        }

                        // The value is written into the chosen box with ratF, and that box is what
                        // ApplyRotationInput receives.
                        tb.Text = inputValue.ToString(StringTable.ratF);

                        ApplyRotationInput(true, tb);


                        break;
                    }

                case ModelingMode.eModelingSize:
                    {
                        TextBox tb = new TextBox();
                        switch (modelingState.Operation)
                        {
                            case 1: tb = InDim1Sz_L; break;
                            case 2: tb = InDim1Sz_H; break;
                            case 3: tb = InDim1Sz_W; break;
                            case 4: tb = InDim1Sz_Rkt; break;
                            // Operation 7 fills the angle box and goes through
                            // GearSizeChangeForApplyButton instead of ApplyLengthInput; 5, 6 and
                            // unlisted operations return without committing.
                            case 7: tb = InDim1Sz_Angle; break;
                            case 5: case 6: return;
                            default: return;
                        }

                        tb.Text = inputValue.ToString(StringTable.ratF);

                        if (modelingState.Operation != 7)
                            ApplyLengthInput(true, tb);
                        else
                            GearSizeChangeForApplyButton();


                        break;
                    }

                // 寸法の値を変更する場合
                case ModelingMode.eModelingCut:
                    {
                        // StartNumericInput showed the cut angle with ratD, but the confirmed
                        // value is written back with ratF before ApplyCutAngleInput runs.
                        TextBox tb = new TextBox();
                        switch (modelingState.Operation)
                        {
                            case 1: tb = InDim1Ct_X; break;
                            case 2: tb = InDim1Ct_Y; break;
                            case 3: tb = InDim1Ct_Z; break;
                            case 4: tb = InDim1Ct_D; break;
                            default: return;
                        }

                        tb.Text = inputValue.ToString(StringTable.ratF);

                        ApplyCutAngleInput(true, tb);

                        break;
                    }
                case ModelingMode.eModelingRound:
                    {
                        // Round operations 1 to 4 fill the X, Y, Z and D round boxes, matching the
                        // index GetRoundSize was given when the balloon opened.
                        TextBox tb = new TextBox();
                        switch (modelingState.Operation)
                        {
                            case 1: tb = InDim1Rd_X; break;
                            case 2: tb = InDim1Rd_Y; break;
                            case 3: tb = InDim1Rd_Z; break;
                            case 4: tb = InDim1Rd_D; break;
                            default: return;
                        }

                        tb.Text = inputValue.ToString(StringTable.ratF);

                        ApplyRoundInput(true, tb);

                        break;
                    }
            }

            // Runs once after whichever apply call ran. A mode with no case, such as fixed
            // rotation, also reaches here with the balloon hidden and nothing applied.
            CommitModelState(false);
        }

        /// <summary>
        /// Ends a mouse gesture on the canvas. A left release first restores automatic
        /// recalculation and may hand over to ApplyPendingSelection. The rest fades the balloon,
        /// zeroes the move and rotation boxes and applies snap results for move and size. It then
        /// refreshes bounding boxes, optionally captures the selected region and stops the hold
        /// timer. A commit deferred through pendingCommit runs last.
        /// </summary>
        private void OnCanvasMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The left drag turned automatic recalculation off for the selection (CanvasMouseMove);
                // it comes back with the release, so a later turn moves the box with the part.
                foreach (SceneObject obj in m_SelectedObjects)
                {
                    obj.AutoCalculation = true;
                    obj.SetSurfaceArea_AABB(false, true);
                }

                // A partly faded notice is hidden and its timer stopped. With a fully opaque
                // notice, a true result from ApplyPendingSelection returns at once and skips all
                // the cleanup below.
                if (noticeBox.DrawOpacity < 100)
                {
                    noticeBox.IsVisibled = false;
                    noticeTimer.Enabled = false;
                }
                else if (ApplyPendingSelection(true))
                {
                    return;
                }

                // Resets the button animation, which a left release always stops.
                modelingState.ButtonAnimationIndex = 0;
                buttonAnimationTimer.Enabled = false;
            }

            // Draws at rates 100, 67, 34 and 1; the next step, -32, ends the loop, so the view
            // renders four times.
            for (int rate = 100; rate >= 0; rate -= 33)
            {
                m_Balloon.DrawRate = rate;
                ViewRender(RenderMode.RENDER_SCREEN, MacWorkspace, ViewTr, false);
            }

            modelingState.Infomation = "";
            vertexGuide.ClearVertex();
            rot_Angle = 0.0f;
            sld_ResultVAsize = 0.0f;

            // Only the move and rotation boxes return to zero here; the size boxes are refilled
            // from snapped sizes further down.
            InDim1Mv_X.Text = StringTable.mmZero;
            InDim1Mv_Y.Text = StringTable.mmZero;
            InDim1Mv_Z.Text = StringTable.mmZero;
            InDim1Rf_Z.Text = StringTable.ratZero;
            InDim1Rf_Y.Text = StringTable.ratZero;
            InDim1Rf_X.Text = StringTable.ratZero;

            System.Drawing.Rectangle captureRect = selectRect;
            // selectRect is measured from the bottom of the canvas (GL coordinates), but the screen
            // copy counts from the top, so Y is flipped. On a 600-pixel-high canvas a rectangle at
            // Y 100 with Height 50 gives Y = 600 - 100 - 50 = 450. This has to run before selectRect is
            // cleared below.
            captureRect.Y = vp3dRender.Height - selectRect.Top - selectRect.Height;

            // Only a snap message is cleared on release; any other error text stays for the next
            // render.
            if (cmn_Operation_Err.IndexOf(Properties.Resources.mainWSmsgSnap) >= 0)
                cmn_Operation_Err = "";

            // Cleared only after captureRect has taken its copy, so the capture below still has
            // the rectangle.
            selectRect = default(System.Drawing.Rectangle);
            this.Cursor = null;
            Mouse.OverrideCursor = null;

            if (modelingState.Mode == ModelingMode.eModelingMove)
            {
                // With a single comment selected and ManiLocate at 2, only the arrow point moves
                // by SnapVector2, which is then cleared. Otherwise the whole comment moves by
                // SnapVector, and every other object moves by its own SnapVector; SnapVector is
                // then cleared, so a later click without a drag moves nothing.
                foreach (SceneObject obj in m_SelectedObjects)
                {
                    if (m_SelectedObjects.Count == 1 && obj.ModelType == ModelType.eModelTypeComment)
                    {
                        var comment = obj as ArrowComment;
                        if (comment != null)
                        {
                            if (modelingState.ManiLocate == 2)
                            {
                                comment.ArrowPoint += comment.SnapVector2;
                                comment.SnapVector2 = Vector3.Zero;
                            }
                            else
                                comment.LocationMove(comment.SnapVector);
                        }
                    }
                    else
                        obj.LocationMove(obj.SnapVector);
                    obj.SnapVector = Vector3.Zero;
                }
            }

            if (modelingState.Mode == ModelingMode.eModelingSize)
            {
                foreach (SceneObject obj in m_SelectedObjects)
                {
                    // A zero SnapSize leaves the size untouched. The L and H boxes both show
                    // Size.X (half of it for a dimension), and W and Rkt show Size.Z, as in
                    // StartNumericInput. With several snapped objects the last one fills the boxes.
                    if (obj.SnapSize.Length != 0.0f)
                    {
                        obj.LocationMove(obj.SnapVector);
                        obj.Size = obj.SnapSize;
                        obj.SnapVector = default(Vector3);
                        obj.SnapSize = default(Vector3);

                        InDim1Sz_L.Text = UnitConverter.f2mmStrFullmm(obj.ModelType != ModelType.eModelTypeDimension ? obj.Size.X : obj.Size.X / 2.0f);
                        InDim1Sz_H.Text = InDim1Sz_L.Text;
                        InDim1Sz_W.Text = UnitConverter.f2mmStrFullmm(obj.Size.Z);
                        InDim1Sz_Rkt.Text = UnitConverter.f2mmStrFullmm(obj.Size.Z);
                    }

                    // Unlike the left-button reset at the top, this passes true as the first
                    // argument and turns the bounding-box display on, for every selected object
                    // whether or not it snapped.
                    obj.AutoCalculation = true;
                    obj.SetSurfaceArea_AABB(true, true);
                    modelingState.IsVisible_AABB = true;
                }
            }
            else if (modelingState.Mode == ModelingMode.eModelingRotFree || modelingState.Mode == ModelingMode.eModelingCut || modelingState.Mode == ModelingMode.eModelingRound)
            {
                foreach (SceneObject obj in m_SelectedObjects)
                {
                    obj.AutoCalculation = true;
                    obj.SetSurfaceArea_AABB(true, true);
                    modelingState.IsVisible_AABB = true;
                }
            }

            // Area select is a one-gesture mode: after the rectangle is released the window
            // returns to move mode and checks the move button.
            if (modelingState.Mode == ModelingMode.eModelingAreaSelect)
            {
                modelingState.Mode = ModelingMode.eModelingMove;
                Ribbon_Btn_Move.IsChecked = true;
            }

            // The render comes first so the copied region shows the current frame; capture then
            // leaves the window in move mode.
            if (Ribbon_Tgl_Capture.IsChecked == true)
            {
                ViewRender(RenderMode.RENDER_SCREEN, MacWorkspace, ViewTr, false);
                CaptureScreenRegion(captureRect);
                modelingState.Mode = ModelingMode.eModelingMove;
            }

            // Stops the hold timer and clears the selection tool's flags, so the next press starts
            // with no selection state.
            mouseHoldTimer.Enabled = false;
            selectionTool.Selected = false;
            selectionTool.IsControlExecute = false;

            ViewRender(RenderMode.RENDER_SCREEN, MacWorkspace, ViewTr, false);

            // A commit asked for during the drag is deferred to here, after snap results and the
            // final render, and the flag is cleared so it runs only once.
            if (pendingCommit)
            {
                CommitModelState(false);
                pendingCommit = false;
            }
        }

        /// <summary>
        /// Routes a wheel turn in one of two ways. While modelingState.IsHot, it closes the balloon
        /// and steps the dimension box for the active mode and operation through that box's WPF
        /// wheel handler. Otherwise the view zooms. A zero Delta does nothing.
        /// </summary>
        private void OnMouseWheelAdjust(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Delta == 0)
                return;

            if (modelingState.IsHot)
            {
                // Closing the balloon and setting the lock stops StartNumericInput from reopening
                // it and replacing the value the wheel is changing.
                m_Balloon.InputMode = false;
                m_Balloon.InputModeLock = true;

                // The WinForms delta is wrapped in WPF wheel arguments with the MouseWheel routed
                // event set, so the WPF wheel handlers of the boxes can be called directly.
                System.Windows.Input.MouseWheelEventArgs wheelArgs = new System.Windows.Input.MouseWheelEventArgs(InputManager.Current.PrimaryMouseDevice, 0, e.Delta);

                wheelArgs.RoutedEvent = System.Windows.Input.Mouse.MouseWheelEvent;

                switch (modelingState.Mode)
                {
                    case ModelingMode.eModelingMove:
                        {
                            object moveBox = null;
                            // Uses the same axis mapping as the move input: 3 is X, 1 is Z and 2
                            // is Y. Other operations return without stepping anything.
                            if (modelingState.Operation == 3) { moveBox = InDim1Mv_X; }
                            else if (modelingState.Operation == 1) { moveBox = InDim1Mv_Z; }
                            else if (modelingState.Operation == 2) { moveBox = InDim1Mv_Y; }
                            else { return; }
                            OnValueBoxMouseWheel(moveBox, wheelArgs);
                            return;
                        }
                    case ModelingMode.eModelingRotFree:
                        {
                            object rotationBox = null;
                            // Rotation operations 1 and 4 step the X box, 2 and 5 the Y box, and 3
                            // and 6 the Z box, as in the rotation grid row.
                            if (modelingState.Operation == 3) { rotationBox = InDim1Rf_Z; }
                            if (modelingState.Operation == 1) { rotationBox = InDim1Rf_X; }
                            if (modelingState.Operation == 2) { rotationBox = InDim1Rf_Y; }
                            if (modelingState.Operation == 6) { rotationBox = InDim1Rf_Z; }
                            if (modelingState.Operation == 4) { rotationBox = InDim1Rf_X; }
                            if (modelingState.Operation == 5) { rotationBox = InDim1Rf_Y; }

                            OnOffsetTextWheel(rotationBox, wheelArgs);
                            return;
                        }
                    case ModelingMode.eModelingSize:
                        {
                            // A protractor under operation 7 steps its angle through a dedicated
                            // handler instead of a size box.
                            if (modelingState.Operation == 7 && m_SelectedObjects[0].ModelType == ModelType.eModelTypeProtractor)
                            {
                                OnProtractorAngleWheel(wheelArgs);
                                return;
                            }

                            // Size operations 1 to 4 map to the L, H, W and Rkt boxes. Size, cut
                            // and round each go through a different wheel handler.
                            object sizeBox = null;
                            if (modelingState.Operation == 1) { sizeBox = InDim1Sz_L; }
                            if (modelingState.Operation == 2) { sizeBox = InDim1Sz_H; }
                            if (modelingState.Operation == 3) { sizeBox = InDim1Sz_W; }
                            if (modelingState.Operation == 4) { sizeBox = InDim1Sz_Rkt; }
                            OnMmFineTextWheel(sizeBox, wheelArgs);
                            return;
                        }
                    case ModelingMode.eModelingCut:
                        {
                            object cutBox = null;
                            if (modelingState.Operation == 1) { cutBox = InDim1Ct_X; }
                            if (modelingState.Operation == 2) { cutBox = InDim1Ct_Y; }
                            if (modelingState.Operation == 3) { cutBox = InDim1Ct_Z; }
                            if (modelingState.Operation == 4) { cutBox = InDim1Ct_D; }
                            OnTenthTextWheel(cutBox, wheelArgs);
                            return;
                        }
                    case ModelingMode.eModelingRound:
                        {
                            object roundBox = null;
                            if (modelingState.Operation == 1) { roundBox = InDim1Rd_X; }
                            if (modelingState.Operation == 2) { roundBox = InDim1Rd_Y; }
                            if (modelingState.Operation == 3) { roundBox = InDim1Rd_Z; }
                            if (modelingState.Operation == 4) { roundBox = InDim1Rd_D; }
                            OnMmTextWheelClamped(roundBox, wheelArgs);
                            return;
                        }
                }

                // A hot state in a mode without a case still consumes the wheel, so the view does
                // not zoom.
                return;
            }

            // Only the sign of Delta counts: each event zooms by 0.05 (times the zoom speed) whatever
            // its size. The invert wheel option swaps the directions.
            if ((0 < e.Delta) != m_Settings.InvertWheel)
            {
                //拡大
                ViewTr.ZoomIn(0.05f * m_ZoomSpeed);
            }
            else
            {
                //縮小
                ViewTr.ZoomOut(0.05f * m_ZoomSpeed);
            }

            // This render passes true as its last argument, while the other renders in this
            // document pass false.
            ViewRender(RenderMode.RENDER_SCREEN, MacWorkspace, ViewTr, true);
        }

        /// <summary>
        /// Checks each key in a fixed order. A visible notice blocks every key. Walk keys are next,
        /// then digits and operators, which restart the balloon text, then Shift snapping. Alt
        /// pressed alone stops there. Any other key hides the balloon and re-renders first. Ribbon
        /// hotkeys run only while the modeling tab is enabled and neither group tab is selected,
        /// while save, help and the F10 to F12 keys run regardless of the tab.
        /// </summary>
        private void OnKeyDownShortcut(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // While the notice box shows, every key is ignored, including Ctrl+S.
            if (noticeBox.IsVisibled)
                return;

            // ウォークスルーの矢印キーは押している間の歩き・向きの変更 (OnNavigationTick)
            if (SetWalkKey(e.KeyCode, true))
            {
                e.Handled = true;
                return;
            }

            //テンキーと小数点と演算子の入力制限を行います
            if ((e.KeyCode >= System.Windows.Forms.Keys.NumPad0 && e.KeyCode <= System.Windows.Forms.Keys.NumPad9) ||
                (e.KeyCode >= System.Windows.Forms.Keys.D0 && e.KeyCode <= System.Windows.Forms.Keys.D9) ||
                (e.KeyCode == System.Windows.Forms.Keys.OemMinus || e.KeyCode == System.Windows.Forms.Keys.Subtract ||
                 e.KeyCode == System.Windows.Forms.Keys.OemPeriod || e.KeyCode == System.Windows.Forms.Keys.Decimal ||
                 e.KeyCode == System.Windows.Forms.Keys.Oemplus || e.KeyCode == System.Windows.Forms.Keys.Add ||
                 e.KeyCode == System.Windows.Forms.Keys.OemSemicolon || e.KeyCode == System.Windows.Forms.Keys.Multiply ||
                 e.KeyCode == System.Windows.Forms.Keys.OemQuestion || e.KeyCode == System.Windows.Forms.Keys.Divide)
               )
            {
                // The first digit or operator empties the balloon text, focuses it and sets the
                // lock. The method returns even when the balloon is closed, so these keys never
                // reach the shortcuts below.
                if (m_Balloon.InputMode)
                {
                    m_Balloon.InputTextBox.Text = "";
                    m_Balloon.InputTextBox.Focus();
                    m_Balloon.InputTextBox.CaretIndex = 1;
                    m_Balloon.InputModeLock = true;
                }
                return;
            }

            // Shift without Ctrl never reaches the shortcuts. With the left button held in move or
            // size mode it applies the drag made since the drag's last point (axMouseStart) once.
            // CheckSnapping blocks a second application until the next press.
            if (e.KeyCode == System.Windows.Forms.Keys.ShiftKey && !e.Control)
            {
                // The key event carries no mouse state, so the held left button is read from
                // Control.MouseButtons.
                if ((System.Windows.Forms.Control.MouseButtons & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
                {
                    if ((modelingState.Mode == ModelingMode.eModelingMove) || (modelingState.Mode == ModelingMode.eModelingSize))
                        if (CheckSnapping == false)
                        {
                            // Cursor.Position is in screen coordinates, and PointToClient turns it
                            // into canvas pixels. The offset is click minus current, so moving
                            // from x 200 to x 180 gives wkX 20. axMouseStart then advances so the
                            // next drag step starts here.
                            System.Drawing.Point clientCursorPoint = System.Windows.Forms.Cursor.Position;
                            System.Drawing.Point logicalCursorPoint = vp3dRender.PointToClient(clientCursorPoint);

                            int nowPointX = logicalCursorPoint.X;
                            int nowPointY = logicalCursorPoint.Y;
                            float wkX = axMouseStart.X - nowPointX;
                            float wkY = axMouseStart.Y - nowPointY;

                            if (modelingState.Mode == ModelingMode.eModelingMove)
                                MoveByDrag(wkX, wkY, true);

                            // Size adjustment receives a MouseEventArgs with no button and zero
                            // position, because only the wkX and wkY offsets are passed on.
                            if (modelingState.Mode == ModelingMode.eModelingSize)
                                HandleDragAdjust(wkX, wkY, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, 0, 0, 0, 0), true);

                            axMouseStart.X = nowPointX;
                            axMouseStart.Y = nowPointY;
                            CheckSnapping = true;

                            ViewRender(RenderMode.RENDER_SCREEN, MacWorkspace, ViewTr, false);
                        }
                }

                return;
            }

            // Key value 18 is the Alt (Menu) key; pressing it alone returns before the balloon
            // reset and render, while Alt combined with a letter continues.
            if (e.KeyValue == 18 && e.Alt)
                return;

            // Every key that gets this far hides the balloon and clears the information text
            // before any shortcut runs.
            ResetDrawState();

            ViewRender(RenderMode.RENDER_SCREEN, MacWorkspace, ViewTr, false);

            // The shortcuts are separate ifs, not else-ifs. Plain and Ctrl forms of A, C, E, G and
            // S are separated by modifier tests, so only one fires. D, P, T, W, I, O, U, V, Delete
            // and F9 ignore modifiers, so Ctrl+V also switches to move mode.
            if (ToolBarTabModeling.IsEnabled == true && !TabGroup.IsSelected && !OptGroup.IsSelected)
            {
                // ちょっと癖のある方法ですが、ホットキーを実装
                if (e.KeyCode == System.Windows.Forms.Keys.A && !e.Control && Ribbon_Btn_A.IsEnabled == true)
                {
                    ModelGrouping(sender, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.D && Ribbon_Tgl_Debug.IsEnabled == true)
                {
                    var toggle = Ribbon_Tgl_Debug;
                    // Flips a checked toggle, while an indeterminate (null) state stays null.
                    toggle.IsChecked = toggle.IsChecked == null ? (bool?)null : !toggle.IsChecked.GetValueOrDefault();
                }

                if (e.KeyCode == System.Windows.Forms.Keys.P && Ribbon_Tgl_Projectionmode.IsEnabled == true)
                {
                    var toggle = Ribbon_Tgl_Projectionmode;
                    toggle.IsChecked = toggle.IsChecked == null ? (bool?)null : !toggle.IsChecked.GetValueOrDefault();
                }

                if (e.KeyCode == System.Windows.Forms.Keys.T && Ribbon_Btn_Texture.IsEnabled == true)
                {
                    OnAddCommentClick(sender, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.W && Ribbon_Btn_WorkSpaceBase.IsEnabled == true)
                {
                    WorkSpaceSelect(sender, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.I && Ribbon_Btn_BackImage.IsEnabled == true)
                {
                    OnAddPictureClick(sender, new RoutedEventArgs());
                }

                // L alone makes a gear, Ctrl+L a rack and Alt+L a twist nut; Ctrl+Alt+L matches
                // none of the three.
                if (e.KeyCode == System.Windows.Forms.Keys.L && !e.Control && !e.Alt && Ribbon_Btn_MakeGear.IsEnabled == true)
                {
                    MakeGear(sender, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.L && e.Control == true && !e.Alt && Ribbon_Btn_MakeRack.IsEnabled == true)
                {
                    MakeRack(sender, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.L && !e.Control && e.Alt && Ribbon_Btn_MakeTwisteNut.IsEnabled == true)
                {
                    MakeTwisteNut(sender, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.O && Ribbon_Btn_MakeProtractor.IsEnabled == true)
                {
                    MakeProtractor(sender, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.V)
                {
                    // V has no IsEnabled check. The huge click radius and a synthetic button-less
                    // move at -1, -1 make CanvasMouseMove refresh for the new mode.
                    Ribbon_Btn_Move.IsChecked = true;
                    ModifyMov_ClickRad = 999999.0f;
                    this.CanvasMouseMove(new object(), new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, -1, -1, 0, 0));
                }

                if (e.KeyCode == System.Windows.Forms.Keys.R && !e.Alt)
                {
                    // Only the checking of the rotation button depends on IsEnabled; the angle
                    // reset and synthetic mouse move run either way.
                    if (Ribbon_Btn_RotFree.IsEnabled == true)
                        Ribbon_Btn_RotFree.IsChecked = true;
                    ModifyRot_ClickAng = 0.0f;
                    this.CanvasMouseMove(new object(), new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, -1, -1, 0, 0));
                }

                if (e.KeyCode == System.Windows.Forms.Keys.S && !e.Control && Ribbon_Btn_Size.IsEnabled == true)
                {
                    Ribbon_Btn_Size.IsChecked = true;
                    this.CanvasMouseMove(new object(), new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, -1, -1, 0, 0));
                }

                if (e.KeyCode == System.Windows.Forms.Keys.C && !e.Control && Ribbon_Btn_Cut.IsEnabled == true)
                {
                    Ribbon_Btn_Cut.IsChecked = true;
                    this.CanvasMouseMove(new object(), new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, -1, -1, 0, 0));
                }

                if (e.KeyCode == System.Windows.Forms.Keys.E && !e.Control && Ribbon_Btn_Round.IsEnabled == true)
                {
                    Ribbon_Btn_Round.IsChecked = true;
                    this.CanvasMouseMove(new object(), new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, -1, -1, 0, 0));
                }


                // Ctrl+Z undoes and Ctrl+Shift+Z redoes; Z without Ctrl does nothing.
                if (e.KeyCode == System.Windows.Forms.Keys.Z && e.Control == true && !e.Shift)
                {
                    this.OnUndoClick(Ribbon_LeftBeforButton, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.Z && e.Control == true && e.Shift == true)
                {
                    this.OnRedoClick(Ribbon_LeftAfterButton, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.Delete)
                {
                    // Delete, Ctrl+C, Alt+R, Ctrl+E, G and U pass the key arguments themselves as
                    // the sender.
                    OnDeleteClicked((object)e, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.C && e.Control == true)
                {
                    CopyButtonClicking((object)e, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.R && e.Alt == true && Ribbon_Btn_MakeReserve.IsEnabled == true)
                {
                    MakeReserve(e, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.E && e.Control == true && Ribbon_Btn_RoundAll.IsEnabled == true)
                {
                    OnSetLengthClick(e, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.M && e.Control == true && Ribbon_Tab_Optimize.IsEnabled == true)
                {
                    Ribbon_Tab_Optimize.IsSelected = true;
                }

                if (e.KeyCode == System.Windows.Forms.Keys.A && e.Control == true && Ribbon_Btn_ToWorkSpace.IsEnabled == true)
                {
                    SelectAllObjects(sender, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.G && !e.Control && Ribbon_Btn_Disp.IsEnabled == true)
                {
                    DispButtonClicking((object)e, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.U && Ribbon_Btn_NotDisp.IsEnabled == true)
                {
                    NotDispButtonClicking((object)e, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.H && e.Control == true && Ribbon_Btn_Invisiblity.IsEnabled == true)
                {
                    OnHideSelectedClick(sender, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.G && e.Control == true && Ribbon_Btn_Visiblity.IsEnabled == true)
                {
                    OnShowAllClick(sender, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.F2 && !e.Control && !e.Shift)
                {
                    // F2 to F7 select the top, bottom, front, back, right and left views; only
                    // Ctrl and Shift block them, so Alt with these keys still changes the view.
                    OnViewButtonClick(Ribbon_Btn_VwrTop, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.F3 && !e.Control && !e.Shift)
                {
                    OnViewButtonClick(Ribbon_Btn_VwrBottom, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.F4 && !e.Control && !e.Shift)
                {
                    OnViewButtonClick(Ribbon_Btn_VwrFlont, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.F5 && !e.Control && !e.Shift)
                {
                    OnViewButtonClick(Ribbon_Btn_VwrBack, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.F6 && !e.Control && !e.Shift)
                {
                    OnViewButtonClick(Ribbon_Btn_VwrRight, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.F7 && !e.Control && !e.Shift)
                {
                    OnViewButtonClick(Ribbon_Btn_VwrLeft, new RoutedEventArgs());
                }

                if (e.KeyCode == System.Windows.Forms.Keys.F9)
                {
                    RefreshButtonClicking(sender, new RoutedEventArgs());
                }
            }

            // Saving sits outside the modeling gate, so Ctrl+S works even with a group tab
            // selected; saveRestricted shows a message instead of saving.
            if (e.KeyCode == System.Windows.Forms.Keys.S && e.Control == true && !e.Shift)
            {
                if (saveRestricted == true)
                {
                    MessageBox.Show(Properties.Resources.mainmsgFileSaveRestriction, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    SaveDocument();
                }
            }

            // Ctrl+Shift+S goes to Save As under the same restriction, and the !e.Shift test above
            // keeps it from also doing a plain save.
            if (e.KeyCode == System.Windows.Forms.Keys.S && e.Control == true && e.Shift == true)
            {
                if (saveRestricted == true)
                {
                    MessageBox.Show(Properties.Resources.mainmsgFileSaveRestriction, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    ShowSaveAsDialog();
                }
            }

            if (e.KeyCode == System.Windows.Forms.Keys.F1 && !e.Control && !e.Shift)
            {
                OnOpenHelpPdfClick(Ribbon_Menu_HelpMovie, new RoutedEventArgs());
            }

            if (e.KeyCode == System.Windows.Forms.Keys.F10)
            {
                OnShowWindowClick(sender, new RoutedEventArgs());
            }

            // F11 acts only while the network printer button is both visible and enabled, and
            // never with Ctrl or Shift.
            if (e.KeyCode == System.Windows.Forms.Keys.F11 && e.Control == false && e.Shift == false && Ribbon_Btn_NetWorkPrinter.Visibility == Visibility.Visible && Ribbon_Btn_NetWorkPrinter.IsEnabled == true)
            {
                OnAggregateObjectsClick(sender, new RoutedEventArgs());
            }

            // F12 opens the calculator when neither Ctrl nor Shift is held, independent of the
            // modeling tab.
            if (e.KeyCode == System.Windows.Forms.Keys.F12 && e.Control == false && e.Shift == false)
            {
                OnCalculatorOpenClick(sender, new RoutedEventArgs());
            }
        }
    }
}
