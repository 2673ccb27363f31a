/*
 * Handles the copy command, the modelling-mode and camera-preset buttons, and creating, opening
 * and merging drawings. Copying clones the selected solids onto one new layer and orders them into
 * a row along Z, centred on the first copy's Z. It then turns the ungrouped copies, lowers every
 * copy by a measured Y and slides them into place with redraws between steps. Opening either
 * replaces the scene or, when mergeCheckBox is checked, writes the scene to m_strrdm_Model,
 * reloads it and appends the chosen file through LoadFile. LoadFile deserializes a ProjectFile,
 * rebuilds layers and objects, shifts layer, group and unique IDs when merging, and restores
 * camera and display settings; UpdateCutPartId keeps cut-list parts pointing at renumbered
 * objects.
 */
using Fluent;
using OpenTK;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using Caption = caDiy3D.Properties;


namespace caDiy3D
{
    public partial class MainWindow
    {
        /// <summary>
        /// Every copy lands on one new layer and gets a new unique ID; copied groups get new group
        /// IDs. The copies become the whole selection and are animated into a row, and the result
        /// is stored as one undo step. If nothing in the selection can be copied, it shows a
        /// message and returns before the scene or undo history changes.
        /// </summary>
        private void OnCopyObjectsClick(object sender, RoutedEventArgs e)
        {
            // Reused as the per-step move delta. X is never set, Y is set during the drop, and it
            // is recreated at each slide pass so only Z moves there.
            Vector3 location;
            location = new Vector3();


            SceneObject objClone;
            List<SceneObject> listNewOperationObject = new List<SceneObject>();
            foreach (SceneObject model in m_listSelectedObject)
            {
                // Only ordinary, non-dummy solids are copied; dimensions, protractors, comments,
                // screws, pictures, DIY materials and polygon meshes are silently left out.
                if (
                    model.ModelType != ModelType.eModelTypeDimension &&
                    model.ModelType != ModelType.eModelTypeProtractor &&
                    model.ModelType != ModelType.eModelTypeComment &&
                    model.ModelType != ModelType.eModelTypeScrew &&
                    model.ModelType != ModelType.eModelTypePicture &&
                    model.ModelType != ModelType.eModelTypeDiyMaterial &&
                    model.ModelType != ModelType.eModelTypePolygon &&
                    model.Dummy == false
                    )
                {

                    // Boolean results whose OriginalModelType is eModelTypeBox or later in the
                    // enum are skipped, so this depends on the order of the ModelType values.
                    if (model.ModelType == ModelType.eModelTypeBoolean)
                    {
                        ModelSource booleanModel = model as ModelSource;
                        if (booleanModel != null && booleanModel.OriginalModelType >= ModelType.eModelTypeBox)
                        {
                            continue;
                        }
                    }
                    // Clone fills objClone through the ref parameter, so it is reset first.
                    objClone = null;
                    model.Clone(ref objClone);
                    // A fresh ID keeps the copy from sharing an identity with its source.
                    objClone.UniqueID = GenerateUniqueID();
                    objClone.NoAggregated = true;

                    listNewOperationObject.Add(objClone);
                }
            }
            if (listNewOperationObject.Count == 0)
            {
                MessageBox.Show(Caption.Resources.mainmsgPutFigCopyNoObject, Caption.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // One layer ID is shared by every copy from this command.
            int iNewLayer = GenerateNewLayerID();
            foreach (SceneObject model in listNewOperationObject)
            {
                model.Layer = iNewLayer;
            }

            // Grouped copies go to the cubic list and their distinct group IDs are collected in
            // first-seen order. Ungrouped copies go to the plane list and are laid out one by one.
            List<SceneObject> lOperationObjectPlane = new List<SceneObject>();
            List<SceneObject> lOperationObjectCubic = new List<SceneObject>();
            List<int> lOperationGroups = new List<int>();
            foreach (SceneObject model in listNewOperationObject)
            {
                if (model.GroupID > 0)
                {
                    lOperationObjectCubic.Add(model);
                    bool bAdded = false;
                    foreach (int key in lOperationGroups)
                    {
                        if (key == model.GroupID)
                        {
                            bAdded = true;
                        }
                    }
                    if (bAdded == false)
                    {
                        lOperationGroups.Add(model.GroupID);
                    }
                }
                else
                {
                    lOperationObjectPlane.Add(model);
                }
            }

            // The comparer puts the larger X+Y first; differences under 0.001 truncate to 0 and
            // count as equal, and List.Sort does not keep the order of equal items.
            lOperationObjectPlane.Sort(CompareByFootprint);

            // The plane list is copied into lTmp and rebuilt so that each run of equal footprint
            // is re-sorted by Z, thickest first. Example: footprints 0.9, 0.9, 0.6 give a run of
            // the two 0.9 pieces, flushed when 0.6 differs; the 0.6 piece is flushed after the
            // loop.
            List<SceneObject> lTmp = new List<SceneObject>();
            List<SceneObject> lTargetObjectPlane = new List<SceneObject>();
            foreach (SceneObject model in lOperationObjectPlane)
            {
                lTmp.Add(model);
            }
            lOperationObjectPlane.Clear();

            for (int iTmp = 0; iTmp < lTmp.Count; iTmp++)
            {
                SceneObject a = lTmp[iTmp];

                // Reference check against the last element: it has no successor to compare with,
                // so it is added to the open run and the loop ends.
                if ((object)a == (object)Enumerable.Last<SceneObject>(lTmp))
                {
                    lTargetObjectPlane.Add(a);
                    break;
                }

                SceneObject b = lTmp[iTmp + 1];
                lTargetObjectPlane.Add(a);

                // Footprints are compared after scaling by 10000 and truncating, so sums that
                // differ only beyond the fourth decimal stay in the same run.
                if (Math.Truncate((a.Size.X + a.Size.Y) * 10000) != Math.Truncate((b.Size.X + b.Size.Y) * 10000))
                {
                    lTargetObjectPlane.Sort(CompareByZSize);

                    foreach (SceneObject model in lTargetObjectPlane)
                    {
                        lOperationObjectPlane.Add(model);
                    }
                    lTargetObjectPlane.Clear();
                }
            }

            // Flushes the final run, which the loop itself never sorts or moves.
            if (lTargetObjectPlane.Count > 0)
            {
                lTargetObjectPlane.Sort(CompareByZSize);

                foreach (SceneObject model in lTargetObjectPlane)
                {
                    lOperationObjectPlane.Add(model);
                }
            }



            // Total row length: each board's X, plus the widest X of each group, plus a 0.005 gap
            // between neighbours. Example: boards of X 0.3 and 0.2 and one group 0.4 wide give 0.9
            // + 2 × 0.005 = 0.91.
            List<float> lMoveDistXZ = new List<float>();
            float fMoveBoardDistXZ = 0;

            foreach (SceneObject model in lOperationObjectPlane)
            {
                fMoveBoardDistXZ += model.Size.X;
            }
            foreach (int iGroup in lOperationGroups)
            {
                float fMaxX = 0;
                foreach (SceneObject model in lOperationObjectCubic)
                {
                    if (iGroup == model.GroupID && fMaxX < model.Size.X)
                    {
                        fMaxX = model.Size.X;
                    }
                }
                fMoveBoardDistXZ += fMaxX;
                lMoveDistXZ.Add(fMaxX);
            }

            fMoveBoardDistXZ += (lOperationObjectPlane.Count + lOperationGroups.Count - 1) * 0.005f;

            List<float> lMoveAmount = new List<float>();
            // Starting at minus half the length centres the row on 0. With the numbers above, the
            // boards' centres are -0.305 and -0.05 and the group's centre is 0.255.
            float fMoveSetPos = -fMoveBoardDistXZ / 2;
            // listNewOperationObject is rebuilt in final row order, and lMoveAmount gets one
            // centre offset per entry at the same index.
            listNewOperationObject.Clear();
            foreach (SceneObject model in lOperationObjectPlane)
            {
                fMoveSetPos += model.Size.X / 2;

                listNewOperationObject.Add(model);
                lMoveAmount.Add(fMoveSetPos);

                fMoveSetPos += model.Size.X / 2;
                fMoveSetPos += 0.005f;
            }

            // iGroupID indexes lMoveDistXZ in step with lOperationGroups. iTargetGroupID starts
            // one above the highest group ID in the scene, so each copied group gets an ID no
            // existing group uses.
            int iGroupID = 0;
            int iTargetGroupID = 0;
            foreach (SceneObject model in m_listOperationObject)
            {
                if (model.GroupID > 0 && iTargetGroupID < model.GroupID)
                {
                    iTargetGroupID = model.GroupID;
                }
            }
            iTargetGroupID++;

            foreach (int iGroup in lOperationGroups)
            {
                fMoveSetPos += lMoveDistXZ[iGroupID] / 2;

                // Every member of a group gets the same centre offset, the middle of the group's
                // slot.
                foreach (SceneObject model in lOperationObjectCubic)
                {
                    if (iGroup == model.GroupID)
                    {
                        model.GroupID = iTargetGroupID;
                        listNewOperationObject.Add(model);
                        lMoveAmount.Add(fMoveSetPos);
                    }
                }
                fMoveSetPos += lMoveDistXZ[iGroupID] / 2;
                fMoveSetPos += 0.005f;

                iGroupID++;
                iTargetGroupID++;
            }

            // Everything is deselected, then only the copies are added to the scene and selected.
            // The later loops rely on m_listSelectedObject having the same order as lMoveAmount.
            m_listSelectedObject.Clear();
            foreach (SceneObject o in m_listOperationObject)
            {
                o.Selected = false;
            }

            foreach (SceneObject model in listNewOperationObject)
            {
                model.Selected = true;
                m_listOperationObject.Add(model);
                m_listSelectedObject.Add(model);
            }

            SelectAll(true);

            m_rm.Mode = ModelingMode.eModelingMove;
            tglTransformMove.IsChecked = true;

            // Ungrouped copies get a fixed quarter turn (π/2): about Y for most boards and about X
            // for round boards. This replaces whatever orientation the clone had; grouped copies
            // keep theirs.
            foreach (SceneObject model in m_listSelectedObject)
            {

                if (model.GroupID == 0)
                {
                    if (model.ModelType != ModelType.eModelTypeRoundBoard)
                    {
                        Vector3 rotationCenter = new Vector3(0, 1, 0);
                        model.Quaternion = Quaternion.FromAxisAngle(rotationCenter, 1.5707964f);
                    }
                    else
                    {
                        Vector3 rotationCenter = new Vector3(1, 0, 0);
                        model.Quaternion = Quaternion.FromAxisAngle(rotationCenter, 1.5707964f);
                    }
                }
            }

            // One Y per selected copy, in selection order: GetWorldVertex on the Y axis for
            // grouped pieces, the lowest world vertex for the others. Each copy is then moved down
            // by that amount, which puts an ungrouped copy's lowest point at Y 0.
            List<float> lWorldMaxY = new List<float>();
            foreach (SceneObject model in m_listSelectedObject)
            {
                if (model.GroupID > 0)
                {
                    Vector3 vFarPos = GetWorldVertex(model, AxisType.eAxisY);
                    lWorldMaxY.Add(vFarPos.Y);
                }
                else
                {
                    Vector3 vFarPos = model.GetWorldVertexMin(AxisType.eAxisY);
                    lWorldMaxY.Add(vFarPos.Y);
                }
            }

            if (pds_Model.viewMode == ViewMode.eViewPerspective)
            {
                // In perspective view the drop is split into four equal steps with a 30 wait and a
                // redraw each. Other views move the full distance at once.
                int dropSteps = 4;
                for (int i = 0; i < dropSteps; i++)
                {
                    int iWorldMaxYCount = 0;
                    foreach (SceneObject model in m_listSelectedObject)
                    {
                        location.Y = -(lWorldMaxY[iWorldMaxYCount] / dropSteps);
                        model.LocationMove(location);

                        iWorldMaxYCount++;
                    }

                    Wait(30);
                    Redraw(RenderMode.RENDER_SCREEN, m_listOperationObject, pds_Model, true);
                }

                BybBalloonClose(BalloonType.typeBump, GetSelectionCenter(false), "");
            }
            else
            {
                int iWorldMaxYCount = 0;
                foreach (SceneObject model in m_listSelectedObject)
                {
                    location.Y = -lWorldMaxY[iWorldMaxYCount];
                    model.LocationMove(location);

                    iWorldMaxYCount++;
                }

                Redraw(RenderMode.RENDER_SCREEN, m_listOperationObject, pds_Model, false);
            }

            SetMaxMinDim();
            m_bgmPlayer.Play(SoundType.SoundTypeWind);
            SetParameterNames();
            m_bgmPlayer.Play(SoundType.SoundTypeWind);

            // The row is placed around the first selected copy's current Z.
            float fPosZ = m_listSelectedObject[0].Location.Z;

            float[] lMovingZ = new float[m_listSelectedObject.Count];

            // Five passes ease each piece toward its target: the first four move half the
            // remaining Z distance and the last moves the rest. Example: 0.8 to go moves 0.4, 0.2,
            // 0.1, 0.05, then 0.05.
            for (int iStackingCount = 4; iStackingCount >= 0; iStackingCount--)
            {
                for (int i = 0; i < m_listSelectedObject.Count; i++)
                {
                    SceneObject piece = m_listSelectedObject[i];

                    Vector3 vSelectionCenter;

                    // Grouped pieces measure from GetWorldVertex and ungrouped ones from their
                    // Location.
                    if (piece.GroupID > 0)
                    {
                        vSelectionCenter = GetWorldVertex(piece);
                    }
                    else
                    {
                        vSelectionCenter = piece.Location;
                    }

                    float fMoveZ = lMoveAmount[i] + fPosZ;
                    if (iStackingCount > 0)
                    {
                        lMovingZ[i] = (fMoveZ - vSelectionCenter.Z) / 2;
                    }
                    else
                    {
                        lMovingZ[i] = fMoveZ - vSelectionCenter.Z;
                    }

                }

                // All offsets are computed before any piece moves, so every offset in a pass is
                // measured from the same state.
                int pieceIndex = 0;
                location = new Vector3();
                foreach (SceneObject o in m_listSelectedObject)
                {
                    location.Z = lMovingZ[pieceIndex++];
                    o.LocationMove(location);
                }

                Redraw(RenderMode.RENDER_SCREEN, m_listOperationObject, pds_Model, true);
            }

            Redraw(RenderMode.RENDER_SCREEN, m_listOperationObject, pds_Model, false);
            m_bgmPlayer.Play(SoundType.SoundTypeWind);

            // The copy is a new action: it goes onto the undo history, which discards anything
            // that could be redone before it.
            StoreUndoState(true);
            SetUndoRedoButtons(true);

            // The copy image is disabled once the copy has been made.
            imgCopy.IsEnabled = false;

        }

        /// <summary>
        /// Thicker Z first. Example: a.Z 0.018 and b.Z 0.012 give (0.012 − 0.018) × 1000 = −6, so a
        /// sorts first. Differences under 0.001 truncate to 0, and any grouped object compares
        /// equal to everything.
        /// </summary>
        private static int CompareByZSize(SceneObject a, SceneObject b)
        {
            if (b.GroupID > 0)
            {
                return 0;
            }
            else if (a.GroupID > 0)
            {
                return 0;
            }
            return (int)(((b.Size.Z - a.Size.Z)) * 1000);
        }

        /// <summary>
        /// Larger X+Y footprint first, with the same 1000-scale truncation and the same
        /// grouped-object rule as CompareByZSize.
        /// </summary>
        private static int CompareByFootprint(SceneObject a, SceneObject b)
        {
            if (b.GroupID > 0)
            {
                return 0;
            }
            else if (a.GroupID > 0)
            {
                return 0;
            }
            return (int)(((b.Size.X + b.Size.Y) - (a.Size.X + a.Size.Y)) * 1000);
        }

        /// <summary>
        /// Each mode handler turns off both measuring toggles, clears m_memo, sets m_rm.Mode,
        /// redraws and syncs cmbMode. The move and rotation modes leave the size and shape toggles
        /// enabled.
        /// </summary>
        private void OnSelectMoveModeClick(object sender, RoutedEventArgs e)
        {
            tglMeasure.IsChecked = false;
            tglMeasurePt.IsChecked = false;
            m_memo = "";
            m_rm.Mode = ModelingMode.eModelingMove;

            Redraw(RenderMode.RENDER_SCREEN, m_listOperationObject, pds_Model, false);

            cmbMode.SelectedIndex = 0;

            tglWillChangeSize.IsEnabled = true;
            tglWillChangeShape.IsEnabled = true;

        }
        /// <summary>
        /// Fixed and free rotation share cmbMode index 1.
        /// </summary>
        private void OnSelectRotFixModeClick(object sender, RoutedEventArgs e)
        {
            tglMeasure.IsChecked = false;
            tglMeasurePt.IsChecked = false;
            m_memo = "";
            m_rm.Mode = ModelingMode.eModelingRotFix;

            Redraw(RenderMode.RENDER_SCREEN, m_listOperationObject, pds_Model, false);

            cmbMode.SelectedIndex = 1;

            tglWillChangeSize.IsEnabled = true;
            tglWillChangeShape.IsEnabled = true;

        }

        private void OnSelectRotFreeModeClick(object sender, RoutedEventArgs e)
        {
            tglMeasure.IsChecked = false;
            tglMeasurePt.IsChecked = false;
            m_memo = "";
            m_rm.Mode = ModelingMode.eModelingRotFree;

            Redraw(RenderMode.RENDER_SCREEN, m_listOperationObject, pds_Model, false);

            cmbMode.SelectedIndex = 1;

            tglWillChangeSize.IsEnabled = true;
            tglWillChangeShape.IsEnabled = true;

        }

        private void OnSelectSizeModeClick(object sender, RoutedEventArgs e)
        {
            tglMeasure.IsChecked = false;
            tglMeasurePt.IsChecked = false;
            m_memo = "";
            m_rm.Mode = ModelingMode.eModelingSize;

            // The cast is guarded by the ModelType check: a single selected protractor passes its
            // angle to m_rm before the redraw shows the size handles.
            if (m_listSelectedObject.Count == 1 && m_listSelectedObject[0].ModelType == ModelType.eModelTypeProtractor)
            {
                _2xProtractor p = m_listSelectedObject[0] as _2xProtractor;
                m_rm.Angle = p.Angle;
            }

            Redraw(RenderMode.RENDER_SCREEN, m_listOperationObject, pds_Model, false);

            cmbMode.SelectedIndex = 2;

            // Size, cut and round modes disable the size and shape toggles.
            tglWillChangeSize.IsEnabled = false;
            tglWillChangeShape.IsEnabled = false;
        }

        private void OnSelectCutModeClick(object sender, RoutedEventArgs e)
        {
            tglMeasure.IsChecked = false;
            tglMeasurePt.IsChecked = false;
            m_memo = "";

            // The line type in m_lnType is passed to m_rm along with the mode.
            m_rm.Mode = ModelingMode.eModelingCut;
            m_rm.Type(m_lnType);

            Redraw(RenderMode.RENDER_SCREEN, m_listOperationObject, pds_Model, false);

            cmbMode.SelectedIndex = 3;

            tglWillChangeSize.IsEnabled = false;
            tglWillChangeShape.IsEnabled = false;
        }
        private void OnSelectRoundModeClick(object sender, RoutedEventArgs e)
        {
            tglMeasure.IsChecked = false;
            tglMeasurePt.IsChecked = false;
            m_memo = "";
            m_rm.Mode = ModelingMode.eModelingRound;

            Redraw(RenderMode.RENDER_SCREEN, m_listOperationObject, pds_Model, false);

            cmbMode.SelectedIndex = 4;

            tglWillChangeSize.IsEnabled = false;
            tglWillChangeShape.IsEnabled = false;
        }

        private void OnRefreshViewClick(object sender, RoutedEventArgs e)
        {
            Redraw(RenderMode.RENDER_SCREEN, m_listOperationObject, pds_Model, false);
        }

        private void OnSelectionCheck(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Only a sender whose exact type is Fluent.Button is handled. Its Tag is compared with
        /// each preset caption, and an unmatched tag changes no view.
        /// </summary>
        private void OnViewButtonClick(object sender, RoutedEventArgs e)
        {
            if (sender.GetType() == typeof(Fluent.Button))
            {
                Fluent.Button button = (Fluent.Button)sender;
                string tag = (string)button.Tag;

                if (tag == (string)Caption.Resources.mainCamPresetFront)
                {
                    SetViewMode(ViewMode.eViewFront);
                }
                if (tag == (string)Caption.Resources.mainCamPresetLeft)
                {
                    SetViewMode(ViewMode.eViewLeft);
                }
                if (tag == (string)Caption.Resources.mainCamPresetTop)
                {
                    SetViewMode(ViewMode.eViewTop);
                }
                if (tag == (string)Caption.Resources.mainCamPresetBack)
                {
                    SetViewMode(ViewMode.eViewBack);
                }
                if (tag == (string)Caption.Resources.mainCamPresetRight)
                {
                    SetViewMode(ViewMode.eViewRight);
                }
                if (tag == (string)Caption.Resources.mainCamPresetBottom)
                {
                    SetViewMode(ViewMode.eViewBottom);
                }

                // The four rotation toggles are enabled only for the top and bottom presets; any
                // other tag, including an unmatched one, disables them.
                if (tag == (string)Caption.Resources.mainCamPresetTop || tag == (string)Caption.Resources.mainCamPresetBottom)
                {
                    tglRot0.IsEnabled = true;
                    tglRot90.IsEnabled = true;
                    tglRot180.IsEnabled = true;
                    tglRot270.IsEnabled = true;
                }
                else
                {
                    tglRot0.IsEnabled = false;
                    tglRot90.IsEnabled = false;
                    tglRot180.IsEnabled = false;
                    tglRot270.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// A new camera is built from the current one with only the view mode changed.
        /// pds_Model.viewMode is also updated, and the copy animation reads it to decide whether to
        /// animate.
        /// </summary>
        private void SetViewMode(ViewMode viewMode)
        {
            ViewCamera c = new ViewCamera(pds_Model);
            m_bgmPlayer.Play(SoundType.SoundTypeJump);
            c.viewMode = viewMode;

            SetCamera(c);

            pds_Model.viewMode = viewMode;

            Redraw(RenderMode.RENDER_SCREEN, m_listOperationObject, pds_Model, false);
        }

        /// <summary>
        /// If AskAndSave returns false, nothing is reset. Otherwise the objects, selection, the
        /// m_strrdm_Model file, temporary layer images, m_cl and the camera are all reset, and the
        /// title shows no file name.
        /// </summary>
        private void OnNewFileClick(object sender, RoutedEventArgs e)
        {
            if (AskAndSave() == false)
            {
                return;
            }

            m_lastOperationFile = "";

            m_listOperationObject.Clear();
            m_listSelectedObject.Clear();

            File.Delete(m_strrdm_Model);

            DeleteTempLayerImage();

            m_cl.Clear();
            pds_Model = null;

            pds_Model = new ViewCamera();

            cmbTextSize.SelectedIndex = 0;

            cmbPerspective.SelectedIndex = 0;

            Redraw(RenderMode.RENDER_SCREEN, m_listOperationObject, pds_Model, false);

            ChangeWindowTitle(m_lastOperationFile);

            // The undo history starts again from the empty drawing, which counts as unedited.
            RefreshUndoList(m_listOperationObject);


            // Export numbering restarts at 1 for the new drawing.
            aExportFileID = 1;

            SetUndoRedoButtons(false);

            LayersCollection.Items.Clear();
            ResetLayersCollection(true);

            return;
        }

        private void OnOpenFileClick(object sender, RoutedEventArgs e)
        {
            // When merging (mergeCheckBox is checked), the current scene is kept, so there is
            // nothing to ask about saving.
            if (mergeCheckBox.IsChecked == false && AskAndSave() == false)
            {
                return;
            }

            // The initial folder is the last file's folder. If there is none, it is the user's
            // Documents folder joined with resource text and the executable's name, and that
            // folder is created if missing.
            System.Windows.Forms.OpenFileDialog dlgOpen = new System.Windows.Forms.OpenFileDialog();
            string strInitialDirectory = "";
            if (m_lastOperationFile != "")
            {
                strInitialDirectory = System.IO.Path.GetDirectoryName(m_lastOperationFile);
            }

            if (strInitialDirectory == "")
            {
                String processFileName = System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);
                strInitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + (string)Caption.Resources.mainFldrName + processFileName +(string)Caption.Resources.mainFldrNameAppend;
                if (!System.IO.Directory.Exists(strInitialDirectory))
                {
                    System.IO.Directory.CreateDirectory(strInitialDirectory);
                }
            }

            dlgOpen.InitialDirectory = strInitialDirectory;

            dlgOpen.Filter = Caption.Resources.inoutOpenFilter;
            // The dialog result is not checked; a cancelled dialog leaves FileName empty, which
            // the next test treats as nothing chosen.
            dlgOpen.ShowDialog();

            if (dlgOpen.FileName != "")
            {
                foreach (SceneObject o in m_listSelectedObject)
                {
                    o.Selected = false;
                }
                m_listSelectedObject.Clear();

                if (mergeCheckBox.IsChecked == false)
                {
                    // Replacing the drawing resets m_iParameterChanged to -1 and deletes the
                    // m_strrdm_Model file before loading. A failed load clears
                    // m_lastOperationFile, so the title shows no file.
                    m_iParameterChanged = -1;
                    File.Delete(m_strrdm_Model);

                    if (LoadFile(dlgOpen.FileName, ref m_Objects, ref m_Camera, false, false, false))
                    {
                        AddRecentFile(dlgOpen.FileName, m_listOperationObject);

                        m_lastOperationFile = dlgOpen.FileName;
                    }
                    else
                    {
                        m_lastOperationFile = "";
                    }
                    ChangeWindowTitle(m_lastOperationFile);
                    // 通常の視点の図面はフィギュアモードで (履歴・ドロップ・起動引数から開く時と同じ)
                    List3D.IsFigureMode = m_Camera.ViewingMode == ViewingMode.eViewingEye;

                    RefreshUndoList(m_listOperationObject);
                    SetUndoRedoButtons(false);
                    ResetLayersCollection(true);
                }
                else
                {
                    // To merge, the scene is first written to m_strrdm_Model and reloaded from it,
                    // and the loaded objects are kept in our_list. The chosen file is then appended
                    // with Aggregate set.
                    List<SceneObject> our_list = new List<SceneObject>();
                    SaveBackup(m_strrdm_Model);

                    if (LoadFile(m_strrdm_Model, ref m_Objects, ref m_Camera, false, false, false) == true)
                    {
                        our_list = new List<SceneObject>(m_listOperationObject);
                    }

                    // Aggregate true appends the file's objects. Then everything is selected and
                    // the objects that were already there are deselected, so only the merged
                    // objects stay selected. If reloading the backup failed, our_list is empty and
                    // every object ends up selected.
                    if (LoadFile(dlgOpen.FileName, ref m_Objects, ref m_Camera, true, false, false))
                    {
                        foreach (SceneObject o in m_listOperationObject)
                        {
                            o.Selected = true;
                            m_listSelectedObject.Add(o);
                        }

                        foreach (SceneObject o in our_list)
                        {
                            o.Selected = false;
                            m_listSelectedObject.Remove(o);
                        }

                        AddRecentFile(dlgOpen.FileName, m_listSelectedObject);

                        ResetLayersCollection(false);
                        m_rm.Mode = ModelingMode.eModelingMove;
                        StoreUndoState(true);
                    }
                }
                // The file is added to the history whenever a name was chosen, even if loading
                // failed.
                Redraw(RenderMode.RENDER_SCREEN, m_listOperationObject, pds_Model, false);
                m_rencentManager.AddHistory(dlgOpen.FileName);
            }
        }

        /// <summary>
        /// Inside this method pds_Model is the ref parameter, not the field; this.pds_Model means
        /// the field. Returns false for a missing or unreadable file. With Aggregate false that
        /// also clears the list, resets the camera and deletes temporary layer images. paramUpdate
        /// skips the rule name, the cut list and display settings; DropFile keeps each object's
        /// Hide flag.
        /// </summary>
        private bool LoadFile(string FileName, ref List<SceneObject> listOperationObject,
            ref ViewCamera pds_Model, bool Aggregate, bool paramUpdate, bool DropFile)
        {
            // A missing file gives no message.
            if (File.Exists(FileName) == false)
            {
                if (Aggregate == false)
                {
                    listOperationObject.Clear();
                    pds_Model = new ViewCamera();
                    DeleteTempLayerImage();
                }
                bError = false;
                return false;
            }

            bError = false;
            ProjectFile fileR = new ProjectFile();
            XmlSerializer serializer = new XmlSerializer(typeof(ProjectFile));


            System.IO.StreamReader sr = new System.IO.StreamReader(FileName, new System.Text.UTF8Encoding(false));
            try
            {
                fileR = (ProjectFile)serializer.Deserialize(sr);
            }
            catch
            {
                String dlgmsg = null;

                // The message names the file, except for the m_strrdm_Model file, which gets a
                // recovery-failed message.
                if (FileName != m_strrdm_Model)
                {
                    dlgmsg = String.Format(Caption.Resources.mainExmsgFileLoadProb, FileName);
                }
                else
                {
                    dlgmsg = Caption.Resources.mainmsgFileBackupRecoverFailed;
                    
                }
                MessageBox.Show(dlgmsg, Caption.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                sr.Close();

                if (Aggregate == false)
                {
                    listOperationObject.Clear();
                    pds_Model = new ViewCamera();
                    DeleteTempLayerImage();
                }
                return false;
            }
            sr.Close();

            // A rule name is taken from the file only when none is set yet, so a loaded file never
            // replaces one that exists. 履歴の下見 (paramUpdate) は今の図面のルール名・木取り図・表示を変えない。
            if(!paramUpdate && MmRu_GetRuleName() == "" && fileR.user != null && fileR.user.Count() > 0)
            {
                MmRu_SetRuleName(fileR.user);
            }

            // On a merge, incoming layers start one above the highest existing LayerID and
            // incoming group IDs are raised by the highest existing group ID. Example: layers 0–2
            // and groups up to 5 turn file layer 0 into 3 and file group 2 into 7.
            int nowLayerOffset = 0;
            int nowGroupOffset = 0;

            if (!Aggregate)
            {
                // On replace, each old object's GL resources are released before the list and
                // layer list are emptied.
                foreach (SceneObject model in listOperationObject)
                {
                    model.FinalizeGL();
                }
                listOperationObject.Clear();

                LayersCollection.Items.Clear();
            }
            else
            {
                foreach (object o in LayersCollection.Items)
                {
                    LayerListItem item = o as LayerListItem;
                    if (item != null && item.LayerID >= nowLayerOffset)
                    {
                        nowLayerOffset = item.LayerID + 1;
                    }
                }

                foreach (SceneObject model in m_listOperationObject)
                {
                    if (model.GroupID > nowGroupOffset)
                    {
                        nowGroupOffset = model.GroupID;
                    }
                }
            }

            // Each file layer becomes a LayerListItem wired to this window's layer handlers, with
            // its ID shifted by the offset. A layer saved without a colour gets one from
            // GetLayerColorByStringColor.
            foreach (_2xLayerInfoItem li in fileR.listLayer)
            {
                LayerListItem item = new LayerListItem();
                li.GetInfo(item);
                item.CheckedChanged += new System.EventHandler<System.EventArgs>(this.OnLayerCheckedChanged);
                item.LockedChanged += new System.EventHandler<System.EventArgs>(this.OnLayerLockedChanged);
                item.ViewClick += new System.EventHandler<System.EventArgs>(this.OnLayerViewClick);
                item.NameChanging += new System.EventHandler<EventLayerTextArgs>(ValidateLayerName);
                item.NameChanged += new System.EventHandler<System.EventArgs>(OnLayerNameChanged);
                item.LayerClick += new System.EventHandler<System.Windows.Input.MouseButtonEventArgs>(OnLayerClick);
                item.LayerID += nowLayerOffset;
                item.ColorSelectionChanged += new System.EventHandler<System.Windows.Controls.SelectionChangedEventArgs>(this.OnLineColorGallerySelectionChanged);
                item.ColorGallaryClick += new System.EventHandler<System.Windows.RoutedEventArgs>(this.OnLayerFolderColorClick);
                item.DropDownOpened += new System.EventHandler<System.EventArgs>(this.OnLayerItemChanged);
                if (item.Camera != null)
                {
                    // Layers in real print frame mode are resized to the current DPI and print
                    // combo settings.
                    if (item.Camera.RealPrintFrameMode)
                    {
                        item.Camera.SetRealSize(m_pvDPI, comboStackMode.SelectedIndex, comboPrintArrangement.SelectedIndex);
                    }
                }


                if (item.LayerColor == null)
                {
                    item.LayerColor = GetLayerColorByStringColor();
                }

                // Merged layers lose their camera, become visible and unlocked, and are renamed
                // until no listed layer has the same name.
                if (Aggregate)
                {
                    item.Camera = null;
                    item.IsLayerVisible = true;
                    item.IsLocked = false;

                    int layerNumber = 1;
                    string name = item.LayerText;

                    // A name ending in mainWBStr2 with a mainWBStr1 before it is split into a base
                    // and the number between them. If the number does not parse, the whole name
                    // stays the base and counting starts at 1.
                    int numberStart = name.LastIndexOf(Caption.Resources.mainWBStr1);
                    int numberEnd = 0;

                    if (numberStart >= 0)
                    {
                        numberEnd = name.LastIndexOf(Caption.Resources.mainWBStr2);
                        if (numberEnd == name.Length - 1)
                        {
                            if (int.TryParse(name.Substring(numberStart + 1, numberEnd - numberStart - 1), out layerNumber) == true)
                            {
                                name = name.Substring(0, numberStart);
                            }
                            else
                            {
                                layerNumber = 1;
                            }
                        }
                    }

                    bool nameIsUnique;
                    // Each clash raises the number and restarts the scan, since the new name may
                    // clash with a layer checked earlier. Example: a clashing name with number 2
                    // is retried with 3.
                    do
                    {
                        nameIsUnique = true;
                        foreach (object o in LayersCollection.Items)
                        {
                            LayerListItem l = o as LayerListItem;
                            if (l != null)
                            {
                                if (l.LayerText == item.LayerText)
                                {
                                    layerNumber++;
                                    item.LayerText = name + Caption.Resources.mainWBStr1 + layerNumber + Caption.Resources.mainWBStr2;
                                    nameIsUnique = false;
                                    break;
                                }
                            }
                        }
                    } while (nameIsUnique == false);


                    // On a merge the file's camera takes the current view's viewing mode, distance
                    // and field of view.
                    fileR.camera.ViewingMode = this.pds_Model.ViewingMode;
                    fileR.camera.dist = this.pds_Model.dist;
                    fileR.camera.fov = this.pds_Model.fov;
                }

                LayersCollection.Items.Add(item);
            }

            // Checking the count first keeps the cast on SelectedItem from running when fewer than
            // two layers exist.
            LayersCollection.SelectedIndex = 0;
            LayersCollection.ScrollIntoView(LayersCollection.SelectedItem);
            // Layer 0 is selected after loading, so up stays disabled; down and delete need at
            // least two layers, and delete an unlocked layer.
            if (LayersCollection.Items.Count < 2)
            {
                btnUpLayer.IsEnabled = false;
                btnDwonLayer.IsEnabled = false;
                btnDeleteLayer.IsEnabled = false;
            }
            else
            {
                btnUpLayer.IsEnabled = false;
                btnDwonLayer.IsEnabled = true;
                btnDeleteLayer.IsEnabled = ((LayerListItem)LayersCollection.SelectedItem).IsLocked is false;
            }

            // The four rotate images are enabled only if some layer holds a camera; merged layers
            // never do, because their cameras were cleared.
            bool bCameraExist = false;
            foreach (object o in LayersCollection.Items)
            {
                LayerListItem l = o as LayerListItem;
                if (l != null && l.Camera != null)
                {
                    bCameraExist = true;
                    break;
                }
            }
            imgRotate90.IsEnabled = bCameraExist;
            imgRotate180.IsEnabled = bCameraExist;
            imgLeft90.IsEnabled = bCameraExist;
            imgRight90.IsEnabled = bCameraExist;


            SetLayerColorButtonColor();


            List<CutListParts> listCutParts = fileR.listCutListParts;

            // 合成: 新しい ID はファイル自身の ID より上から振る (改名待ちの古い ID と重ならない)
            if (Aggregate)
            {
                UpdateNextUniqueId(fileR.listObject);
            }

            // Each object is shifted by the layer offset, and by the group offset if grouped. An
            // object that cannot be rebuilt is skipped with continue and never added: a polygon
            // whose mesh fails to generate, or a boolean or picture whose data has no matching
            // entry in the file.
            foreach (SceneObject model in fileR.listObject)
            {
                model.Layer += nowLayerOffset;

                if (model.GroupID > 0)
                {
                    model.GroupID += nowGroupOffset;
                }

                // DIY materials recompute weight and price, and wire meshes also rebuild their
                // vertices.
                if (model.ModelType == ModelType.eModelTypeDiyMaterial)
                {
                    _2xDiyMaterial diyMaterial = model as _2xDiyMaterial;
                    diyMaterial.SetWeightPrice();
                    _2xWireMesh wireMesh = diyMaterial as _2xWireMesh;
                    if (wireMesh != null)
                    {
                        wireMesh.SetDiyMaterialVertex();
                    }
                }

                if (model.ModelType == ModelType.eModelTypePolygon)
                {
                    PolygonModel polygonModel = model as PolygonModel;

                    // The mesh is generated from ModelName by m_meshdb; a negative ID means it
                    // failed.
                    polygonModel.ListPolygon = m_meshdb.GenerateModel(polygonModel.ModelName);
                    if (polygonModel.ListPolygon < 0)
                    {
                        continue;
                    }

                    MeshInfoItem meshInfo = m_meshdb.GetItem(polygonModel.ListPolygon);
                    polygonModel.DivEdge = meshInfo.MeshDiv;
                    polygonModel.ListLine = meshInfo.EdgeListID;

                    if (meshInfo.SnapVertex != null)
                    {
                        polygonModel.AddSnapVertex(meshInfo.SnapVertex);
                    }
                }

                if (model.ModelType == ModelType.eModelTypeBoolean)
                {
                    ModelSource booleanModel = model as ModelSource;
                    bool bFind = false;

                    if (fileR.listBooleanMeshInfo.Count > 0)
                    {
                        foreach (_2xBooleanMeshInfo booleanMeshInfo in fileR.listBooleanMeshInfo)
                        {
                            if (booleanMeshInfo.MeshInfoID == booleanModel.MeshInfoID)
                            {
                                booleanModel.MeshFaceInfo = booleanMeshInfo.MeshFaceInfo;
                                booleanModel.MeshVertexStr = booleanMeshInfo.MeshVertexStr;
                                bFind = true;
                                break;
                            }
                        }
                    }

                    if (bFind == false)
                    {
                        continue;
                    }

                    booleanModel.CreateBooleanDisplayList();
                    booleanModel.SetSurfaceArea_AABB(true, true);
                }
                else if (model.ModelType == ModelType.eModelTypeDimension)
                {
                    // Dimensions, protractors, comments, screws and pictures are given the m_hdcWp
                    // handle and their text is rebuilt.
                    model.SetHDC(m_hdcWp);
                    model.ResetText();

                }
                else if (model.ModelType == ModelType.eModelTypeProtractor)
                {
                    model.SetHDC(m_hdcWp);
                    model.ResetText();
                }
                else if (model.ModelType == ModelType.eModelTypeComment)
                {
                    model.SetHDC(m_hdcWp);
                    model.ResetText();
                }
                else if (model.ModelType == ModelType.eModelTypeScrew)
                {
                    model.SetHDC(m_hdcWp);
                    model.ResetText();
                }
                else if (model.ModelType == ModelType.eModelTypePicture)
                {
                    bool bFind = false;
                    if (fileR.listPictureImageInfo.Count > 0)
                    {
                        PictureModel picture = model as PictureModel;
                        foreach (_2xPictureImageInfo pictureInfo in fileR.listPictureImageInfo)
                        {
                            if (pictureInfo.ImageBase64ID == picture.ImageBase64ID)
                            {
                                picture.ImageBase64 = pictureInfo.ImageBase64;
                                bFind = true;
                                break;
                            }
                        }
                    }
                    if (bFind == false)
                    {
                        continue;
                    }

                    model.SetHDC(m_hdcWp);
                    model.ResetText();
                }
                // Every object that is kept has its OBB, surface area and AABB recomputed.
                model.SetOBB();
                model.SetSurfaceArea_AABB(true, true);

                // An object with ID 0 always gets a new unique ID, and so does every merged
                // object. On a merge the cut list is updated so the part that pointed at the old
                // ID points at the new one.
                if (model.UniqueID == 0 || Aggregate)
                {
                    int newUniqueID = GenerateUniqueID();

                    int oldID = model.UniqueID;
                    if (Aggregate)
                    {
                        UpdateCutPartId(listCutParts,oldID ,newUniqueID);
                    }

                    model.UniqueID = newUniqueID;

                }

                // An object saved with no style is drawn as edges if it is a dummy, otherwise
                // normally.
                if(model.Style == ModelDrawStyle.eStyleNone)
                {
                    if (model.Dummy)
                    {
                        model.Style = ModelDrawStyle.eStyleEdge;
                    }
                    else
                    {
                        model.Style = ModelDrawStyle.eStyleNormal;
                    }
                }

                if (DropFile == false)
                {
                    model.Hide = false;
                }

                listOperationObject.Add(model);

            }


            // After a replace, the undo history starts from the loaded objects.
            if (!Aggregate)
            {
                RefreshUndoList(listOperationObject);
            }
            // 次に振る ID は図面のどの ID よりも上から (NextSequenceNumber は図面を見ずに数を進めるだけ)
            if (listOperationObject == m_Objects)
            {
                UpdateNextUniqueId(m_Objects);
            }

            if (!paramUpdate)
            {
                // The cut list reads the file, merging when Aggregate is set, and is refreshed
                // against the scene's objects.
                m_cl.Load(fileR,Aggregate);
                m_cl.RefreshAggregateList(m_listOperationObject);
                // 注記のレイヤーのコンボも読み込んだレイヤー一覧から (履歴・起動引数・一覧から開く時も)
                RefreshLayerCombo();
            }

            // The mode combo goes back to its first entry and the size and shape toggles are
            // enabled, the same state as move mode.
            cmbMode.SelectedIndex = 0;

            tglWillChangeSize.IsEnabled = true;
            tglWillChangeShape.IsEnabled = true;

            if (!Aggregate)
            {
                // Only a replace takes the file's camera; a merge keeps the current view.
                pds_Model = fileR.camera;
                SetCamera(ref pds_Model, paramUpdate);
            }
            // 文字の大きさ・遠近感・表示の仕方・レイヤー色は開いた図面のもの (下見では変えない)
            if (!Aggregate && !paramUpdate)
            {
                // An unknown text size leaves the toggles as they were, but m_Settings still takes
                // the file's value.
                switch (fileR.ObjectTextSize)
                {
                    case TextSize.e_TextSizeLarge:
                        textSizeLarge.IsChecked = true;
                        break;
                    case TextSize.e_TextSizeMedium:
                        textSizeMedium.IsChecked = true;
                        break;
                    case TextSize.e_TextSizeSmall:
                        textSizeSmall.IsChecked = true;
                        break;
                }
                m_Settings.ObjectTextSize = fileR.ObjectTextSize;

                textBillboard.IsChecked = fileR.ObjectTextBillboard;

                switch (fileR.Perspective)
                {
                    case PersMode.e_PersWeak:
                        cmbPerspective.SelectedIndex = 0;
                        break;
                    case PersMode.e_PersMedium:
                        cmbPerspective.SelectedIndex = 1;
                        break;
                    case PersMode.e_PersStrong:
                        cmbPerspective.SelectedIndex = 2;
                        break;
                    default:
                        fileR.Perspective = PersMode.e_PersWeak;
                        cmbPerspective.SelectedIndex = 0;
                        break;
                }

                // An unknown draw mode falls back to face-and-edge. An unknown perspective above
                // falls back to weak. Only the loaded mode's toggle stays checked.
                btnViewEdge.IsChecked = btnViewFace.IsChecked = btnViewFaceEdge.IsChecked = btnViewFaceEdgeAll.IsChecked = false;
                switch (pds_Model.SceneDrawMode)
                {
                    case ModelDrawMode.eDrawEdgeOnly:
                        btnViewEdge.IsChecked = true;
                        break;
                    case ModelDrawMode.eDrawFaceOnly:
                        btnViewFace.IsChecked = true;
                        break;
                    case ModelDrawMode.eDrawFaceAndEdge:
                        btnViewFaceEdge.IsChecked = true;
                        break;
                    case ModelDrawMode.eDrawFaceAndEdgeAll:
                        btnViewFaceEdgeAll.IsChecked = true;
                        break;
                    default:
                        pds_Model.SceneDrawMode = ModelDrawMode.eDrawFaceAndEdge;
                        btnViewFaceEdge.IsChecked = true;
                        break;
                }

                String strOff = (String)Caption.Resources.mainIconColorOff;
                String strOn = (String)Caption.Resources.mainIconColorOn;

                String ttlOn = Caption.Resources.mainsPnlFldrTtipTtlColorOnObject;
                String txtOn = Caption.Resources.mainsPnlFldrTtipTxtColorOnObject;

                String ttlOff = Caption.Resources.mainsPnlFldrTtipTtlColorOffObject;
                String txtOff = Caption.Resources.mainsPnlFldrTtipTxtColorOffObject;

                // The layer colour button's icon and tooltip follow LayerColorMode: the off icon
                // and texts when the mode is on, the on ones otherwise. The mode itself is written
                // to the field.
                ScreenTip screenTip = (ScreenTip)btnLayerColor.ToolTip;

                if (pds_Model.LayerColorMode)
                {
                    btnLayerColor.Icon = strOff;
                    screenTip.Title = ttlOff;
                    screenTip.Text = txtOff;
                    this.pds_Model.LayerColorMode = true;
                }
                else
                {
                    btnLayerColor.Icon = strOn;
                    screenTip.Title = ttlOn;
                    screenTip.Text = txtOn;
                    this.pds_Model.LayerColorMode = false;
                }
            }

            return true;
        }

        /// <summary>
        /// Only CutListPartsBase entries are searched. The search stops at the first part whose
        /// CutID equals oldID, so at most one part changes per call, and nothing changes if no part
        /// matches.
        /// </summary>
        private void UpdateCutPartId(List<CutListParts> cutListParts,int oldID, int newID)
        {
            foreach (CutListParts parts in cutListParts)
            {

                CutListPartsBase CutBase = parts as CutListPartsBase;
                if (CutBase != null)
                {
                    foreach (CutParts cutParts in CutBase.m_PartsList)
                    {
                        if(cutParts.CutID == oldID)
                        {
                            cutParts.CutID = newID;
                            return;
                        }
                    }
                }
            }
        }
    }
}
