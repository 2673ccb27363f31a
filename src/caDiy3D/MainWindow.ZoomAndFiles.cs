/*
 * Drives camera movement from a navigation timer, sets the walking height from a slider and three
 * preset buttons, previews and opens files from the history list, saves the project, exports
 * images and adds or edits arrow comments. On each tick the camera zooms in a 2D view; in a 3D
 * view it probes ahead for collisions and either slides along the hit face or follows the ground
 * height. Saving runs from ConfirmDiscardChanges to SaveDocument, to ShowSaveAsDialog, to
 * ShowSaveFileDialog and then to GetFilePathWithExtension. The methods share sFileName,
 * undoBuffer.Edited, blEditFile, the d3oList scene and the d3oTmpUi selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using OpenTK;
using OpenTK.Graphics;
using Fluent;
using App.Strings;

namespace caDiy3D
{
	/// <summary>
	/// MainWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class MainWindow : RibbonWindow
	{
        /// <summary>
        /// Runs once per navigation tick. The sign of KeyZoomDistance picks forward or back, and
        /// its size times 0.01 is the step, so a value of 5 gives ZoomIn(0.05) and -5 gives
        /// ZoomOut(0.05). KeyRotaion turns the view, and the scene is rendered on every tick, even
        /// one with no key input.
        /// </summary>
        private void OnNavigationTick(Object source, EventArgs e)
        {
            if (KeyZoomDistance > 0 || KeyZoomDistance < 0)
            {
                // IsChecked is a nullable bool, so only an explicit false takes the 2D branch; a
                // null state falls through to the 3D branch.
                if (cb3DView.IsChecked == false)            // 2D
                {
                    if(KeyZoomDistance > 0)
                    {
                        cdy3dview.ZoomIn(0.01f * KeyZoomDistance);
                    }
                    if(KeyZoomDistance < 0)
                    {
                        cdy3dview.ZoomOut(0.01f * (-KeyZoomDistance));
                    }
                }
                else
                {
                    Vector3d vPosition = cdy3dview.vPosition;
                    // Unit vector from the camera toward its look-at center, used as the heading
                    // for the probe and the collision tests.
                    Vector3d vDir = Vector3d.Normalize(Vector3d.Subtract(cdy3dview.vCenter, cdy3dview.vPosition));

                    // Both branches scale by the magnitude of KeyZoomDistance and zero Y, so the
                    // probe step is horizontal. The 3D vector is not renormalized after Y is
                    // dropped, so a steeply tilted view gives a shorter step. For example, a
                    // heading of (0.6, 0, 0.8) with a value of 10 becomes (0.06, 0, 0.08).
                    if (KeyZoomDistance > 0)
                    {
                        vDir.X = vDir.X * 0.01f * KeyZoomDistance;
                        vDir.Y = 0;
                        vDir.Z = vDir.Z * 0.01f * KeyZoomDistance;
                    }
                    else
                    {
                        vDir.X = vDir.X * 0.01f * -KeyZoomDistance;
                        vDir.Y = 0;
                        vDir.Z = vDir.Z * 0.01f * -KeyZoomDistance;
                    }

                    // OpenTK's Vector3d is a struct, so this moves only a local probe point; the
                    // camera changes only where a position is assigned back to
                    // cdy3dview.vPosition.
                    vPosition.X += vDir.X;
                    vPosition.Z += vDir.Z;

                    // GetGroundY adds the objects the boxes hit to this list, and a non-empty list
                    // is treated as a collision.
                    List<SceneObject> target = new List<SceneObject>();
                    // The slider value over 100 is the eye height on the scale that
                    // OnZoomSliderChanged writes into camera Y, so a value of 125 gives 1.25.
                    float groundY = (float)sa2dWalkingHeight.Value / 100;

                    // Builds two boxes around a point 0.15 above the probe, both with the identity
                    // rotation (0,0,0,1). The first is a 0.3 cube, and the second is 0.4 wide with
                    // a height of twice the raised Y. A camera at Y 1.25 gives a point at 1.40 and
                    // a tall box 2.8 high.
                    Vector3d attention = vPosition;
                    OBB obb2 = new OBB();
                    OBB obb1 = new OBB();
                    attention.Y += 0.15f;
                    obb1.Set((Vector3)attention, new OpenTK.Quaternion(0, 0, 0, 1), new Vector3(0.3f, 0.3f, 0.3f), false);
                    obb2.Set((Vector3)attention, new OpenTK.Quaternion(0, 0, 0, 1), new Vector3(0.4f, (float)attention.Y * 2.0f, 0.4f), false);

                    float obbGroundY;
                    // The returned ground height is used only in the no-hit branch below.
                    obbGroundY = GetGroundY(obb2, (float)vPosition.Y, obb1, target);
                    if (target.Count > 0)
                    {
                        // Only the first hit object is examined; the others in target are ignored.
                        SceneObject objHit = target[0];
                        Vector3d normal = Vector3d.One;
                        // Large start value, so the first face that qualifies always replaces it.
                        double obbDistance = 99999999.9;
                        Polygon3 polygonHit = null;
                        // Each face yields one world polygon for each vertexNo from 0 to
                        // nVertex-3, so a face with fewer than three vertices contributes nothing.
                        for (int faceNo = 0; faceNo < objHit.FaceCount; faceNo++)
                        {
                            FaceInfo fi = objHit.GetFace(faceNo);
                            Polygon3 polygon3 = new Polygon3();
                            for (int vertexNo = 0; vertexNo < fi.nVertex - 2; vertexNo++)
                            {
                                polygon3 = objHit.GetWorldFacePolygon(faceNo, vertexNo);
                                normal = (Vector3d)polygon3.normalize();
                                // test1 becomes the normal scaled by the dot product of the first
                                // vertex with the normal. That is the point of the polygon's plane
                                // closest to the origin, from which the plane's distance to the
                                // raised probe point is measured.
                                Vector3d test1 = (Vector3d)polygon3.vertex[0];
                                double dot = Vector3d.Dot(test1, normal);
                                test1.X = normal.X * dot;
                                test1.Y = normal.Y * dot;
                                test1.Z = normal.Z * dot;
                                double obbDistance2;
                                // Absolute distance from the raised probe point to the polygon's
                                // plane along its normal.
                                obbDistance2 = Math.Abs(Vector3d.Dot(
                                    new Vector3d(attention.X - test1.X, attention.Y - test1.Y, attention.Z - test1.Z), 
                                    normal));

                                // Only faces whose normal points against the step count (negative
                                // dot product), and among them the nearest plane wins.
                                dot = Vector3d.Dot(vDir, normal);
                                if (dot <0 && obbDistance > obbDistance2)
                                {
                                    obbDistance = obbDistance2;
                                    polygonHit = polygon3;
                                }
                            }
                        }

                        if (polygonHit != null)
                        {
                            normal = (Vector3d)polygonHit.normalize();

                            // Removes the part of the step along the face normal, so the camera
                            // slides along the surface. For example, a step of (0.06, 0, 0.08)
                            // against a normal of (0, 0, -1) has a dot product of -0.08, which
                            // leaves (0.06, 0, 0).
                            vDir = vDir - Vector3d.Dot(vDir, normal) * normal;
                            // Starts from the real camera position, not the probe, and moves half
                            // the slid step. The zoom calls of the no-hit branch are skipped on
                            // this path.
                            attention = cdy3dview.vPosition;
                            attention.X += vDir.X / 2;
                            attention.Z += vDir.Z / 2;

                            cdy3dview.vPosition = attention;
                        }
                    }
                    else
                    {
                        // Height of the ground: the camera's height less the drop to it that GetGroundY found.
                        // attentionOffset holds the height last applied, so only a change moves
                        // the camera.
                        float distanceToGround = (float)vPosition.Y - obbGroundY;
                        // Change since the last applied height. For example, a drop of 0.20 after
                        // an applied 0.05 gives 0.15.
                        float targetDistance = distanceToGround - attentionOffset;
                        // Only changes above 0.0001 and under a third of the walking height are
                        // applied; at 1.25 that limit is about 0.4167. A change between 0.0001 and
                        // 0.001 passes this test but matches neither inner case, so the camera and
                        // attentionOffset stay as they are.
                        if (Math.Abs(targetDistance) > 0.0001f && Math.Abs(targetDistance) < groundY / 3.0f)
                        {
                            // 地面との高さが、カメラの高さの1/3より小さい場合は、カメラを上げ下げする
                            if (Math.Abs(targetDistance) > 0.1f)
                            {
                                // Changes over 0.1 are animated in seven frames at eighths of the
                                // change, from the old height up to six eighths, and the final
                                // line sets the full change. A change of 0.24 gives steps of 0.03,
                                // rising from +0 to +0.18, then +0.24.
                                float stepY = targetDistance / 8.0f;
                                for (int i = 0; i < 7; i++)
                                {
                                    vPosition.Y = stepY * i + groundY + attentionOffset;
                                    cdy3dview.vPosition = vPosition;
                                    DoEvents(30);
                                    Render(RenderMode.RENDER_SCREEN, d3oList, cdy3dview, true);
                                }
                                vPosition.Y = distanceToGround + groundY;
                                cdy3dview.vPosition = vPosition;
                                // Remembered so the next tick measures only a new change in ground
                                // height.
                                attentionOffset = distanceToGround;
                            }
                            else if (Math.Abs(targetDistance) > 0.001f)
                            {
                                // Changes between 0.001 and 0.1 are applied in a single jump
                                // without animation.
                                vPosition.Y = distanceToGround + groundY;
                                cdy3dview.vPosition = vPosition;

                                Render(RenderMode.RENDER_SCREEN, d3oList, cdy3dview, true);

                                attentionOffset = distanceToGround;
                            }
                        }
                        // After any height change, the probe path zooms the same way as the 2D
                        // branch.
                        if (KeyZoomDistance > 0)
                        {
                            cdy3dview.ZoomIn(0.01f * KeyZoomDistance);
                        }
                        if (KeyZoomDistance < 0)
                        {
                            cdy3dview.ZoomOut(0.01f * (-KeyZoomDistance));
                        }
                    }
                }
            }

            // Rotation is applied in both 2D and 3D and whether or not any zoom happened, with its
            // sign inverted.
            if(KeyRotaion != 0)
            {
                cdy3dview.Rotation(-KeyRotaion, 0);
            }
            Render(RenderMode.RENDER_SCREEN, d3oList, cdy3dview, true);
        }

        /// <summary>
        /// Does nothing while toolLabel2dWalkingHeight is still null. Otherwise it shows the
        /// height, sets camera Y to the value over 100 and renders. attentionOffset is not reset
        /// here.
        /// </summary>
        private void OnZoomSliderChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (toolLabel2dWalkingHeight != null)
            {
                toolLabel2dWalkingHeight.Content = String.Format(StringTable.WalkingHeightFormat(), (int)sa2dWalkingHeight.Value);
                Vector3d vPosition = cdy3dview.vPosition;
                vPosition.Y = (double)sa2dWalkingHeight.Value / 100;
                cdy3dview.vPosition = vPosition;
                Render(RenderMode.RENDER_SCREEN, d3oList, cdy3dview, false);

                // The presets are first cleared when they don't match and then set when they
                // match. A value of 110 leaves all three unchecked, and 125 checks only the
                // walking preset. The comparison is exact, so a fractional value such as 95.5
                // matches no preset.
                if (sa2dWalkingHeight.Value != 95)
                {
                    tbtn2dDesk.IsChecked = false;
                }
                if (sa2dWalkingHeight.Value != 125)
                {
                    tbtn2dWalking.IsChecked = false;
                }
                if (sa2dWalkingHeight.Value != 165)
                {
                    tbtn2dFly.IsChecked = false;
                }

                if (sa2dWalkingHeight.Value == 95)
                {
                    tbtn2dDesk.IsChecked = true;
                }
                if (sa2dWalkingHeight.Value == 125)
                {
                    tbtn2dWalking.IsChecked = true;
                }
                if (sa2dWalkingHeight.Value == 165)
                {
                    tbtn2dFly.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Matches the sender by control name. Setting the slider Value raises OnZoomSliderChanged
        /// when the value changes, and that handler moves the camera and syncs the three buttons.
        /// </summary>
        private void OnZoomPresetChecked(object sender, RoutedEventArgs e)
        {
            Fluent.RadioButton button = sender as Fluent.RadioButton;
			if (button != null)
			{
				if(button.Name == StringTable.DeskButtonName())
				{
					sa2dWalkingHeight.Value = 95;
				}
				if(button.Name == StringTable.WalkingButtonName())
				{
					sa2dWalkingHeight.Value = 125;
				}
				if(button.Name == StringTable.FlyButtonName())
				{
					sa2dWalkingHeight.Value = 165;
				}
			}
        }

        /// <summary>
        /// Renders the selected history file into imgBitMap from a temporary object list and
        /// camera, leaving the open model in place. The layer list items and their selection are
        /// saved first and put back at the end; the early returns skip that restore.
        /// </summary>
        private void RefreshHistoryPreview()
        {
            HistoryListItem thisItem = lbxHistory.SelectedItem as HistoryListItem;
            List< LayerListItem > layerIndex = new List< LayerListItem >();
            object selectedLayer = lbxLayer.SelectedItem;

            foreach (UIElement item in lbxLayer.Items)
            {
                LayerListItem lItem = item as LayerListItem;
                if (lItem != null)
                    layerIndex.Add(lItem);
            }

            if (thisItem != null)
            {
                // A history entry whose file is gone is reported, removed from the list and its
                // preview cleared.
                if(!File.Exists(thisItem.FileName))
                {
                    System.Windows.MessageBox.Show(String.Format(caDiy3D.Properties.Resources.mainmsgFileHistoryfileNotFound, thisItem.FileName),
                        caDiy3D.Properties.Resources.mainmsgTtlConf,
                        MessageBoxButton.OK, MessageBoxImage.Warning);

                    lbxHistory.Items.Remove(thisItem);

                    imgBitMap.Source = null;

                    return;
                }

                System.Drawing.Bitmap bitmap = null;
                List<SceneObject> d3oTmp = new List<SceneObject>();
                ViewCamera PnP = new ViewCamera();
				BackgroundColorChange();

				imgBitMap.Stretch = System.Windows.Media.Stretch.Uniform;
				RenderOptions.SetBitmapScalingMode(imgBitMap, BitmapScalingMode.HighQuality);

				// On a failed load the temporary list still goes through ProcessLoadedObjects
				// before the preview is cleared.
				if (!LoadFile(thisItem.FileName, ref d3oTmp, ref PnP, false, true, false))
                {
                    ProcessLoadedObjects(thisItem.FileName, d3oTmp);
                    imgBitMap.Source = null;
                    return;
                }

                int nWidth;
                int nHeight;
                // Paper types below 3 get an 800x600 capture and the rest get 2400x1800, both 4:3.
                if (GetPaperType() < 3)
                {
                    nWidth = 800;
                    nHeight = 600;
                }
                else
                {
                    nWidth = 2400;
                    nHeight = 1800;
                }
                using (bitmap = new Bitmap(nWidth, nHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
                {
                    this.Cursor = System.Windows.Input.Cursors.Wait;
                    CaptureSceneBitmap(ref bitmap, d3oTmp, PnP);
                    this.Cursor = null;
                    // The WPF bitmap is built from the locked pixel memory before UnlockBits and
                    // before the using block disposes the GDI+ bitmap. The byte count assumes 4
                    // bytes per pixel with no row padding, which holds for 32bpp; 800x600 gives
                    // 1,920,000 bytes. GDI+ 32bpp ARGB is stored in memory as B,G,R,A, which is
                    // why it is read as Bgra32.
                    System.Drawing.Imaging.BitmapData bitmapData = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, nWidth, nHeight), ImageLockMode.ReadWrite, bitmap.PixelFormat);

                    int nSizeInBytes = bitmap.Width * bitmap.Height * 4;
                    BitmapSource bitmapSource;
                    bitmapSource = BitmapSource.Create(bitmap.Width, bitmap.Height, (double)bitmap.HorizontalResolution, (double)bitmap.VerticalResolution, System.Windows.Media.PixelFormats.Bgra32, null, bitmapData.Scan0, nSizeInBytes, bitmapData.Stride);

                    bitmap.UnlockBits(bitmapData);

                    bitmapData = null;
                    imgBitMap.Source = bitmapSource;
                }

                // Each temporary object gets FinalizeGL once the capture is done, since these
                // objects are not kept.
                foreach (SceneObject item in d3oTmp)
                    item.FinalizeGL();
                d3oTmp = null;
                PnP = null;

                lbxLayer.Items.Clear();
                foreach (LayerListItem item in layerIndex)
                    lbxLayer.Items.Add(item);
                lbxLayer.SelectedItem = selectedLayer;
            }
        }

        /// <summary>
        /// Renders the current view in capture mode and reads it back from the GL frame buffer at
        /// the size of wf2dControl, truncated to whole pixels.
        /// </summary>
        private void CaptureViewportToFile(string fileName, ImageFormat ImgFormat)
        {
            Bitmap bitmap = null;
            OutputSize.Width = wf2dControl.Width;
            OutputSize.Height = wf2dControl.Height;

            using (bitmap = new Bitmap((int)OutputSize.Width, (int)OutputSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                this.Cursor = System.Windows.Input.Cursors.Wait;
                Render(RenderMode.RENDER_CAPTURE, d3oList, cdy3dview, false);
                System.Drawing.Imaging.BitmapData bitmapData = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, (int)OutputSize.Width, (int)OutputSize.Height), ImageLockMode.ReadWrite, bitmap.PixelFormat);
                // The pixels are read from the lower-left corner with rows running bottom to top.
                OpenTK.Graphics.OpenGL.GL.ReadPixels(0, 0, (int)OutputSize.Width, (int)OutputSize.Height, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, OpenTK.Graphics.OpenGL.PixelType.UnsignedByte, bitmapData.Scan0);

                bitmap.UnlockBits(bitmapData);
                // Rotate180FlipX equals a vertical flip, which puts the bottom-up GL rows into
                // top-down image order.
                bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
                bitmap.Save(fileName, ImgFormat);
            }
            this.Cursor = null;
        }

        
        /// <summary>
        /// Opens the selected history file, either replacing the model or merging into it depending
        /// on mergeCheckBox. Timer1 is stopped first so no tick runs against the model while it is
        /// swapped.
        /// </summary>
        private void OpenHistoryItem(object sender, MouseButtonEventArgs e)
        {
            if (Timer1.Enabled)
            {
                Timer1.Enabled = false;
                Timer1.Stop();
            }


            HistoryListItem thisItem;

            // With the merge box off, the history file replaces the model, so unsaved changes
            // must be confirmed first. With it on, the file is merged into the model.
            if (mergeCheckBox.IsChecked == false && !ConfirmDiscardChanges())
                return;

            thisItem = lbxHistory.SelectedItem as HistoryListItem;

            if (thisItem != null)
            {
                if(!File.Exists(thisItem.FileName))
                {
                    System.Windows.MessageBox.Show(String.Format(caDiy3D.Properties.Resources.mainmsgFileHistoryfileNotFound, thisItem.FileName),
                        caDiy3D.Properties.Resources.mainmsgTtlConf,
                        MessageBoxButton.OK, MessageBoxImage.Warning);

                    imgBitMap.Source = null;

                    lbxHistory.Items.Remove(thisItem);

                    return;
                }

                // Closes the popup and clears the current selection before any load, so no stale
                // objects stay selected.
                rpwAttention.IsOpen = false;

                foreach (SceneObject obj in d3oTmpUi)
                  obj.Selected = false;
                d3oTmpUi.Clear();

                if (mergeCheckBox.IsChecked == false)
                {
                    nPutBit = -1;
                    // File.Delete does not throw when the file does not exist, so this is safe to
                    // call when no auto-save exists.
                    File.Delete(TEMPFILE);                      // 旧AutoSave削除

                    // A failed load leaves sFileName empty. A later save then finds no existing
                    // file and goes through the Save As dialog.
                    if (LoadFile(thisItem.FileName, ref m_Objects, ref m_Camera, false, false, false))
                    {
                        ProcessLoadedObjects(thisItem.FileName, d3oList);
                        sFileName = thisItem.FileName;
                    }
                    else
                    {
                        sFileName = "";
                    }
                    // ViewingMode 0 turns on figure mode in the properties pallet, and any other
                    // value turns it off.
                    if(cdy3dview.ViewingMode == 0)
                    {
                        d3oPropertiesPallet.IsFigureMode = true;
                    }
                    else
                    {
                        d3oPropertiesPallet.IsFigureMode = false;
                    }

                    UpdateWindowTitle(sFileName);
                    // A replaced model starts a new undo history before its state is committed.
                    undoBuffer.Clear();                       // undoBuffer初期化

                    CommitModelState(true);
                    ResetViewControls(true);
                }
                else                                            // 復元の場合
                {
                    // Restore branch. The model is written to TEMPFILE and loaded back first to
                    // record which objects it held before. A failed load leaves this list empty,
                    // so every object ends up selected.
                    List< SceneObject > d3oOlds = new List< SceneObject >();
                    SaveBackup(TEMPFILE);
                    if (LoadFile(TEMPFILE, ref m_Objects, ref m_Camera, false, false, false))
                        d3oOlds = new List< SceneObject >(d3oList);

                    // After the merge load, every object is selected and then the objects recorded
                    // before the merge are deselected. Only the newly added objects stay selected,
                    // ready to be moved in move mode.
                    if (LoadFile(thisItem.FileName, ref m_Objects, ref m_Camera, true, false, false))
                    {
                        foreach (SceneObject obj in d3oList)
                        {
                            obj.Selected = true;
                            d3oTmpUi.Add(obj);
                        }
                        foreach (SceneObject obj in d3oOlds)
                        {
                            obj.Selected = false;
                            d3oTmpUi.Remove(obj);
                        }

                        ProcessLoadedObjects(thisItem.FileName, d3oTmpUi);
                        ResetViewControls(false);
                        egMain.Mode = ModelingMode.eModelingMove;
                        CommitModelState(false);
                    }
                }
                // Both branches render and record the file in the history, even when the merge
                // load failed.
                Render(RenderMode.RENDER_SCREEN, d3oList, cdy3dview, false);
                fileHistory.AddHistory(thisItem.FileName);
            }
        }

        /// <summary>
        /// The result of SaveDocument is ignored here; only ConfirmDiscardChanges acts on it.
        /// </summary>
        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            SaveDocument();
        }

        private void OnSaveAsClick(object sender, RoutedEventArgs e)
        {
            ShowSaveAsDialog();
        }


        /// <summary>
        /// Returns true when the caller may go on and false to stop. License mode and an unedited
        /// model skip the prompt. Cancel stops, and Yes stops only if the save fails or is
        /// abandoned. No clears blEditFile but leaves undoBuffer.Edited set; any other result goes
        /// on.
        /// </summary>
        private bool ConfirmDiscardChanges()     // データセーブの確認ダイアログを表示する。
        {
            if (isLicenseMode)
                return true;

            if (undoBuffer.Edited || blEditFile)
            {
                rpwAttention.IsOpen = false;
                string messageText;
                // An unnamed model gets the generic prompt, and a named one gets its file name
                // without extension.
                if (sFileName == "")
                {
                    messageText = caDiy3D.Properties.Resources.mainSaveCnfSaveCnf;
                }
                else
                {
                    messageText = String.Format(caDiy3D.Properties.Resources.mainSaveCnfUpdCnf, Path.GetFileNameWithoutExtension(sFileName));
                }

                System.Windows.Forms.DialogResult confirm = new CustmaizableMsgBox()
                {
                    ButtonText =
                    {
                        Yes = caDiy3D.Properties.Resources.mainSaveCnfBtnYes + StringTable.SaveYesSuffix(),
                        No = caDiy3D.Properties.Resources.mainSaveCnfBtnNo + StringTable.SaveNoSuffix(),
                        Cancel = caDiy3D.Properties.Resources.mainSaveCnfBtnCancel + StringTable.SaveCancelSuffix()
                    }
                }.Show( messageText,
                    caDiy3D.Properties.Resources.mainmsgTtlConf,
                    System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                    System.Windows.Forms.MessageBoxIcon.Warning);

                if (confirm == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }
                else if (confirm == System.Windows.Forms.DialogResult.Yes)
                {
                    if (!SaveDocument())
                        return false;
                }
                else if(confirm == System.Windows.Forms.DialogResult.No)
                {
                    blEditFile = false;
                }
            }
            return true;
        }

        /// <summary>
        /// Saves in place only when sFileName exists and is not read-only; a new, missing or
        /// read-only file goes to Save As. If CanOverwriteFile refuses, GetFileName asks for
        /// another path, and an empty answer aborts with false.
        /// </summary>
        private bool SaveDocument()
        {
            bool bFlag = false;

            if (File.Exists(sFileName))
            {
                if((File.GetAttributes(sFileName) & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
                {
                    bFlag = true;
                }
            }

            if (bFlag && !CanOverwriteFile(sFileName))
            {
                string path = GetFileName(sFileName);
                if (path == "")
                {
                    return false;
                }
                sFileName = path;
            }

            if (bFlag)
            {
                ProjectFile cFile = new ProjectFile();
                // The project is written to both the chosen file and TEMPFILE, so the auto-save
                // copy matches the saved state.
                WriteProjectFile(sFileName);
                WriteProjectFile(TEMPFILE);

                fileHistory.AddHistory(sFileName);        //履歴ダイアログ表示に追加

                undoBuffer.Edited = false;      // 編集フラグOFF
                blEditFile = false;
                UpdateWindowTitle(sFileName);
                PlayBalloonAnimation(BalloonType.typeSave, new Vector3(), "");
                return true;
            }
            else
            {
                return ShowSaveAsDialog();
            }
        }


        /// <summary>
        /// Returns true only after the user picks a path and the project is written there. The
        /// start folder is the current file's folder. For an unnamed file, or a bare name with no
        /// folder, it is a folder built under Documents from the executable's name and created if
        /// missing.
        /// </summary>
        private bool ShowSaveAsDialog()
        {
            SaveFileDialog cFile = new SaveFileDialog();
            string strFindDir = "";
            if (sFileName != "")
            {
                strFindDir = System.IO.Path.GetDirectoryName(sFileName);
            }

            if (strFindDir == "")
            {
                string myFileName = System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);
                strFindDir = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + StringTable.DocumentsFolderPrefix() + myFileName + StringTable.DocumentsFolderSuffix();
                if (!Directory.Exists(strFindDir))
                {
                    Directory.CreateDirectory(strFindDir);
                }
            }

            cFile.Title = caDiy3D.Properties.Resources.maindlgTtlSaveAs;
            cFile.FileName = Path.GetFileName(sFileName);
            cFile.InitialDirectory = strFindDir;
            cFile.Filter = StringTable.ProjectFileFilter();

            string path = ShowSaveFileDialog(cFile, true);
            if (path != "")      //ダイアログボックスでOK
            {
                sFileName = path;
                WriteProjectFile(sFileName);
                WriteProjectFile(TEMPFILE);
                fileHistory.AddHistory(sFileName);        //履歴ダイアログ表示に追加
                undoBuffer.Edited = false;              // 編集フラグOFF
                blEditFile = false;

                UpdateWindowTitle(sFileName);

                return true;
            }
            return false;
        }

        private void OnExportImageClick(object sender, RoutedEventArgs e)
        {
            ExportImage();
        }

        /// <summary>
        /// Writes exportBitmap, after redrawing it for the selected print item, to a file of the
        /// chosen type. BMP is always offered, and JPEG, PNG and TIFF are added only when a
        /// matching GDI+ encoder is installed. They appear in encoder order, and
        /// GetFilePathWithExtension relies on that order to map the filter index to an extension.
        /// </summary>
        private bool ExportImage()
        {
            SaveFileDialog sfdPrinter = new SaveFileDialog();

            sfdPrinter.Title = caDiy3D.Properties.Resources.maindlgTtlSaveImageAs;
            sfdPrinter.FileName = ((PrintListItem)(lstPrintList.SelectedItem)).Title;
            sfdPrinter.Filter = caDiy3D.Properties.Resources.maindlgFilterbmp;

            foreach (ImageCodecInfo info in ImageCodecInfo.GetImageEncoders())
            {
                if (info.FormatDescription == StringTable.JpegCodecName())
                {
                    sfdPrinter.Filter += caDiy3D.Properties.Resources.maindlgFilterjpeg;
                }
                else if (info.FormatDescription == StringTable.PngCodecName())
                {
                    sfdPrinter.Filter += caDiy3D.Properties.Resources.maindlgFilterpng;
                }
                else if (info.FormatDescription == StringTable.TiffCodecName())
                {
                    sfdPrinter.Filter += caDiy3D.Properties.Resources.maindlgFiltertiff;
                }
            }

            string path = ShowSaveFileDialog(sfdPrinter, true);
            if (path != "")      //ダイアログボックスでOK
            {
                string extension = System.IO.Path.GetExtension(path);
                // 選択中の印刷項目のページを描き直す (印刷・PDF 出力の後は最後のページが残っている)
                DrawPreview(lstPrintList.SelectedIndex);

                // The format is picked by exact, case-sensitive comparison of the extension; one
                // matching none of the four writes no file but still returns true.
                if (extension == StringTable.BmpExtension())
                {
                    exportBitmap.Save(path, ImageFormat.Bmp);
                }
                else if (extension == StringTable.JpgExtension())
                {
                    exportBitmap.Save(path, ImageFormat.Jpeg);
                }
                else if (extension == StringTable.PngExtension())
                {
                    exportBitmap.Save(path, ImageFormat.Png);
                }
                else if (extension == StringTable.TifExtension())
                {
                    exportBitmap.Save(path, ImageFormat.Tiff);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// ダイアログから保存ファイル名を返す。
        /// </summary>
        /// <param name="dlgs"></param>
        /// <param name="arg"></param>
        /// <returns></returns>
        private string ShowSaveFileDialog(SaveFileDialog dlgs, bool arg = true)
        {
            string path = "";
            // Replaced by the loop below. Each pass returns "" on cancel and accepts a path that
            // does not exist. An existing read-only file shows a warning and reopens the dialog.
            // An existing file that may be overwritten needs a Yes, where No is the default and
            // reopens the dialog. If overwriting is refused and arg is true, GetFileName may
            // supply an alternative that is not read-only; otherwise the dialog reopens.
            dlgs.OverwritePrompt = false;       //ファイルの上書きアラートを出さない
            while (true)
            {
                if (path != "")                         // 上書き禁止でやり直しの場合
                {
                    // On a retry the dialog reopens at the previous folder and name, with the
                    // extension left out so the filter adds it again.
                    dlgs.InitialDirectory = Path.GetDirectoryName(path);        //初期フォルダ
                    dlgs.FileName = Path.GetFileNameWithoutExtension(path);     //初期ファイル名
                }
                if (dlgs.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return "";
                }
                path = GetFilePathWithExtension(dlgs);
                if (File.Exists(path))
                {
                    // ファイルの属性（読み取り専用）をチェックする。
                    if ((File.GetAttributes(path) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        System.Windows.MessageBox.Show(String.Format(caDiy3D.Properties.Resources.mainmsgFileReadonly, Path.GetFileName(path)),
                            dlgs.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                    else if (CanOverwriteFile(path))
                    {
                        if (System.Windows.MessageBox.Show(String.Format(caDiy3D.Properties.Resources.mainmsgFileOverwrite, Path.GetFileName(path)),
                             dlgs.Title, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No)
                             != MessageBoxResult.No)
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (arg)
                        {

                                string dummyPath = GetFileName(path);
                                if (dummyPath != "")      //ダイアログボックスでOK
                                {
                                    path = dummyPath;

                                    // ここでもファイルの属性（読み取り専用）をチェックする。
                                    if (File.Exists(path))
                                    {
                                        if ((File.GetAttributes(path) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                                        {
                                            System.Windows.MessageBox.Show(String.Format(caDiy3D.Properties.Resources.mainmsgFileReadonly, Path.GetFileName(path)),
                                                dlgs.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                                            continue;
                                        }
                                    }
                                    break;
                                }
                                continue;
                        }
                        continue;
                    }
                }
                else
                {
                    break;
                }
            }
            return path;
        }

        /// <summary>
        /// 引数のダイアログからファイルの完全なパスを取得する（拡張子が無ければ付与する）
        /// </summary>
        /// <param name="dialog"></param>
        /// <returns></returns>
        private string GetFilePathWithExtension(SaveFileDialog dialog)
        {
            string[] splitFilter = dialog.Filter.Split('|');

            // |を除外した拡張子配列を作成
            string[] extensions = new string[splitFilter.Count() / 2];

            int j = 0;

            for (int i = 0; i < splitFilter.Count(); i++)
            {
                if (i % 2 == 1)
                {
                    extensions[j] = splitFilter[i].Replace(StringTable.FilterWildcard(), "");
                    j++;
                }
            }

            // 拡張子を置き換え
            return Path.ChangeExtension(dialog.FileName, extensions[dialog.FilterIndex - 1]);
        }

        private void OnExitClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Adds an arrow comment and makes it the only selection. Its tip is anchored at the first
        /// selected object, or at the view center dropped to Y=0, and its text is placed 0.05 off
        /// on each axis. The text is turned to face the current standard view, and the comment is
        /// put in move mode on the top layer with its text box focused.
        /// </summary>
        private void OnAddCommentClick(object sender, RoutedEventArgs e)
        {
            tbtnzoomOut.IsChecked = false;
            tbtnSubPick.IsChecked = false;

            ArrowComment newObj;

            if (!CanEdit())
                return;

            Vector3 vCenter;
            vCenter = Vector3.Zero;
            if (d3oTmpUi.Count > 0)					// 選択されたオブジェクトが存在する場合
            {
                vCenter = d3oTmpUi[0].Location;		// 作成位置は選択オブジェクトを基準
            }
            else
            {
                vCenter = new Vector3((float)cdy3dview.vCenter.X, 0, (float)cdy3dview.vCenter.Z);
            }

            foreach (SceneObject obj in d3oList)
                obj.Selected = false;


            newObj = new ArrowComment();

            newObj.SetHDC(wglMain);
            newObj.CommentText = StringTable.DefaultCommentText();
            newObj.ResetText();

            // ビューに従ってテキストを回転する。
            Vector3 axis = new Vector3(0, 0, 0);
            switch (cdy3dview.viewMode)
            {
                case ViewMode.eViewTop:     			// 平面図
                    newObj.Location = new Vector3(vCenter.X + 0.05f, vCenter.Y + 0.05f, vCenter.Z - 0.05f);
                    axis.X = 1;
                    // Lays the text flat for the top view. For theta from 45 up to 315 it is then
                    // turned 90, 180 or 270 degrees about Y in 90-degree bands. In q *
                    // newObj.Quaternion the flat tilt is applied first and the Y turn second;
                    // theta below 45 or from 315 gets no turn.
                    newObj.Quaternion = Quaternion.FromAxisAngle(axis, (float)(3 * Math.PI / 2));	// 270度

                    axis.X = 0;
                    axis.Y = 1;
                    if (cdy3dview.theta >= 45 && cdy3dview.theta < 135)
                    {
                        newObj.Location = new Vector3(vCenter.X - 0.05f, vCenter.Y + 0.05f, vCenter.Z - 0.05f);
                        Quaternion q = Quaternion.FromAxisAngle(axis, (float)(Math.PI / 2));
                        newObj.Quaternion = q * newObj.Quaternion;
                    }
                    else if (cdy3dview.theta >= 135 && cdy3dview.theta < 225)
                    {
                        newObj.Location = new Vector3(vCenter.X - 0.05f, vCenter.Y + 0.05f, vCenter.Z + 0.05f);
                        Quaternion q = Quaternion.FromAxisAngle(axis, (float)(Math.PI));
                        newObj.Quaternion = q * newObj.Quaternion;
                    }
                    else if (cdy3dview.theta >= 225 && cdy3dview.theta < 315)
                    {
                        newObj.Location = new Vector3(vCenter.X + 0.05f, vCenter.Y + 0.05f, vCenter.Z + 0.05f);
                        Quaternion q = Quaternion.FromAxisAngle(axis, (float)(3 * Math.PI / 2));
                        newObj.Quaternion = q * newObj.Quaternion;
                    }
                    break;
                case ViewMode.eViewBottom:              // 底面図
                    newObj.Location = new Vector3(vCenter.X + 0.05f, vCenter.Y - 0.05f, vCenter.Z + 0.05f);
                    axis.X = 1;
                    // For the bottom view the text is tilted 90 degrees about X the other way and
                    // turned about Y in the same theta bands as the top view, with its own
                    // offsets.
                    newObj.Quaternion = Quaternion.FromAxisAngle(axis, (float)(Math.PI / 2));		// 90度

                    axis.X = 0;
                    axis.Y = 1;
                    if (cdy3dview.theta >= 45 && cdy3dview.theta < 135)
                    {
                        newObj.Location = new Vector3(vCenter.X + 0.05f, vCenter.Y - 0.05f, vCenter.Z - 0.05f);
                        Quaternion q = Quaternion.FromAxisAngle(axis, (float)(Math.PI / 2));
                        newObj.Quaternion = q * newObj.Quaternion;
                    }
                    else if (cdy3dview.theta >= 135 && cdy3dview.theta < 225)
                    {
                        newObj.Location = new Vector3(vCenter.X - 0.05f, vCenter.Y - 0.05f, vCenter.Z - 0.05f);
                        Quaternion q = Quaternion.FromAxisAngle(axis, (float)(Math.PI));
                        newObj.Quaternion = q * newObj.Quaternion;
                    }
                    else if (cdy3dview.theta >= 225 && cdy3dview.theta < 315)
                    {
                        newObj.Location = new Vector3(vCenter.X - 0.05f, vCenter.Y - 0.05f, vCenter.Z + 0.05f);
                        Quaternion q = Quaternion.FromAxisAngle(axis, (float)(3 * Math.PI / 2));
                        newObj.Quaternion = q * newObj.Quaternion;
                    }
                    break;
                case ViewMode.eViewLeft:                // 左側面図
                    newObj.Location = new Vector3(vCenter.X + 0.05f, vCenter.Y + 0.05f, vCenter.Z - 0.05f);
                    axis.Y = 1;
                    newObj.Quaternion = Quaternion.FromAxisAngle(axis, (float)(Math.PI / 2));       // 90度
                    break;
                case ViewMode.eViewRight:               // 右側面図
                    newObj.Location = new Vector3(vCenter.X - 0.05f, vCenter.Y + 0.05f, vCenter.Z + 0.05f);
                    axis.Y = 1;
                    newObj.Quaternion = Quaternion.FromAxisAngle(axis, (float)(3 * Math.PI / 2));   // 270度
                    break;
                case ViewMode.eViewFront:               // 正面図
                    newObj.Location = new Vector3(vCenter.X + 0.05f, vCenter.Y + 0.05f, vCenter.Z + 0.05f);
                    // Front view text keeps the default orientation; only the offset is set.
                    break;
                case ViewMode.eViewBack:                // 背面図
                    newObj.Location = new Vector3(vCenter.X - 0.05f, vCenter.Y + 0.05f, vCenter.Z - 0.05f);
                    axis.Y = 1;
                    newObj.Quaternion = Quaternion.FromAxisAngle(axis, (float)(Math.PI));           // 180度
                    break;
                default:
                    newObj.Location = new Vector3(vCenter.X + 0.05f, vCenter.Y + 0.05f, vCenter.Z - 0.05f);
                    break;
            }


            // The arrow tip sits on the anchor and the text sits at the offset location; the tip is
            // kept relative to the text's location.
            newObj.ArrowPoint = vCenter - newObj.Location;
            newObj.LineEndType = ArrowType.eEndQube;
            newObj.Layer = GetTopLayerID();                     // 最前面のLayerを指定する
            newObj.UniqueID = NextSequenceNumber();
            
            
            // コンボボックスが初期化されていなかったら、キャンセルする。
            if (cmbLnStyle.SelectedIndex >= 0 && cmbLnWeight.SelectedIndex >= 0)
            {
                SolidColorBrush lineBrush = (SolidColorBrush)imgDimLineColor.Fill;
                // Copies the swatch color with alpha forced to 1. The width is (index + 1) * 0.5,
                // so index 0 gives 0.5 and index 3 gives 2.0.
                newObj.LineColor = new Color4((float)(lineBrush.Color.R / 255.0f), (float)(lineBrush.Color.G / 255.0f), (float)(lineBrush.Color.B / 255.0f), 1);
                newObj.LinePattern = cmbLnStyle.SelectedIndex;
                newObj.LineWidth = (float)((cmbLnWeight.SelectedIndex + 1) * 0.5);
            }

            
            foreach (SceneObject root in d3oList)
            {
                root.Selected = false;
            }
            d3oList.Add(newObj);

            newObj.Selected = true;
            // The selection is replaced so that only the new comment is selected.
            d3oTmpUi.Clear();
            d3oTmpUi.Add(newObj);


            egMain.Mode = ModelingMode.eModelingMove;
            tbtnTopLayer.IsChecked = true;
            aplayer.Play(SoundType.SoundTypeDim);

            RenderScreen(false);

            // Focus moves to the comment box, which now shows the new comment's text, so the
            // default text can be replaced right away.
            RefreshSelectionControls();
            tbDukeCommentEdit.Focus();

            tabRightPalette.Visibility = Visibility.Hidden;	// Propertiesを表示しない
            tabLabelHome.IsSelected = true;				// HOMEタブを表示する
            CommitModelState(false);
        }

        /// <summary>
        /// Applies the edited text, layer, line style and arrow settings to every selected object,
        /// then stores an undo state. The finally block renders even if applying throws.
        /// </summary>
        private void OnApplyPropertiesClick(object sender, RoutedEventArgs e)
        {
            try
            {
                //
                // 画図・表題欄プロパティの入力を反映する
                //

                // With no layer chosen in the combo each object keeps its own layer.
                LayerListItem thisLayer = cmbLayer.SelectedIndex < 0 ? null : (LayerListItem)lbxLayer.Items[cmbLayer.SelectedIndex];

                foreach (SceneObject d3o in d3oTmpUi)
                {
                    ArrowComment comment = d3o as ArrowComment;
                    _2xDimension dimension = d3o as _2xDimension;

                    // An empty or disabled text box leaves each object's text as it is, so
                    // clearing the box does not erase comments.
                    if (((tbDukeCommentEdit.Text).Length != 0) && tbDukeCommentEdit.IsEnabled)       // 有効かつ入力有りの場合
                    {
                        d3o.CommentText = tbDukeCommentEdit.Text;                            // 文字列の入力を反映
                        // A comment's label and a text board's texture are made again from the new text.
                        d3o.ResetText();
                    }

                    if (thisLayer != null)
                    {
                        d3o.Layer = thisLayer.LayerID;
                    }

                    // Dimensions take two line patterns and an arrow end type from the combo
                    // indexes. Arrow comments take only one pattern, so cmbLnStyle2 and
                    // cmbArrowType do not affect them.
                    if (dimension != null)
                    {
                        SolidColorBrush dimensionBrush = (SolidColorBrush)imgDimLineColor.Fill;
                        dimension.LineColor = new Color4((float)(dimensionBrush.Color.R / 255.0f), (float)(dimensionBrush.Color.G / 255.0f), (float)(dimensionBrush.Color.B / 255.0f), 1);
                        dimension.LinePattern1 = cmbLnStyle.SelectedIndex;
                        dimension.LinePattern2 = cmbLnStyle2.SelectedIndex;
                        dimension.LineWidth = (float)((cmbLnWeight.SelectedIndex + 1) * 0.5);
                        dimension.LineEndType = (ArrowType)cmbArrowType.SelectedIndex;
                        dimension.ResetText();
                    }

                    if (comment != null)
                    {
                        SolidColorBrush commentBrush = (SolidColorBrush)imgDimLineColor.Fill;
                        comment.LineColor = new Color4((float)(commentBrush.Color.R / 255.0f), (float)(commentBrush.Color.G / 255.0f), (float)(commentBrush.Color.B / 255.0f), 1);
                        comment.LinePattern = cmbLnStyle.SelectedIndex;
                        comment.LineWidth = (float)((cmbLnWeight.SelectedIndex + 1) * 0.5);
                    }
                }

                // Objects moved to a hidden layer are deselected before the undo state is stored.
                if (thisLayer != null && !thisLayer.IsLayerVisible)     // 非表示レイヤーの場合は選択を解除する
                {
                    d3oTmpUi.Clear();
                }
                // Stored after the hidden-layer deselection, so the undo state records the cleared
                // selection.
                StoreUndoState(true);

            }
            finally
            {
                Render(RenderMode.RENDER_SCREEN, d3oList, cdy3dview, false);
            }

        }
    }
}
