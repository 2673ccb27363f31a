/*
 * Prints queued print-list pages, keeps page bounds in step with the chosen printer and
 * orientation, renders the scene into bitmaps through OpenGL, and handles the numeric ribbon boxes
 * that move, resize, rotate, cut and label the selected objects. Printing consumes printList from
 * the front and sizes each page from printPrintBoundsRect and the DPI of the printer named in
 * cmbPrinter, which OnPrinterSelectionChanged and OnPaperOrientationChanged refresh before
 * redrawing the preview. Each edit box has a KeyDown handler that acts only on Return: it stops
 * scaleChangeTimer, calls a matching Apply method on targetObjects, selects the box text and calls
 * CommitModelState. The Apply methods and MoveSelectedObjects share myMani, snapValue and
 * balloonInfo, and report bad input through addDialogMsgString and AddInformationDialog. Up and
 * Down keys in the nudge boxes only rewrite the text and leave the objects unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Media;
using System.Printing;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.ComponentModel;
using Microsoft.Win32;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using Fluent;
using App.Strings;
using caDiy3D.Properties;
using TextBox = System.Windows.Controls.TextBox;

namespace caDiy3D
{
	/// <summary>
	/// Lógica de interacción para MainWindow.xaml
	/// </summary>
	public partial class MainWindow : RibbonWindow
	{
		// 印刷イベント
        private void PrintPreviewPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // cmbPrinter items must be Grids whose first child is a TextBlock holding the printer
            // name; this hard cast throws for any other item shape.
            System.Windows.Point dpi = GetPrinterDPI(((TextBlock)((Grid)cmbPrinter.SelectedItem).Children[0]).Text);
            // 印刷するロケーションを作成
            RectangleF dest = new RectangleF();
            // Index 0 of comboStackMode is landscape, so the printable area's width and height are
            // swapped to fit the rotated page.
            dest.X = 0;
            dest.Y = 0;
            dest.Width  = (comboStackMode.SelectedIndex == 0) ? printPrintBoundsRect.Height : printPrintBoundsRect.Width;
            dest.Height = (comboStackMode.SelectedIndex == 0) ? printPrintBoundsRect.Width  : printPrintBoundsRect.Height;
            // PrintableArea is in hundredths of an inch, so scaling by DPI/100 gives printer
            // pixels; e.g. 1100 x 800 at 600 x 600 DPI gives a 6600 x 4800 destination.
            dest.Width  = (int)(dest.Width  * dpi.X / 100.0);
            dest.Height = (int)(dest.Height * dpi.Y / 100.0);
            // DrawPrintPage draws from index 0 of printList into a new printBmp, so it must run before
            // the items it used are removed, and the bitmap's size is taken after it.
            DrawPrintPage(printList, 0);
            // The source rectangle comes from printBmp as DrawPrintPage has just rebuilt it, not
            // from the page size.
            Rectangle src = new Rectangle(0, 0, printBmp.Width, printBmp.Height);

            // Arrangement 0 puts one item on each page, and any other arrangement puts up to four,
            // so the queue can shrink by fewer than four on the last page.
            if (comboPrintArrangement.SelectedIndex == 0)
                printList.RemoveAt(0);
            else
                for (int i = 0; i < 4; ++i)
                    if (printList.Count > 0) printList.RemoveAt(0);

            // The lock exposes printBmp's pixel buffer through Scan0, which myBitmap is built over
            // next.
            BitmapData srcData = printBmp.LockBits(src, ImageLockMode.ReadOnly, printBmp.PixelFormat);
            // myBitmap uses printBmp's size, stride and pixel format over the locked Scan0
            // pointer, so it is drawn before UnlockBits runs.
            Bitmap myBitmap = new Bitmap(printBmp.Width, printBmp.Height, srcData.Stride, printBmp.PixelFormat, srcData.Scan0);

            // Pixel units keep the destination rectangle in the printer-pixel sizes computed above
            // instead of the default display units.
            e.Graphics.PageUnit = GraphicsUnit.Pixel;
            e.Graphics.DrawImage(
                myBitmap,
                dest,
                new Rectangle(0, 0, printBmp.Width, printBmp.Height),
                GraphicsUnit.Pixel);
            // The lock is released only after DrawImage has read the pixels through myBitmap.
            printBmp.UnlockBits(srcData);
            // PrintDocument raises this handler again while HasMorePages is true, so pages keep
            // printing until every queued item has been removed.
            if (printList.Count == 0)
                e.HasMorePages = false;
            else
                e.HasMorePages = true;

            myBitmap.Dispose();
        }
		/// <summary>
		/// Points printDocument1 at the chosen printer, reloads its printable and paper bounds,
		/// resizes real-size cameras to those bounds and redraws the preview.
		/// </summary>
		private void OnPrinterSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            // A non-Grid or empty selection leaves all print settings as they were.
            Grid printerGrid = cmbPrinter.SelectedItem as Grid;
            if (printerGrid == null) return;
            TextBlock lableName = (TextBlock)printerGrid.Children[0];

            // The printer name is set first, because the PrintableArea and PaperSize reads that
            // follow come from that printer's default page settings.
            printDocument1.PrinterSettings.PrinterName = lableName.Text;
            // printPrintBoundsRect is the shared value that PrintPreviewPage and SetRealSize size
            // pages from.
            printPrintBoundsRect = printDocument1.DefaultPageSettings.PrintableArea;
            // The page bounds start at the origin and take the full paper size, so they include
            // the margins that PrintableArea leaves out.
            printPageBoundsRect = new System.Drawing.Rectangle(0, 0, this.printDocument1.DefaultPageSettings.PaperSize.Width, this.printDocument1.DefaultPageSettings.PaperSize.Height);

            // リストに表示されているカメラのサイズ
            foreach (PrintListItem aListItem in lstPrintList.Items)
                if (aListItem.Camera.RealPrintFrameMode)
                    aListItem.Camera.SetRealSize(printPrintBoundsRect, comboStackMode.SelectedIndex, comboPrintArrangement.SelectedIndex);

            // プレビュー (the chosen printer is kept even when no page is selected)
            if (lstPrintList.SelectedIndex >= 0)
                DrawPreview(lstPrintList.SelectedIndex);
		}
		/// <summary>
		/// Sets landscape from comboStackMode, recomputes real-size cameras for the new orientation
		/// and redraws the preview of the selected page.
		/// </summary>
		private void OnPaperOrientationChanged(object sender, SelectionChangedEventArgs e)
		{
            // Returns early while lstPrintList is still null, before any print setting is touched.
            if (lstPrintList == null) return;
            // Index 0 means landscape here, the same rule PrintPreviewPage uses when it swaps the
            // page's width and height.
            printDocument1.DefaultPageSettings.Landscape = ((comboStackMode.SelectedIndex == 0) ? true : false);

			// リストにあるカメラのサイズを計算しなおす
            foreach (PrintListItem aListItem in lstPrintList.Items)
				if (aListItem.Camera.RealPrintFrameMode)
					aListItem.Camera.SetRealSize(printPrintBoundsRect, comboStackMode.SelectedIndex, comboPrintArrangement.SelectedIndex);

			// With no page selected there is nothing to preview, but the new sizes are kept.
			if (lstPrintList.SelectedIndex >= 0)
				DrawPreview(lstPrintList.SelectedIndex);
		}
        /// <summary>
        /// Any other print option change only redraws the preview of the selected page, if there is
        /// one.
        /// </summary>
        private void OnPrintSettingsChanged(object sender, EventArgs e)
        {
            if (lstPrintList.SelectedIndex >= 0)
                DrawPreview(lstPrintList.SelectedIndex);
        }

        /// <summary>
        /// Static forwarder to PrinterHelper.GetMarginBounds; PageBounds and dpi are passed by
        /// reference, so the helper can update the caller's values.
        /// </summary>
        public static Rectangle MarginBounds(string PrinterName, ref Rectangle PageBounds, ref System.Windows.Point dpi)
        {
            return MainWindow.PrinterHelper.GetMarginBounds(PrinterName, ref PageBounds, ref dpi);
        }
        /// <summary>
        /// Static forwarder to PrinterHelper.GetDpi for the named printer; PrintPreviewPage uses
        /// its X and Y to turn hundredths of an inch into pixels.
        /// </summary>
        public static System.Windows.Point GetPrinterDPI(string PrinterName)
        {
            return MainWindow.PrinterHelper.GetDpi(PrinterName);
        }

        /// <summary>
        /// Renders aObjList through aCamera into aBmp at the bitmap's own size, using the current
        /// framebuffer on OpenGL below version 3 and an offscreen framebuffer otherwise.
        /// </summary>
        private void CaptureSceneBitmap(
            ref Bitmap aBmp,
            List<SceneObject> aObjList,
            ViewCamera aCamera)
        {
            // The ids start at zero so the finally block can pass them to the delete calls even
            // when setup stops partway.
            UInt32 renderBuffer = 0;
            UInt32 depthBuffer = 0;
            UInt32 frameBuffer = 0;

            // Before the window has loaded, aBmp is returned unchanged.
            if (!isWindowLoaded) return;

            // glPrint takes the bitmap's size so DrawScene renders at exactly the pixel count that
            // ReadPixels then copies.
            glPrint.Width = (double)aBmp.Width;
            glPrint.Height = (double)aBmp.Height;

            // Below version 3 the scene is drawn and read back from the current framebuffer, with
            // no renderbuffers created.
            if (GetOpenGLVersion() < 3)
            {
                // Scene outlines are switched off only while capturing and restored afterwards
                // from the saved flag.
                bool bSceneOutlineMode = myOption.SceneOutlineEnabled;
                myOption.SceneOutlineEnabled = false;
                DrawScene(RenderMode.RENDER_IMAGE, aObjList, aCamera, false);
                // ReadPixels writes four bytes per pixel in BGRA order, so aBmp must be a 32-bit
                // format for the rows to line up.
                BitmapData data = aBmp.LockBits(
                    new System.Drawing.Rectangle(0, 0, (int)glPrint.Width, (int)glPrint.Height),
                    System.Drawing.Imaging.ImageLockMode.ReadWrite, aBmp.PixelFormat);
                GL.ReadPixels(
                    0, 0,
                    (int)glPrint.Width, (int)glPrint.Height,
                    // まずBGRA固定
                    OpenTK.Graphics.OpenGL.PixelFormat.Bgra,
                    PixelType.UnsignedByte,
                    data.Scan0);
                aBmp.UnlockBits(data);
                // OpenGL returns rows bottom-up, and rotating 180 degrees then mirroring on X
                // flips the image vertically so it reads top-down.
                aBmp.RotateFlip(RotateFlipType.Rotate180FlipX);
                myOption.SceneOutlineEnabled = bSceneOutlineMode;
                return;
            }

            // Each GL object made in this block is deleted in finally, even if drawing or reading
            // throws.
            try
            {
                // The outline flag is saved before any GL call so it can be restored once the
                // image has been read.
                bool bSceneOutlineMode = myOption.SceneOutlineEnabled;
                myOption.SceneOutlineEnabled = false;
                // レンダーバッファとして使うために描画の色用のバッファを用意する
                GL.GenRenderbuffers(1, out renderBuffer);
                // The colour renderbuffer is RGBA8 at the bitmap's size and becomes the image that
                // is read back.
                GL.BindRenderbuffer(RenderbufferTarget.RenderbufferExt, renderBuffer);
                GL.RenderbufferStorage(RenderbufferTarget.RenderbufferExt, RenderbufferStorage.Rgba8, (int)glPrint.Width, (int)glPrint.Height);

                // 深さテスト用のバッファを用意して
                GL.GenRenderbuffers(1, out depthBuffer);
                // A 24-bit depth renderbuffer at the same size lets depth testing work while
                // drawing offscreen.
                GL.BindRenderbuffer(RenderbufferTarget.RenderbufferExt, depthBuffer);
                GL.RenderbufferStorage(RenderbufferTarget.RenderbufferExt, RenderbufferStorage.DepthComponent24, (int)glPrint.Width, (int)glPrint.Height);

                // レンダリングバッファ
                GL.GenFramebuffers(1, out frameBuffer);
                // Both renderbuffers are attached to a new framebuffer, which is then bound again
                // just before drawing so the scene goes to it and not to the window.
                GL.BindFramebuffer(FramebufferTarget.Framebuffer, frameBuffer);
                GL.FramebufferRenderbuffer(FramebufferTarget.Framebuffer, FramebufferAttachment.ColorAttachment0, RenderbufferTarget.RenderbufferExt, renderBuffer);
                GL.FramebufferRenderbuffer(FramebufferTarget.Framebuffer, FramebufferAttachment.DepthAttachment, RenderbufferTarget.RenderbufferExt, depthBuffer);
 
                // フレームバッファを変更して上のレンダーバッファに直接描画を行う。
                GL.BindFramebuffer(FramebufferTarget.Framebuffer, frameBuffer);

                // The scene is drawn into the offscreen buffers at glPrint's size.
                DrawScene(RenderMode.RENDER_IMAGE, aObjList, aCamera, false);

               // 描画したイメージを読み込む
                BitmapData data = aBmp.LockBits(
                    new System.Drawing.Rectangle(0, 0, (int)glPrint.Width, (int)glPrint.Height),
                    System.Drawing.Imaging.ImageLockMode.ReadWrite, aBmp.PixelFormat);
                // The pixels are read while the offscreen framebuffer is still bound, so they come
                // from the colour renderbuffer.
                GL.ReadPixels(
                    0, 0,
                    (int)glPrint.Width, (int)glPrint.Height,
                    // まずBGRA固定
                    OpenTK.Graphics.OpenGL.PixelFormat.Bgra,
                    PixelType.UnsignedByte,
                    data.Scan0);
                aBmp.UnlockBits(data);
                // Same vertical flip as the older path, from OpenGL's bottom-up rows to the
                // bitmap's top-down rows.
                aBmp.RotateFlip(RotateFlipType.Rotate180FlipX);
                myOption.SceneOutlineEnabled = bSceneOutlineMode;

                // フレームバッファを戻す。使わないと表示されなくなる
                GL.BindFramebuffer(FramebufferTarget.Framebuffer, 0);
                // Framebuffer 0 is rebound before this point; per the comment above, skipping that
                // leaves the window showing nothing.
                data = null;
            }
            finally
            {
                // 全部消す
                GL.DeleteRenderbuffers(1, ref renderBuffer);
                GL.DeleteRenderbuffers(1, ref depthBuffer);
                // Deleting all three ids here frees the offscreen buffers on every exit from the
                // try block.
                GL.DeleteFramebuffers(1, ref frameBuffer);
            }

        }

        // 前回のAABBの値をリセットする
        private void RefreshDimensionFields()
        {
            // The AABB test transform is moved to the selection centre and given the manipulator's
            // rotation before the fields are reset.
            testTrans_AABB.Location = GetSelectionCenter(false);
            testTrans_AABB.Quaternion = myMani.ManipulatorQuate;

            // Clearing snapValue and setting the three move boxes to zero means a later Return
            // moves by zero unless the user types new values.
            snapValue = 0.0F;
            textAABB_Longest.Text = UnitConverter.f2mmStrFullmm(0.0F);
            textAABB_Middle.Text = UnitConverter.f2mmStrFullmm(0.0F);
            textAABB_Shortest.Text = UnitConverter.f2mmStrFullmm(0.0F);
            this.textAABB_Longest_Spin.IsEnabled = true;
            this.textAABB_Middle_Spin.IsEnabled = true;
            this.textAABB_Shortest_Spin.IsEnabled = true;
            // Size, round-size and cut-angle fields are filled only for a single selection; other
            // counts show default texts instead.
            if (targetObjects.Count == 1)
            {
                // For a dimension object the X boxes show half of Size.X, matching
                // ApplyLengthInput, which doubles input for that type.
                if (targetObjects[0].ModelType != ModelType.eModelTypeDimension)
                {
                    textAABB_X1.Text = UnitConverter.f2mmStrFullmm(targetObjects[0].Size.X);
                    textAABB_X0.Text = UnitConverter.f2mmStrFullmm(targetObjects[0].Size.X);
                }
                else
                {
                    textAABB_X1.Text = UnitConverter.f2mmStrFullmm(targetObjects[0].Size.X / 2);
                    textAABB_X0.Text = UnitConverter.f2mmStrFullmm(targetObjects[0].Size.X / 2);
                }
                // The Y boxes show Size.Z, the object's vertical extent, not Size.Y.
                textAABB_Y1.Text = UnitConverter.f2mmStrFullmm(targetObjects[0].Size.Z);
                textAABB_Y0.Text = UnitConverter.f2mmStrFullmm(targetObjects[0].Size.Z);
                // GetRoundSize is read with indices 0 to 3 to fill the X, Y, Z and D round-size
                // boxes.
                InDim1Rd_X.Text = UnitConverter.f2mmStrFullmm(targetObjects[0].GetRoundSize(0));
                InDim1Rd_Y.Text = UnitConverter.f2mmStrFullmm(targetObjects[0].GetRoundSize(1));
                InDim1Rd_Z.Text = UnitConverter.f2mmStrFullmm(targetObjects[0].GetRoundSize(2));
                InDim1Rd_D.Text = UnitConverter.f2mmStrFullmm(targetObjects[0].GetRoundSize(3));

                // The three cut-angle boxes are zeroed first and then LoadCutAngles fills them
                // from the object.
                textCutAngle_0_Y.Text = UnitConverter.Rad2DegStrFull(0.0F);
                textCutAngle_0_Z.Text = UnitConverter.Rad2DegStrFull(0.0F);
                textCutAngle_0_XZ.Text = UnitConverter.Rad2DegStrFull(0.0F);

                // LoadCutAngles needs a four-element array passed by reference; its contents are
                // not used here.
                float[] animationValue = new float[4];
                LoadCutAngles(targetObjects[0], ref animationValue);

                // Every size, cut-angle and rotation spinner is enabled for a single object.
                textAABB_Dx.IsEnabled = true;
                textCutAngle_0_Y_Spin.IsEnabled = true;
                textCutAngle_0_Z_Spin.IsEnabled = true;
                textCutAngle_0_XZ_Spin.IsEnabled = true;

                textAABB_X1_Spin.IsEnabled = true;
                textAABB_X0_Spin.IsEnabled = true;
                textAABB_Y1_Spin.IsEnabled = true;
                textAABB_Y0_Spin.IsEnabled = true;

                textRotate_Y_Spin.IsEnabled = true;
                textRotate_X_Spin.IsEnabled = true;
                textRotate_Z_Spin.IsEnabled = true;
                textRotate_A_Spin.IsEnabled = true;
            }
            else
            {
                // With none or several objects selected, the size and rotation boxes show the
                // default placeholder texts.
                textAABB_X1.Text = StringTable.DefaultSizeText();
                textAABB_X0.Text = StringTable.DefaultSizeText();
                textAABB_Y1.Text = StringTable.DefaultSizeText();
                textAABB_Y0.Text = StringTable.DefaultSizeText();

                textRotate_Y.Text = StringTable.DefaultAngleText();
                textRotate_X.Text = StringTable.DefaultAngleText();
                textRotate_Z.Text = StringTable.DefaultAngleText();
                textRotate_A.Text = StringTable.DefaultAngleText();

                // Only the Dx box is disabled with several objects; the other spinners keep their
                // state.
                this.textAABB_Dx.IsEnabled = false;
            }
        }

        // モデルのサイズ直接変更
        private bool TryParseLength(string aStr, out float aValue)
        {
            // aValue is zero whenever parsing fails.
            aValue = 0.0F;
            // The filter pattern comes from StringTable and marks the characters to strip before
            // parsing.
            Regex regex = new Regex(StringTable.NumberFilterPattern());
            // Commas become dots first, so a decimal comma reaches the regex and the parser as a
            // dot.
            string tempAABB_str = aStr.Replace(StringTable.Comma(), StringTable.Dot());
            // Everything matching the filter pattern is deleted, not just replaced.
            tempAABB_str = regex.Replace(tempAABB_str, "");
            // Returns false with aValue at zero when the cleaned text is not a float.
            return float.TryParse(tempAABB_str, out aValue);
        }
        private void OnPositionBoxKeyDown(object sender, KeyEventArgs e)
        {
            // Moves the selection by the offsets typed into the Longest, Middle and Shortest boxes
            // when Return is pressed; every key ends in a screen redraw.
            TextBox aTextBox = sender as TextBox;
            addDialogMsgString = "";
            // With nothing selected no redraw happens at all.
            if (targetObjects.Count == 0) return;
            // Stopping scaleChangeTimer keeps a pending timed change from running alongside this
            // edit.
            if (scaleChangeTimer != null) scaleChangeTimer.Stop();
            if (aTextBox != null)
            {
                float moveX = 0.0F;
                float moveY = 0.0F;
                float moveZ = 0.0F;
                // These first reads ignore the parse result; the Return branch parses each box
                // again and checks it.
                UnitConverter.GetText2CalcResult(GetUnitType(), textAABB_Longest.Text, ref moveX);
                UnitConverter.GetText2CalcResult(GetUnitType(), textAABB_Middle.Text, ref moveY);
                UnitConverter.GetText2CalcResult(GetUnitType(), textAABB_Shortest.Text, ref moveZ);
                // Only Return applies the move; other keys just reach the redraw at the end.
                if (e.Key == Key.Return)
                {
                    // Each box is checked in turn, and the first bad one shows the invalid-input
                    // dialog and stops the whole move.
                    if (!UnitConverter.GetText2CalcResult(GetUnitType(), textAABB_Longest.Text, ref moveX))
                    {
                        addDialogMsgString = caDiy3D.Properties.Resources.mainInvalidInputMsg;
                        AddInformationDialog();
                        DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, false);
                        return;
                    }
                    if (!UnitConverter.GetText2CalcResult(GetUnitType(), textAABB_Middle.Text, ref moveY))
                    {
                        addDialogMsgString = caDiy3D.Properties.Resources.mainInvalidInputMsg;
                        AddInformationDialog();
                        DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, false);
                        return;
                    }
                    if (!UnitConverter.GetText2CalcResult(GetUnitType(), textAABB_Shortest.Text, ref moveZ))
                    {
                        addDialogMsgString = caDiy3D.Properties.Resources.mainInvalidInputMsg;
                        AddInformationDialog();
                        DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, false);
                        return;
                    }

                    // Values under 10000 are divided by 1000 here, e.g. 250 becomes 0.25; larger
                    // values pass through unscaled so MoveSelectedObjects can ask for confirmation
                    // and divide them itself.
                    if (moveX < 10000) moveX = moveX / 1000.0F;
                    if (moveY < 10000) moveY = moveY / 1000.0F;
                    if (moveZ < 10000) moveZ = moveZ / 1000.0F;

                    // true asks MoveSelectedObjects to animate the move and show the length
                    // balloon.
                    MoveSelectedObjects(true, moveX, moveY, moveZ);
                    aTextBox.SelectAll();

                    // The move is committed as a model state only after it has been applied.
                    CommitModelState(false);        //Transitionの状態を保存
                }
            }
            // Runs for every key, whether or not Return applied a move.
            DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, false);
        }
        /// <summary>
        /// Moves targetObjects by an offset in the manipulator's frame, optionally animating it
        /// with a balloon, then resets the move boxes and snapValue.
        /// </summary>
        private void MoveSelectedObjects(bool bUpdateInfoBalloon, float originX, float originY, float originZ)
        {
            // Any component of 10000 or more asks for confirmation; Cancel hides the balloon and
            // moves nothing.
            if (originX >= 10000.0F || originY >= 10000.0F || originZ >= 10000.0F)
            {
                if (MessageBox.Show(
                    caDiy3D.Properties.Resources.mainValueLarger10mMsg,
                    caDiy3D.Properties.Resources.mainmsgTtlConf,
                    MessageBoxButton.OKCancel,
                    MessageBoxImage.Exclamation)
                    == MessageBoxResult.Cancel)
                {
                    // Balloonを表示しない
                    balloonInfo.DrawType = BalloonType.typeNone;
                    balloonInfo.DrawRate = 0;
                    DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, false);
                    return;
                }
                // After confirmation only the large components are divided by 1000, because
                // callers have already scaled the smaller ones.
                if (originX >= 10000.0F) originX = originX / 1000.0F;
                if (originY >= 10000.0F) originY = originY / 1000.0F;
                if (originZ >= 10000.0F) originZ = originZ / 1000.0F;
            }

            // drawPlane 1, 2 and 3 take snapValue off Z, Y and X respectively; any other value
            // uses the offset as given.
            Vector3 ChangeSize = new Vector3();
            if (drawPlane == 1)
            {
                ChangeSize = new Vector3(originX, originY, originZ - snapValue);
            }
            else if (drawPlane == 2)
            {
                ChangeSize = new Vector3(originX, originY - snapValue, originZ);
            }
            else if (drawPlane == 3)
            {
                ChangeSize = new Vector3(originX - snapValue, originY, originZ);
            }
            else
            {
                ChangeSize = new Vector3(originX, originY, originZ);
            }
            // The offset is turned into world space by the manipulator's rotation; TransformVector
            // applies only the rotation part of the matrix.
            Matrix4 rotateMatrix = new Matrix4();
            rotateMatrix = Matrix4.CreateFromQuaternion(myMani.ManipulatorQuate);
            ChangeSize = Vector3.TransformVector(ChangeSize, rotateMatrix);
            // A zero-length offset returns here without clearing the boxes or snapValue.
            if (ChangeSize.Length == 0) return;

            // The animated path moves in six steps and shows a balloon; the other path moves in a
            // single step.
            if (bUpdateInfoBalloon)
            {
                string strInfomation = "";
                // If exactly one component is non-zero the balloon shows that component less
                // snapValue; otherwise it shows the rotated offset's length.
                if (originZ != 0.0F && originX == 0.0F && originY == 0.0F)
                    strInfomation = string.Format(StringTable.LengthFormat(), UnitConverter.f2mm(originZ - snapValue));
                else if (originY != 0.0F && originX == 0.0F && originZ == 0.0F)
                    strInfomation = string.Format(StringTable.LengthFormat(), UnitConverter.f2mm(originY - snapValue));
                else if (originX != 0.0F && originY == 0.0F && originZ == 0.0F)
                    strInfomation = string.Format(StringTable.LengthFormat(), UnitConverter.f2mm(originX - snapValue));
                else
                    strInfomation = string.Format(StringTable.LengthFormat(), UnitConverter.f2mm(ChangeSize.Length));

                // The step is halved before each of the first five passes and reused on the last,
                // so the moves add up to the full offset: 1/2 + 1/4 + 1/8 + 1/16 + 1/32 + 1/32 =
                // 1.
                for (int i = 5; i >= 0; --i)
                {
                    // The sixth pass, i == 0, repeats the last 1/32 step instead of halving again.
                    if (i != 0) ChangeSize = ChangeSize / 2;

                    // A single ArrowComment moves by the manipulator handle: 0 shifts Location, 1
                    // calls LocationMove, any other value shifts ArrowPoint.
                    if ((targetObjects.Count == 1) &&
                        (targetObjects[0] as ArrowComment != null))
                    {
                        ArrowComment tempComment = targetObjects[0] as ArrowComment;
                        if (tempComment != null)
                        {
                            if (myMani.ManiLocate == 0)
                                tempComment.Location = tempComment.Location + ChangeSize;
                            else if (myMani.ManiLocate == 1)
                                tempComment.LocationMove(ChangeSize);
                            else
                                tempComment.ArrowPoint = tempComment.ArrowPoint + ChangeSize;
                            // The dialog is refreshed on every step so it follows the comment as
                            // it moves.
                            UpdateDialogClicked();
                        }
                    }
                    else
                    {
                        foreach (SceneObject aObj in targetObjects)
                            aObj.LocationMove(ChangeSize);
                    }
                    // A redraw after each step shows the movement on screen as it happens.
                    DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, true);
                }
                // A single comment object gets no balloon, and myMani.Operation is left unchanged
                // for it.
                if (!(targetObjects.Count == 1 && targetObjects[0].ModelType == ModelType.eModelTypeComment))
                {
                    PlayBalloonAnimation(
                        BalloonType.typeEmpty,
                        new Vector3(),
                        strInfomation);

                    // Operation is reset to 0 once the balloon is started.
                    myMani.Operation = 0;
                }
            }
            else
            {

                // Same ArrowComment handling as the animated path, applied once with the whole
                // offset.
                if (targetObjects.Count == 1 && targetObjects[0] as ArrowComment != null)
                {
                    ArrowComment tempComment = targetObjects[0] as ArrowComment;
                    if (tempComment != null)
                    {
                        if (myMani.ManiLocate == 0)
                            tempComment.Location = tempComment.Location + ChangeSize;
                        else if (myMani.ManiLocate == 1)
                            tempComment.LocationMove(ChangeSize);
                        else
                            tempComment.ArrowPoint = tempComment.ArrowPoint + ChangeSize;
                        UpdateDialogClicked();
                    }
                }
                else
                {
                    foreach (SceneObject aObj in targetObjects)
                        aObj.LocationMove(ChangeSize);
                }
                // One redraw after the single move.
                DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, true);
            }

            // The AABB test transform follows the manipulator's new location after the move.
            testTrans_AABB.Location = myMani.Location;
            // snapValue is cleared and the boxes zeroed so the next Return does not repeat the
            // move.
            snapValue = 0.0F;
            textAABB_Longest.Text = UnitConverter.f2mmStrFullmm(0.0F);
            textAABB_Middle.Text = UnitConverter.f2mmStrFullmm(0.0F);
            textAABB_Shortest.Text = UnitConverter.f2mmStrFullmm(0.0F);
        }

        // モデルのサイズ直接変更（キー入力）
        private void OnNudgeBoxKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Up and Down step the box value by one in the text, e.g. 25 becomes 0.025, then
            // 0.026, and is formatted back; the objects are not changed.
            TextBox aTextBox = sender as TextBox;
            addDialogMsgString = "";
            // Key steps are ignored when nothing is selected.
            if (targetObjects.Count == 0) return;

            if (aTextBox != null)
            {
                float fValue = 0.0F;
                // Text that is not a plain float leaves the box unchanged.
                if (!UnitConverter.GetText2Float(aTextBox.Text, ref fValue)) return;
                // Dividing by 1000 before the step puts the value in the scale that f2mmStrFullmm
                // formats.
                fValue = fValue / 1000.0F;

                // The 0.001 step is one thousandth in this scaled value, i.e. one unit of the
                // typed value.
                if (e.Key == Key.Up) fValue += 0.001F;
                if (e.Key == Key.Down) fValue -= 0.001F;

                // Only arrow keys rewrite the text; any other key leaves it as typed.
                if (e.Key == Key.Up || e.Key == Key.Down) aTextBox.Text = UnitConverter.f2mmStrFullmm(fValue);
            }
        }
        /// <summary>
        /// Return applies the typed length to the first selected object through ApplyLengthInput
        /// and commits the state; every key ends in a redraw.
        /// </summary>
        private void OnLengthBoxKeyDown(object sender, KeyEventArgs e)
        {
            TextBox aTextBox = sender as TextBox;
            addDialogMsgString = "";
            if (targetObjects.Count == 0) return;
            if (scaleChangeTimer != null) scaleChangeTimer.Stop();
            if (aTextBox != null)
            {
                if (e.Key == Key.Return)
                {
                    // true requests the balloon animation for the new length.
                    ApplyLengthInput(true, aTextBox);
                    aTextBox.SelectAll();
                    CommitModelState(false);        //Transitionの状態を保存
                }
            }
            // Runs whatever key was pressed, once the selection check has passed.
            DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, false);
        }
        /// <summary>
        /// Sets one length of the first selected object from aTextBox, refreshes the size boxes and
        /// reports the value by balloon or manipulator text.
        /// </summary>
        private void ApplyLengthInput(bool bUpdateInfoBalloon, TextBox aTextBox)
        {
            float originValue = 0.0F;

            int nDrawPlane = 0;

            addDialogMsgString = "";
            // Parsing uses the current unit type; bad input shows the invalid-input dialog and
            // changes nothing.
            if (!UnitConverter.GetText2CalcResult(GetUnitType(), aTextBox.Text, ref originValue))
            {
                addDialogMsgString = caDiy3D.Properties.Resources.mainInvalidInputMsg;
                AddInformationDialog();
                DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, false);
                return;
            }

            // Values of 10000 or more need confirmation; Cancel hides the balloon and leaves the
            // object as it was.
            if (originValue >= 10000.0F)
            {
                if (MessageBox.Show(
                    caDiy3D.Properties.Resources.mainValueLarger10mMsg,
                    caDiy3D.Properties.Resources.mainmsgTtlConf,
                    MessageBoxButton.OKCancel,
                    MessageBoxImage.Exclamation)
                    == MessageBoxResult.Cancel)
                {
                    // Balloonを表示しない
                    balloonInfo.DrawType = BalloonType.typeNone;
                    balloonInfo.DrawRate = 0;
                    DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, false);
                    return;
                }
            }
            // Unlike MoveSelectedObjects, every value is divided by 1000 here, whether or not it
            // was large.
            originValue = originValue / 1000.0F;

            // The box name picks the side: X0 is 0, X1 is 1, Y0 is 2, Y1 is 3, and any other name
            // stays 0.
            if (aTextBox.Name == StringTable.LengthBoxX0Name())
                nDrawPlane = 0;
            if (aTextBox.Name == StringTable.LengthBoxX1Name())
                nDrawPlane = 1;
            if (aTextBox.Name == StringTable.LengthBoxY0Name())
                nDrawPlane = 2;
            if (aTextBox.Name == StringTable.LengthBoxY1Name())
                nDrawPlane = 3;

            // For ordinary objects, and for the Y sides of any object, the snap size and vector
            // are cleared and the length set as typed.
            if (
                (targetObjects[0].ModelType != ModelType.eModelTypeDimension) ||
                (nDrawPlane >= 2))
            {
                targetObjects[0].SnapSize = new Vector3();
                targetObjects[0].SnapVector = new Vector3();
                targetObjects[0].SetLength(originValue, nDrawPlane);
            }
            else
            {
                // 全長指定
                targetObjects[0].SetLength(originValue * 2.0F, nDrawPlane);
            }

            // The size boxes are refreshed from the object's new Size, halving X for dimensions as
            // RefreshDimensionFields does; e.g. typing 150 in X1 of a dimension sets a length of
            // 0.3 and shows half of it.
            if (targetObjects[0].ModelType != ModelType.eModelTypeDimension)
            {
                textAABB_X1.Text = UnitConverter.f2mmStrFullmm(targetObjects[0].Size.X);
                textAABB_X0.Text = UnitConverter.f2mmStrFullmm(targetObjects[0].Size.X);
            }
            else
            {
                textAABB_X1.Text = UnitConverter.f2mmStrFullmm(targetObjects[0].Size.X / 2);
                textAABB_X0.Text = UnitConverter.f2mmStrFullmm(targetObjects[0].Size.X / 2);
            }
            textAABB_Y1.Text = UnitConverter.f2mmStrFullmm(targetObjects[0].Size.Z);
            textAABB_Y0.Text = UnitConverter.f2mmStrFullmm(targetObjects[0].Size.Z);

            // A dimension's comment text can change with its length, so the dimension box is
            // refreshed from CommentText.
            if (targetObjects[0].ModelType == ModelType.eModelTypeDimension)
                textDimension.Text = targetObjects[0].CommentText;

            // Parsing the text again restores the value from before the division, so the balloon
            // text is formatted from originValue / 1000 below.
            UnitConverter.GetText2CalcResult(GetUnitType(), aTextBox.Text, ref originValue);
            // The balloon text uses the same scaling as the length just applied.
            string strInfomation = string.Format(StringTable.LengthFormat(), UnitConverter.f2mm(originValue / 1000.0F));

            // A dimension's X1 side uses the manipulator operation of X0, and a protractor's Y1
            // side uses that of Y0.
            if ((targetObjects[0].ModelType == ModelType.eModelTypeDimension) &&
                (nDrawPlane == 1))
            {
                nDrawPlane = 0;
            }
            else if (
                (targetObjects[0].ModelType == ModelType.eModelTypeProtractor) &&
                (nDrawPlane == 3))
            {
                nDrawPlane = 2;
            }
            // Operation is stored one above the side index, so X0 becomes 1 and Y1 becomes 4.
            myMani.Operation = nDrawPlane + 1;
            // With animation the balloon shows the length; without it the text goes to the
            // manipulator instead.
            if (bUpdateInfoBalloon)
            {
                PlayBalloonAnimation(BalloonType.typeEmpty, new Vector3(), strInfomation);
            }
            else
            {
                // The value is shown through myMani.Infomation when no balloon is played.
                myMani.Infomation = strInfomation;
            }

            DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, false);
        }
        /// <summary>
        /// Return applies the typed rotation to the selection while automatic recalculation and the
        /// AABB box are off, then rebuilds the AABB and commits.
        /// </summary>
        private void OnAabbInputKeyDown(object sender, KeyEventArgs e)
        {
            TextBox aTextBox = sender as TextBox;
            addDialogMsgString = "";
            if (targetObjects.Count == 0) return;
            if (scaleChangeTimer != null) scaleChangeTimer.Stop();
            if (aTextBox != null)
            {
                if (e.Key == Key.Return)
                {
                    // AutoCalculation is turned off on every target before rotating and turned
                    // back on only after the AABB has been recomputed.
                    foreach (SceneObject aObj in targetObjects)
                    {
                        aObj.AutoCalculation = false;
                    }

                    // AABB ボックス非表示
                    myMani.IsVisible_AABB = false;
                    // The manipulator's AABB box stays hidden while the rotation animates.
                    ApplyRotationInput(true, aTextBox);
                    aTextBox.SelectAll();

                    // Each object's AABB surface data is recomputed once after the whole rotation.
                    foreach (SceneObject aObj in targetObjects)
                    {
                        // The two flags are passed as false and true for every object.
                        aObj.SetSurfaceArea_AABB(false, true);
                        aObj.AutoCalculation = true;
                    }

                    // AABB ボックス表示
                    myMani.IsVisible_AABB = true;

                    // The forced redraw shows the rebuilt AABB box before the state is committed.
                    DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, true);
                    CommitModelState(false);        //Transitionの状態を保存
                }
            }

            // Every key ends with an ordinary redraw, even after the forced one above.
            DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, false);
        }
        /// <summary>
        /// Rotates the selection by the angle typed in aTextBox about the axis its name selects,
        /// animated in halving steps when a balloon is requested.
        /// </summary>
        private void ApplyRotationInput(bool bUpdateInfoBalloon, TextBox aTextBox)
        {
            float originValue = 0.0F;

            int nDrawPlane = 0;

            // Angles are parsed with GetCommaStatus rather than the unit type, since they carry no
            // length unit.
            if (!UnitConverter.GetText2CalcResult(GetCommaStatus(), aTextBox.Text, ref originValue))
            {
                addDialogMsgString = caDiy3D.Properties.Resources.mainInvalidInputMsg;
                AddInformationDialog();
                DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, false);
                return;
            }

            // The balloon text is built before the animation halves originValue, so it shows the
            // full angle.
            string strInfomation = string.Format(StringTable.ValueFormat(), originValue);

            // Dx maps to 3, Dy to 2 and Dz to 1; an unmatched name leaves 0.
            if (aTextBox.Name == StringTable.AabbBoxDxName())
                nDrawPlane = 3;
            if (aTextBox.Name == StringTable.AabbBoxDyName())
                nDrawPlane = 2;
            if (aTextBox.Name == StringTable.AabbBoxDzName())
                nDrawPlane = 1;

            // The animated path rotates in six steps and then shows the balloon; the other path
            // rotates once.
            if (bUpdateInfoBalloon)
            {
                // Same halving scheme as MoveSelectedObjects: 45 is applied as 22.5, 11.25, 5.625,
                // 2.8125, 1.40625 and 1.40625, which add up to 45.
                for (int i = 5; i >= 0; --i)
                {
                    // The sixth pass repeats the previous step rather than halving it again.
                    if (i != 0) originValue = originValue / 2;
                    RotateSelected((double)originValue, nDrawPlane);
                    DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, true);
                }

                // Operation is set to the axis index, not index + 1 as in ApplyLengthInput.
                myMani.Operation = nDrawPlane;
                PlayBalloonAnimation(
                    BalloonType.typeEmpty,
                    new Vector3(),
                    strInfomation);
            }
            else
            {
                // The whole angle is applied in one call when no balloon is wanted.
                RotateSelected((double)originValue, nDrawPlane);
                DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, true);
            }

            // After a rotation the cut-angle boxes show a hyphen instead of a number.
            textCutAngle_0_Y.Text = StringTable.Hyphen();
            textCutAngle_0_Z.Text = StringTable.Hyphen();
            textCutAngle_0_XZ.Text = StringTable.Hyphen();
        }
        /// <summary>
        /// Up and Down step the typed angle by one and write it back with ValueFormat; the objects
        /// are not changed.
        /// </summary>
        private void OnRotationStepKeyDown(object sender, KeyEventArgs e)
        {
            TextBox aTextBox = sender as TextBox;
            if (targetObjects.Count == 0) return;

            if (aTextBox != null)
            {
                float fValue = 0.0F;
                // Text that is not a plain float leaves the box unchanged.
                if (!UnitConverter.GetText2Float(aTextBox.Text, ref fValue)) return;

                // Other keys leave the value, and the check below leaves the text, as typed.
                if (e.Key == Key.Up) fValue++;
                if (e.Key == Key.Down) fValue--;
                if (e.Key == Key.Up || e.Key == Key.Down)
                    aTextBox.Text = string.Format(StringTable.ValueFormat(), fValue);
            }
        }

        // モデルのサイズ直接変更
        private void OnCutAngleKeyDown(object sender, KeyEventArgs e)
        {
            // Return applies the typed cut angle to the first selected object and commits the
            // state; every key ends in a redraw.
            TextBox aTextBox = sender as TextBox;
            addDialogMsgString = "";
            if (targetObjects.Count == 0) return;
            if (scaleChangeTimer != null) scaleChangeTimer.Stop();
            if (aTextBox != null)
            {
                if (e.Key == Key.Return)
                {
                    // true requests the balloon for the new angle.
                    ApplyCutAngleInput(true, aTextBox);
                    aTextBox.SelectAll();
                    CommitModelState(false);        //Transitionの状態を保存
                }
            }
            // Runs for every key once the selection check has passed.
            DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, false);
        }
        /// <summary>
        /// Sets one cut angle on the first selected object from aTextBox, choosing end, cut type
        /// and sign from myLeftButton and the box name.
        /// </summary>
        private void ApplyCutAngleInput(bool bUpdateInfoBalloon, TextBox aTextBox)
        {
            float originValue = 0.0F;

            addDialogMsgString = "";
            // Bad input shows the invalid-input dialog and leaves the angles unchanged.
            if (!UnitConverter.GetText2CalcResult(GetCommaStatus(), aTextBox.Text, ref originValue))
            {
                addDialogMsgString = caDiy3D.Properties.Resources.mainInvalidInputMsg;
                AddInformationDialog();
                DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, false);
                return;
            }
            
            //制限
            if (originValue < 0) originValue = 0.0F;
            else if (originValue > 89) originValue = 89;

            // The angle is clamped to 0 to 89 above before this text is built, e.g. 120 becomes 89
            // and -5 becomes 0.
            string strInfomation = string.Format(StringTable.ValueFormat(), originValue);
            myMani.Infomation = string.Format(StringTable.ValueFormat(), originValue);
            // The balloon is set to empty at full rate so the manipulator shows the value at once.
            balloonInfo.DrawType = BalloonType.typeEmpty;
            balloonInfo.DrawRate = 100;

            // Y, Z, XZ and XZ-minus boxes map to operations 1 to 4; another name keeps the
            // previous Operation, which may match no case below.
            if (aTextBox.Name == StringTable.CutAngleYName())
                myMani.Operation = 1;
            if (aTextBox.Name == StringTable.CutAngleZName())
                myMani.Operation = 2;
            if (aTextBox.Name == StringTable.CutAngleXZName())
                myMani.Operation = 3;
            if (aTextBox.Name == StringTable.CutAngleXZMinusName())
                myMani.Operation = 4;

            // Only the first selected object is cut, whatever the selection count.
            SceneObject targetObject = targetObjects[0];
            // Normal and Back cut end 0 with Plus and Minus types; Left and every other mode cut
            // end 1.
            if (myLeftButton == CuttingMode.eCutNormal)
            {
                // In normal mode Y negates the angle and Z keeps it, on the same PlusY cut; XZ
                // keeps it and XZ-minus negates it.
                switch (myMani.Operation)
                {
                    case 1:
                        targetObject.SetCutAngle(0, CutType.eCutPlusY, -originValue);
                        break;
                    case 2:
                        targetObject.SetCutAngle(0, CutType.eCutPlusY, originValue);
                        break;
                    case 3:
                        targetObject.SetCutAngle(0, CutType.eCutPlusXZ, originValue);
                        break;
                    case 4:
                        targetObject.SetCutAngle(0, CutType.eCutPlusXZ, -originValue);
                        break;
                }
            }
            else if (myLeftButton == CuttingMode.eCutBack)
            {
                // In back mode the Y and Z signs match normal mode, but the XZ signs are swapped.
                switch (myMani.Operation)
                {
                    case 1:
                        targetObject.SetCutAngle(0, CutType.eCutMinusY, -originValue);
                        break;
                    case 2:
                        targetObject.SetCutAngle(0, CutType.eCutMinusY, originValue);
                        break;
                    case 3:
                        targetObject.SetCutAngle(0, CutType.eCutMinusXZ, -originValue);
                        break;
                    case 4:
                        targetObject.SetCutAngle(0, CutType.eCutMinusXZ, originValue);
                        break;
                }
            }
            else if (myLeftButton == CuttingMode.eCutLeft)
            {
                // In left mode each sign is the reverse of normal mode, on end 1.
                switch (myMani.Operation)
                {
                    case 1:
                        targetObject.SetCutAngle(1, CutType.eCutPlusY, originValue);
                        break;
                    case 2:
                        targetObject.SetCutAngle(1, CutType.eCutPlusY, -originValue);
                        break;
                    case 3:
                        targetObject.SetCutAngle(1, CutType.eCutPlusXZ, -originValue);
                        break;
                    case 4:
                        targetObject.SetCutAngle(1, CutType.eCutPlusXZ, originValue);
                        break;
                }
            }
            else
            {
                // The remaining mode uses end 1 with Minus types, with the same signs as left
                // mode.
                switch (myMani.Operation)
                {
                    case 1:
                        targetObject.SetCutAngle(1, CutType.eCutMinusY, originValue);
                        break;
                    case 2:
                        targetObject.SetCutAngle(1, CutType.eCutMinusY, -originValue);
                        break;
                    case 3:
                        targetObject.SetCutAngle(1, CutType.eCutMinusXZ, -originValue);
                        break;
                    case 4:
                        targetObject.SetCutAngle(1, CutType.eCutMinusXZ, originValue);
                        break;
                }
            }
            // LoadCutAngles reloads the angle boxes from the object after the cut.
            float[] animationValue = new float[4];
            LoadCutAngles(targetObject, ref animationValue);

            // The redraw comes before the balloon so the new cut is already on screen.
            DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, false);

            if (bUpdateInfoBalloon)
            {
                PlayBalloonAnimation(BalloonType.typeEmpty, new Vector3(), strInfomation);
            }
        }
        /// <summary>
        /// Return applies the typed comment to the selection through ApplyCommentInput, selects the
        /// text and commits the state.
        /// </summary>
        private void OnCommentKeyDown(object sender, KeyEventArgs e)
        {
            TextBox aTextBox = sender as TextBox;
            addDialogMsgString = "";
            if (targetObjects.Count == 0) return;
            if (scaleChangeTimer != null) scaleChangeTimer.Stop();
            if (aTextBox != null)
            {
                if (e.Key == Key.Return)
                {
                    // true requests the balloon, as in the other Return handlers.
                    ApplyCommentInput(true, aTextBox);
                    aTextBox.SelectAll();
                    CommitModelState(false);        //Transitionの状態を保存
                }
            }
            // Every key ends in a redraw once the selection check has passed.
            DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, false);
        }
	}
}
