/*
 * Builds a text export of the visible scene and handles several main-window display actions:
 * thumbnail capture, text size, layer-colour toggle, language reset, balloon animations,
 * auto-play, full rotation, side-panel folding, select-all and floor-grid brightness.
 * CaptureThumbnail renders a square frame, shrinks it to 256×256 and stores it on acj, whose Tag
 * BuildExportContent later reads and embeds as base64 text. BuildExportContent walks m_Objects and
 * turns each exportable object into a MeshBatch of world vertices, fan-triangulated indices and
 * outline edge pairs. It then writes every batch centred on the X/Z midpoint of the combined
 * bounds. Most handlers change m_Settings or m_Camera and then call Render to redraw. The balloon
 * animation and ProjectToScreen also render and read GL state along the way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Media.Imaging;
using Fluent;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Drawing;
using System.Drawing.Drawing2D;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System.Globalization;
using caDiy3D.Properties;
using App.Strings;
//--------------------------------------------------

using System.Windows.Media.Animation;
using Forms = System.Windows.Forms;                                 //System.Windows.Formsがfluentのcontrolと競合

using caDIY3D_ErrorLog;      //エラーログ


namespace caDiy3D
{
    public partial class MainWindow : RibbonWindow
    {
        #region "エクスポート用テキスト作成"

        /// <summary>
        /// Returns the next brush in layerColors, cycling. The index is advanced before it is read,
        /// so with 3 colours and layerColorIndex at 2 it becomes 3, wraps to 0 and layerColors[0]
        /// is returned.
        /// </summary>
        private System.Windows.Media.Brush NextBrush()
        {
            this.layerColorIndex++;
            if (this.layerColorIndex >= this.layerColors.Count())
                this.layerColorIndex = 0;
            return this.layerColors[this.layerColorIndex];
        }


        /// <summary>
        /// Returns "" when no object yields a triangle. Otherwise it returns one string: a header
        /// section holding the thumbnail, then one block per object with its colour, vertices,
        /// triangles and edge pairs, each part delimited by StringTable fragments. X and Z are
        /// shifted so the bounds' midpoint becomes 0, while Y is written unchanged.
        /// </summary>
        private string BuildExportContent()
        {
            // objects collects one MeshBatch per exported object. The three lists below are
            // replaced with new ones for every included object, so each batch keeps its own lists.
            List<MeshBatch> objects = new List<MeshBatch>();
            List<Vector3> vertices = new List<Vector3>();
            List<int> polygons = new List<int>();
            List<int> lines = new List<int>();
            // The bounds start at the extreme float values so the first included object sets them.
            // They grow over every included object whose mesh is built, including ones later left
            // out for having no triangles.
            float minX = float.MaxValue;
            float minZ = float.MaxValue;
            float maxX = float.MinValue;
            float maxZ = float.MinValue;

            string backgroundImage64Text = "";                                                  //背景画像
            // acj.Tag holds the Bitmap that CaptureThumbnail stores. If nothing has been captured,
            // the cast yields null and the background text stays empty.
            Bitmap thumbnail = this.acj.Tag as System.Drawing.Bitmap;
            if (thumbnail != null)                                                                     //最後にレンダリングされたBitmapが有れば背景画像をbase64テキストに添付
            {
                // The bitmap is written to a file in the temp folder, named by StringTable.czj(),
                // and read back so its file bytes can be base64 encoded.
                string thumbnailPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), StringTable.czj());
                thumbnail.Save(thumbnailPath);
                FileStream thumbnailStream = new FileStream(thumbnailPath, FileMode.Open, FileAccess.Read);
                // The buffer is sized to the file length and filled by a single Read call from
                // offset 0.
                byte[] thumbnailBytes = new byte[thumbnailStream.Length];
                thumbnailStream.Read(thumbnailBytes, 0, (int)thumbnailStream.Length);
                thumbnailStream.Close();  
                backgroundImage64Text = Convert.ToBase64String(thumbnailBytes);  //base64テキストへ格納
            }


            foreach (SceneObject m in m_Objects)
                { 
                SceneObject MeshObject = new SceneObject();

                // An object is exported only if its ModelType is at or below eModelTypeDiyMaterial
                // in enum order, its layer passes CanSelectLayer, and it is neither hidden nor a
                // dummy.
                if (m.ModelType <= ModelType.eModelTypeDiyMaterial && CanSelectLayer(m.Layer) && !m.Hide && !m.Dummy)
                {
                    vertices = new List<Vector3>();
                    polygons = new List<int>();
                    lines = new List<int>();
                    // Polygon models get their mesh from m_MeshStore by model name. A negative
                    // list index means no mesh was generated, and the object is skipped entirely,
                    // bounds included.
                    if (m.ModelType == ModelType.eModelTypePolygon)
                    {
                        PolygonModel CurrentObject = (m as PolygonModel);
                        CurrentObject.ListPolygon = m_MeshStore.GenerateModel(CurrentObject.ModelName);
                        if (CurrentObject.ListPolygon < 0) continue;
                        MeshInfoItem item = m_MeshStore.GetItem(CurrentObject.ListPolygon);
                        // The face data is set on MeshObject, a new SceneObject constructed from
                        // m, not on m itself.
                        MeshObject = new SceneObject(m);
                        MeshObject.SetPolygonFaceInfo(item.MeshVertex, item.MeshFaceInfo);
                    }
                    else if (m.ModelType == ModelType.eModelTypeBoolean)
                    {
                        ModelSource booleanModel = (ModelSource)m;
                        // The boolean and _2xWireMesh branches copy the vertex list element by
                        // element, so SetPolygonFaceInfo receives a new list rather than the
                        // model's own MeshVertex list. The face info is passed as is.
                        List<Vector3> copiedVertices = new List<Vector3>();
                        foreach (var vertex in booleanModel.MeshVertex) 
                        {
                            copiedVertices.Add(vertex);
                        }
                        MeshObject = new SceneObject(m);
                        MeshObject.SetPolygonFaceInfo(copiedVertices, booleanModel.MeshFaceInfo);
                    }                    
                    else
                    {
                        if (m as _2xWireMesh != null)
                        {
                            List<Vector3> copiedVertices = new List<Vector3>();
                            _2xWireMesh wireMesh = m as _2xWireMesh;
                            foreach (var vertex in wireMesh.MeshVertex)
                            {
                                copiedVertices.Add(vertex);
                            }
                            MeshObject = new SceneObject(m);
                            MeshObject.SetPolygonFaceInfo(copiedVertices, wireMesh.MeshFaceInfo);
                        }
                        else
                        {
                            // Every remaining type gets outline faces from SetOutlineFaceInfo,
                            // except DIY material, which keeps the faces it was constructed with.
                            MeshObject = new SceneObject(m);
                            if(MeshObject.ModelType != ModelType.eModelTypeDiyMaterial)    //ユーザー素材は”枠線表示”禁止
                                MeshObject.SetOutlineFaceInfo();
                        }
                    }

                    // The vertices are taken in world coordinates in index order, so the face
                    // indices below refer to positions in this list.
                    for (int j = 0; j < MeshObject.VertexCount; j++)
                    {
                        Vector3 p = MeshObject.WorldVertex(j);
                        vertices.Add(p);
                    }

                    for (int j = 0; j < MeshObject.FaceCount; j++)
                    {
                        FaceInfo info = MeshObject.GetFace(j);

                        //面ごとに3角形に分割する
                        for (int t = 0; t < info.indices.Count() - 2; t++)
                        {
                            // Fan triangulation: a face with indices [a,b,c,d] yields (a,b,c) and
                            // (a,c,d). A face with fewer than 3 indices adds nothing, because
                            // Count()-2 is then 0 or less.
                            polygons.Add(info.indices[0]);
                            polygons.Add(info.indices[t + 1]);
                            polygons.Add(info.indices[t + 2]);
                        }

                        //線分
                        for (int v = 0; v < info.nVertex; v++)
                        {
                            // A lines flag of 1 marks edge v as drawn. Edge v joins indices[v] to
                            // the next index, and the last edge wraps to indices[0], so nVertex 4
                            // gives edges 0-1, 1-2, 2-3 and 3-0.
                            if (info.lines[v] == 1)
                            {
                                int p0 = info.indices[v];
                                int p1 = 0;

                                if (v == info.nVertex - 1)
                                {
                                    p1 = info.indices[0];
                                }
                                else
                                {
                                    p1 = info.indices[v + 1];
                                }

                                lines.Add(p0);
                                lines.Add(p1);
                            }
                        }
                    }

                    // Only X and Z bounds are tracked, because only those axes are centred on
                    // output.
                    float curMinX = MeshObject.GetWorldVertexMin(AxisType.eAxisX).X;
                    if (curMinX < minX) minX = curMinX;
                    float curMinZ = MeshObject.GetWorldVertexMin(AxisType.eAxisZ).Z;
                    if (curMinZ < minZ) minZ = curMinZ;
                    float curMaxX = MeshObject.GetWorldVertexMax(AxisType.eAxisX).X;
                    if (curMaxX > maxX) maxX = curMaxX;
                    float curMaxZ = MeshObject.GetWorldVertexMax(AxisType.eAxisZ).Z;
                    if (curMaxZ > maxZ) maxZ = curMaxZ;

                    if (polygons.Count > 0)           //ポリゴンが0のものは出力しない
                    {                        
                        // The batch keeps these lists directly, with m.Diffuse as its colour.
                        objects.Add(new MeshBatch(vertices, polygons, lines, m.Diffuse));
                    }
                }
            }

            
            if (objects.Count == 0) return "";

            // The wait cursor is shown only when there is something to write, and it is cleared at
            // the end before the text is returned.
            Mouse.OverrideCursor = Cursors.Wait;

            // Midpoint of the X/Z bounds. For example, minX -10 and maxX 30 give cx 10, so a
            // vertex at X 30 is written as 20.
            float cx = (maxX + minX) / 2;
            float cz = (maxZ + minZ) / 2;

            StringBuilder sb = new StringBuilder();
            sb.Append(StringTable.czk());
            sb.Append(StringTable.czl());
            sb.Append(StringTable.czm());
            sb.Append(StringTable.czn());
            sb.Append(StringTable.czo());
            // The base64 thumbnail follows czp(). When no thumbnail exists, only czp() is written.
            sb.Append(StringTable.czp() + backgroundImage64Text);
            sb.Append(StringTable.czn());

            foreach (MeshBatch o in objects)
            {
                // Each object block starts with its colour: R, G, B and A in invariant culture,
                // separated by czt(), with czs() before the entry.
                sb.Append(StringTable.czq());
                sb.Append(StringTable.czr());
                //colordef
                sb.Append(StringTable.czs() + o.Color.R.ToString(CultureInfo.InvariantCulture) + StringTable.czt() + o.Color.G.ToString(CultureInfo.InvariantCulture) + StringTable.czt() + o.Color.B.ToString(CultureInfo.InvariantCulture) + StringTable.czt() + o.Color.A.ToString(CultureInfo.InvariantCulture));
                sb.Append(StringTable.czu());
                sb.Append(StringTable.czv());
                foreach (Vector3 p in o.Vertices)
                {
                    // Each vertex is converted to double by the *1d and formatted with the czw()
                    // format string in invariant culture, so the decimal separator never follows
                    // the user's culture.
                    sb.Append(StringTable.czs() + ((p.X - cx) * 1d).ToString(StringTable.czw(), CultureInfo.InvariantCulture) + StringTable.czt() + (p.Y * 1d).ToString(StringTable.czw(), CultureInfo.InvariantCulture) + StringTable.czt() + ((p.Z - cz) * 1d).ToString(StringTable.czw(), CultureInfo.InvariantCulture));
                }
                sb.Append(StringTable.czu());
                sb.Append(StringTable.czx());
                // Triangles are stored flat in threes. Starting at 2 and stepping by 3, each pass
                // reads one complete triple (i-2, i-1, i).
                for (int i = 2; i < o.Polygons.Count; i += 3)
                {
                    sb.Append(StringTable.czs() + o.Polygons[i - 2].ToString() + StringTable.czt() + o.Polygons[i - 1].ToString() + StringTable.czt() + o.Polygons[i].ToString());
                }

                sb.Append(StringTable.czu());
                sb.Append(StringTable.czy());
                // Edges are stored flat in pairs. Starting at 1 and stepping by 2, each pass reads
                // one pair.
                for (int i = 1; i < o.Lines.Count; i += 2)
                {
                    sb.Append(StringTable.czs() + o.Lines[i - 1].ToString() + StringTable.czt() + o.Lines[i].ToString());
                }

                sb.Append(StringTable.czu());
                sb.Append(StringTable.czn());
            }


            Mouse.OverrideCursor = null;

            return sb.ToString();
        }

        #endregion


        #region "ビットマップ取得"
        /// <summary>
        /// Takes a square capture of glControl by trimming the longer side, so 800×600 becomes
        /// 600×600. It renders in capture mode and reads the frame back as BGRA into a 32bpp ARGB
        /// bitmap. The image is flipped to top-down rows and scaled to 256×256 with bicubic
        /// filtering. The result is stored as acj.Source (a WPF BitmapSource) and acj.Tag (the GDI+
        /// bitmap), which BuildExportContent reads.
        /// </summary>
        private void CaptureThumbnail()
        {
            m_CaptureSize.Width = ((System.Windows.Forms.Control)glControl).Width;
            m_CaptureSize.Height = ((System.Windows.Forms.Control)glControl).Height;
            if (m_CaptureSize.Width > m_CaptureSize.Height)
            {
                m_CaptureSize.Width = m_CaptureSize.Height;
            }
            else
            {
                m_CaptureSize.Height = m_CaptureSize.Width;
            }
            //
            Bitmap bitmap;
            bitmap = new Bitmap((int)m_CaptureSize.Width, (int)m_CaptureSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            // The capture render must come before GL.ReadPixels so the read-back sees this frame.
            this.Render(MainWindow.RenderMode.RENDER_CAPTURE, m_Objects, m_Camera, false);
            System.Drawing.Rectangle bitmapArea;
            bitmapArea = new System.Drawing.Rectangle(0, 0, (int)m_CaptureSize.Width, (int)m_CaptureSize.Height);
            System.Drawing.Imaging.BitmapData bitmapData;
            bitmapData = bitmap.LockBits(bitmapArea, System.Drawing.Imaging.ImageLockMode.ReadWrite, bitmap.PixelFormat);
            // GL reads from (0,0), the bottom-left corner, so the first row copied is the bottom
            // row of the image.
            GL.ReadPixels(0, 0, (int)m_CaptureSize.Width, (int)m_CaptureSize.Height, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, bitmapData.Scan0);
            bitmap.UnlockBits(bitmapData);
            // Rotating 180° and then mirroring in X leaves only a vertical flip, which turns GL's
            // bottom-up rows into top-down rows.
            bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
            System.Drawing.Rectangle destRect;
            destRect = new System.Drawing.Rectangle(0, 0, 256, 256);
            Bitmap destBitmap;
            // new Bitmap(width, height) uses 32bpp ARGB, whose byte order in memory is B, G, R, A,
            // matching the Bgra32 format used at BitmapSource.Create.
            destBitmap = new Bitmap(destRect.Width, destRect.Height);
            System.Drawing.Graphics graphics;
            graphics = System.Drawing.Graphics.FromImage(destBitmap);
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.DrawImage(bitmap, 0, 0, destRect.Width, destRect.Height);
            graphics.Dispose();
            // From here bitmap refers to the 256×256 copy, and that copy becomes acj.Tag.
            bitmap = destBitmap;
            bitmapData = bitmap.LockBits(destRect, System.Drawing.Imaging.ImageLockMode.ReadWrite, bitmap.PixelFormat);
            try
            {
                acj.Source = null;
                int arrayLength;
                // The buffer size is width × height × 4 bytes, so 256×256 gives 262144. The stride
                // comes from the locked data.
                arrayLength = bitmap.Width * bitmap.Height * 4;
                BitmapSource bmp;
                bmp = BitmapSource.Create(bitmap.Width, bitmap.Height, bitmap.HorizontalResolution, bitmap.VerticalResolution, System.Windows.Media.PixelFormats.Bgra32, null, bitmapData.Scan0, arrayLength, bitmapData.Stride);
                RenderOptions.SetBitmapScalingMode(bmp, BitmapScalingMode.Unspecified);
                acj.Source = bmp;
                acj.Tag = bitmap;
               }
            catch
            {
            }
            finally
            {
                // The finally block unlocks the 256×256 bitmap and resets the window cursor even
                // when building the image throws, because the catch above ignores any exception.
                bitmap.UnlockBits(bitmapData);
                base.Cursor = null;
            }
        }
        #endregion

        /// <summary>
        /// This handler and the two below store a text size in m_Settings.ObjectTextSize and then
        /// redraw the screen so the new size shows.
        /// </summary>
        private void SetTextSizeLarge(object sender, System.Windows.RoutedEventArgs e)
        {
            m_Settings.ObjectTextSize = TextSize.e_TextSizeLarge;
            this.Render(MainWindow.RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }

        private void SetTextSizeMedium(object sender, System.Windows.RoutedEventArgs e)
        {
            m_Settings.ObjectTextSize = TextSize.e_TextSizeMedium;
            this.Render(MainWindow.RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }


        private void SetTextSizeSmall(object sender, System.Windows.RoutedEventArgs e)
        {
            m_Settings.ObjectTextSize = TextSize.e_TextSizeSmall;
            this.Render(MainWindow.RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }
        /// <summary>
        /// Flips m_Camera.LayerColorMode and redraws. The azn icon follows the new state, while its
        /// screen tip gets the resource texts named for the opposite state. For example, turning
        /// the mode off sets the off icon and the ColorOnObject title and text.
        /// </summary>
        private void ToggleLayerColorMode(object sender, System.Windows.RoutedEventArgs e)
        {
            string colorOnIcon = StringTable.czh();
            string colorOffIcon = StringTable.czi();

            string strTitleColorOnObject = Properties.Resources.mainsPnlFldrTtipTtlColorOnObject;
            string strDescriptionColorOnObject = Properties.Resources.mainsPnlFldrTtipTxtColorOnObject;
            string strTitleColorOffObject = Properties.Resources.mainsPnlFldrTtipTtlColorOffObject;
            string strDescriptionColorOffObject = Properties.Resources.mainsPnlFldrTtipTxtColorOffObject;
            
            var features = (Fluent.ScreenTip)azn.ToolTip;
            if (m_Camera.LayerColorMode)
            {
                azn.Icon = colorOffIcon;
                features.Title = strTitleColorOnObject;
                features.Text = strDescriptionColorOnObject;
                m_Camera.LayerColorMode = false;
            }
            else
            {
                azn.Icon = colorOnIcon;
                features.Title = strTitleColorOffObject;
                features.Text = strDescriptionColorOffObject;
                m_Camera.LayerColorMode = true;
            }
            this.Render(MainWindow.RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }

        /// <summary>
        /// Calls the toggle handler, with a dummy sender and dummy arguments, only when the
        /// camera's mode differs from enabled. The icon and tip therefore change along with the
        /// mode, and a call with the current value does nothing.
        /// </summary>
        private void SetLayerColorMode(bool enabled)
        {
            if (m_Camera.LayerColorMode != enabled)
            {
                ToggleLayerColorMode(new object(), new System.Windows.RoutedEventArgs());
            }
        }
      
        /// <summary>
        /// Handles a language pick. It returns when nothing is selected or the current culture is
        /// picked. It asks for confirmation, defaulting to No, then checks CanChangeLanguage and
        /// ConfirmDiscardChanges. Any refusal resets the combo box to app.curCulture. That reset
        /// raises SelectionChanged again, but the second call stops at the Equals check, so it does
        /// not loop.
        /// </summary>
        private void OnLanguageChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            System.Windows.Controls.ComboBox comboBox = sender as System.Windows.Controls.ComboBox;
            if (comboBox.SelectedItem == null)
            {
                return;
            }
            App app = Application.Current as App;
            CultureInfo cultureInfo = comboBox.SelectedItem as CultureInfo;
            if (app.curCulture.Equals(cultureInfo))
            {
                return;
            }
            if (System.Windows.MessageBox.Show(caDiy3D.Properties.Resources.mainmsgLanguageChange, caDiy3D.Properties.Resources.mainmsgTtlConf, MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No) == MessageBoxResult.No)
            {
                comboBox.SelectedItem = app.curCulture;
                return;
            }
            if (!CanChangeLanguage())
            {
                comboBox.SelectedItem = app.curCulture;
                return;
            }
            if (!this.ConfirmDiscardChanges())
            {
                comboBox.SelectedItem = app.curCulture;
                return;
            }
            try
            {
                // The wait cursor is set and DoEvents runs so the cursor shows before the long
                // reset starts.
                base.Cursor = Cursors.Wait;
                ModelUtility.DoEvents();
                // The culture is applied to the app, to the Fluent ribbon localization and to
                // CultureResources, and saved to the settings XML, before the info panels, readme,
                // printers, standards and controls are reloaded.
                app.curCulture = new CultureInfo(cultureInfo.Name);
                Fluent.Ribbon.Localization.Culture = new CultureInfo(app.curCulture.Name);
                CultureResources.ChangeCulture(app.curCulture);
                m_Settings.Culture = app.curCulture.Name;
                m_Settings.SaveToXmlFile();
                ShowSystemInfo();
                ShowUserInfo();
                LoadReadmeText();
                LoadPrinterList();
                m_StandardManager = new _2xStandardManager();
                m_StandardManager.LoadFile();
                InitializeControls();
                // The open document is discarded: file name, objects, selection and reset text are
                // cleared, and the aev and aew toggles are unchecked.
                sFileName = "";
                m_Objects.Clear();
                m_SelectedObjects.Clear();
                m_LanguageResetText = "";
                if (((System.Windows.Controls.Primitives.ToggleButton)this.aev).IsChecked == true)
                {
                    ((System.Windows.Controls.Primitives.ToggleButton)this.aev).IsChecked = new bool?(false);
                }
                if (((System.Windows.Controls.Primitives.ToggleButton)this.aew).IsChecked == true)
                {
                    ((System.Windows.Controls.Primitives.ToggleButton)this.aew).IsChecked = new bool?(false);
                }
                InitializeLayerList();
                UpdateDisableReasons();
                ((DropDownButton)this.afm).Header = caDiy3D.Properties.Resources.mainmenuspBtnObjPut;
                // The click handler is switched from DropSelectionOnObjectBelow to PutSelectionOnFloor.
                this.afm.Click -= new RoutedEventHandler(DropSelectionOnObjectBelow);
                // Removing a handler that is not attached does nothing, so this switch is safe to
                // repeat on every language change.
                this.afm.Click += new RoutedEventHandler(PutSelectionOnFloor);
                ((DropDownButton)this.afm).LargeIcon = StringTable.czf();
                ((DropDownButton)this.afm).Icon = StringTable.czf();
                // The put button's screen tip title, text and image are set back to the floor
                // variant.
                this.PutButtonScreenTip.Title = caDiy3D.Properties.Resources.mainmenuTtipTtlPutFloor;
                this.PutButtonScreenTip.Text = caDiy3D.Properties.Resources.mainmenuTtipTxtPutFloor;
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.UriSource = new Uri(StringTable.czg(), UriKind.Relative);
                bitmapImage.EndInit();
                this.PutButtonScreenTip.Image = bitmapImage;
                // A new ViewCamera resets the view. The fader is rebuilt with the DPI scale and
                // its texture, and is enabled according to the StumpMenu setting.
                this.m_Camera = null;
                this.m_Camera = new ViewCamera();
                this.m_DrawFader = new DrawFader();
                this.m_DrawFader.SetDpiScale(this.dpiScale);
                this.m_DrawFader.LoadTexture();
                this.m_DrawFader.IsEnabled = this.m_Settings.StumpMenu;
                this.baf.SelectedIndex = 0;
                this.bae.SelectedIndex = 0;
                this.Render(MainWindow.RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
                this.UpdateWindowTitle(this.sFileName);
                // Undo history is cleared before CommitModelState(true) runs on the emptied model,
                // then the view controls are reset.
                this.m_UndoManager.Clear();
                this.CommitModelState(true);
                this.ResetViewControls(true);
                // Any open tutorial window is closed and replaced, and the tutorial player's
                // window is closed before ResetTutorialPlayer runs.
                if (m_TutorialWindow != null) 
                {
                    m_TutorialWindow.Close();
                }
                m_TutorialWindow = new TutorialWindow();
                if (m_TutorialPlayer != null)
                {
                    m_TutorialPlayer.closeWindow();
                }
                ResetTutorialPlayer();
            }
            finally
            {
                // The cursor is reset and pending UI work is pumped even if the reset above
                // throws.
                base.Cursor = null;
                ModelUtility.DoEvents();
            }
        }


        /// <summary>
        /// Sets the disable-reason text on the screen tips of eight ribbon controls. When zm is
        /// false, the first five get the add-object text and the last three get the two-or-more
        /// text. Otherwise all eight get the license text.
        /// </summary>
        private void UpdateDisableReasons()
        {
            var featuresOne = (Fluent.ScreenTip)aev.ToolTip;
            var featuresTwo = (Fluent.ScreenTip)aew.ToolTip;
            var featuresThree = (Fluent.ScreenTip)aex.ToolTip;
            var featuresFour = (Fluent.ScreenTip)aey.ToolTip;
            var featuresFive = (Fluent.ScreenTip)aez.ToolTip;
            var featuresSix = (Fluent.ScreenTip)agi.ToolTip;
            var featuresSeven = (Fluent.ScreenTip)agj.ToolTip;
            var featuresEight = (Fluent.ScreenTip)agk.ToolTip;
            if (zm == false) 
            {
                featuresOne.DisableReason = caDiy3D.Properties.Resources.mainmenuTtipDisableAddObj;
                featuresTwo.DisableReason = caDiy3D.Properties.Resources.mainmenuTtipDisableAddObj;
                featuresThree.DisableReason = caDiy3D.Properties.Resources.mainmenuTtipDisableAddObj;
                featuresFour.DisableReason = caDiy3D.Properties.Resources.mainmenuTtipDisableAddObj;
                featuresFive.DisableReason = caDiy3D.Properties.Resources.mainmenuTtipDisableAddObj;
                featuresSix.DisableReason = caDiy3D.Properties.Resources.mainmenuTtipDisableTwoOrMore;
                featuresSeven.DisableReason = caDiy3D.Properties.Resources.mainmenuTtipDisableTwoOrMore;
                featuresEight.DisableReason = caDiy3D.Properties.Resources.mainmenuTtipDisableTwoOrMore;
            }
            else
            {
                featuresOne.DisableReason = caDiy3D.Properties.Resources.mainmenuTtipDisableLicense;
                featuresTwo.DisableReason = caDiy3D.Properties.Resources.mainmenuTtipDisableLicense;
                featuresThree.DisableReason = caDiy3D.Properties.Resources.mainmenuTtipDisableLicense;
                featuresFour.DisableReason = caDiy3D.Properties.Resources.mainmenuTtipDisableLicense;
                featuresFive.DisableReason = caDiy3D.Properties.Resources.mainmenuTtipDisableLicense;
                featuresSix.DisableReason = caDiy3D.Properties.Resources.mainmenuTtipDisableLicense;
                featuresSeven.DisableReason = caDiy3D.Properties.Resources.mainmenuTtipDisableLicense;
                featuresEight.DisableReason = caDiy3D.Properties.Resources.mainmenuTtipDisableLicense;

            }
        }




        /// <summary>
        /// A shorter language reset: its only guard is ConfirmDiscardChanges, and it reads the
        /// culture from cbLanguage. Unlike OnLanguageChanged, it does not reload readme, printers
        /// or standards, reinitialise controls, rebuild the fader or reset the tutorial.
        /// </summary>
        private void OnCultureSelectionChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!this.ConfirmDiscardChanges())
            {
                return;
            }
            App app = Application.Current as App;            
            CultureInfo cultureInfo = this.cbLanguage.SelectedItem as CultureInfo;
            app.curCulture = new CultureInfo(cultureInfo.Name);
            Fluent.Ribbon.Localization.Culture = new CultureInfo(app.curCulture.Name);
            CultureResources.ChangeCulture(app.curCulture);
            m_Settings.Culture = app.curCulture.Name;
            m_Settings.SaveToXmlFile();
            ShowSystemInfo();
            ShowUserInfo();
            sFileName = "";
            m_Objects.Clear();
            m_SelectedObjects.Clear();
            m_LanguageResetText = "";
            if (((System.Windows.Controls.Primitives.ToggleButton)this.aev).IsChecked == true)
            {
                ((System.Windows.Controls.Primitives.ToggleButton)this.aev).IsChecked = new bool?(false);
            }
            if (((System.Windows.Controls.Primitives.ToggleButton)this.aew).IsChecked == true)
            {
                ((System.Windows.Controls.Primitives.ToggleButton)this.aew).IsChecked = new bool?(false);
            }
            InitializeLayerList();
            this.m_Camera = null;
            this.m_Camera = new ViewCamera();
            this.Render(MainWindow.RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
            this.UpdateWindowTitle(this.sFileName);
            this.m_UndoManager.Clear();
            this.CommitModelState(true);
            this.ResetViewControls(true);
        }

        /// <summary>
        /// Shows a balloon with a matching sound, picking the draw point by type. It fades in at
        /// DrawRate 34, 67 and 100, waits 500, then fades out at 100, 67, 34 and 1. A final render
        /// without the balloon flag follows, and the balloon type and hot-button text are cleared.
        /// </summary>
        private void PlayBalloonAnimation(BalloonType balloonType, Vector3 position, string information = "")
        {
            System.Drawing.Point point;
            point = default(System.Drawing.Point);
            this.m_Balloon.DrawType = balloonType;
            this.m_HotButton.Infomation = information;
            // These three balloons are placed at the selection centre. The other types use position or
            // the window centre.
            if (balloonType == BalloonType.typeCopy || balloonType == BalloonType.typeGrouping || balloonType == BalloonType.typeGoodby)
            {
                Vector3 vector;
                vector = this.GetSelectionCenter(false);
                point = this.ProjectToScreen(vector);
            }
            // typeBump takes the other branch: an offset point, a fade-in, a drop sound and a
            // camera shake.
            if (balloonType != BalloonType.typeBump)
            {
                switch (balloonType)
                {
                    case BalloonType.typeSnap:
                        this.m_Sound.Play(SoundType.SoundTypeSnap);
                        point = this.ProjectToScreen(position);
                        // Projected Y counts up from the bottom of the GL viewport, while the
                        // drawing point counts down from the top of glControl. With height 600, a
                        // projected Y of 100 becomes 500.
                        this.m_Balloon.DrawPoint = new System.Drawing.Point(point.X, ((System.Windows.Forms.Control)this.glControl).Height - point.Y);
                        break;
                    case BalloonType.typeCopy:
                        this.m_Balloon.DrawPoint = new System.Drawing.Point(point.X, ((System.Windows.Forms.Control)this.glControl).Height - point.Y);
                        this.m_Sound.Play(SoundType.SoundTypeCopy);
                        break;
                    case BalloonType.typeDelete:
                        point = this.ProjectToScreen(position);
                        this.m_Balloon.DrawPoint = new System.Drawing.Point(point.X, ((System.Windows.Forms.Control)this.glControl).Height - point.Y);
                        this.m_Sound.Play(SoundType.SoundTypeDelete);
                        break;
                    case BalloonType.typeSave:
                        // Save and Hi balloons are drawn at the centre of glControl.
                        this.m_Balloon.DrawPoint = new System.Drawing.Point(((System.Windows.Forms.Control)this.glControl).Width / 2, ((System.Windows.Forms.Control)this.glControl).Height / 2);
                        this.m_Sound.Play(SoundType.SoundTypeSave);
                        break;
                    case BalloonType.typeGrouping:
                        this.m_Balloon.DrawPoint = new System.Drawing.Point(point.X, ((System.Windows.Forms.Control)this.glControl).Height - point.Y);
                        this.m_Sound.Play(SoundType.SoundTypeGrouping);
                        break;
                    case BalloonType.typeGoodby:
                        this.m_Balloon.DrawPoint = new System.Drawing.Point(point.X, ((System.Windows.Forms.Control)this.glControl).Height - point.Y);
                        this.m_Sound.Play(SoundType.SoundTypeGoodby);
                        break;
                    case BalloonType.typeHide:
                        point = this.ProjectToScreen(position);
                        this.m_Balloon.DrawPoint = new System.Drawing.Point(point.X, ((System.Windows.Forms.Control)this.glControl).Height - point.Y);
                        this.m_Sound.Play(SoundType.SoundTypeGoodby);
                        break;
                    case BalloonType.typeHi:
                        this.m_Balloon.DrawPoint = new System.Drawing.Point(((System.Windows.Forms.Control)this.glControl).Width / 2, ((System.Windows.Forms.Control)this.glControl).Height / 2);
                        this.m_Sound.Play(SoundType.SoundTypeGrouping);
                        break;
                }
                // Stepping by 33 gives rates 34, 67 and 100. The fade-out from 100 gives 100, 67,
                // 34 and 1, and stops before going negative.
                for (int i = 34; i <= 100; i += 33)
                {
                    this.m_Balloon.DrawRate = i;
                    this.Render(MainWindow.RenderMode.RENDER_SCREEN, m_Objects, m_Camera, true);
                }
                this.DoEvents(500);
                for (int j = 100; j >= 0; j -= 33)
                {
                    this.m_Balloon.DrawRate = j;
                    this.Render(MainWindow.RenderMode.RENDER_SCREEN, m_Objects, m_Camera, true);
                }
            }
            else
            {
                // The bump balloon sits 50 right of the projected point and 50 lower in top-down
                // coordinates. With height 600, a projected point of (200, 100) becomes (250,
                // 550).
                point = this.ProjectToScreen(position);
                point.X += 50;
                point.Y = ((System.Windows.Forms.Control)this.glControl).Height - (point.Y - 50);
                this.m_Balloon.DrawPoint = point;
                for (int k = 34; k <= 100; k += 33)
                {
                    this.m_Balloon.DrawRate = k;
                    this.Render(MainWindow.RenderMode.RENDER_SCREEN, m_Objects, m_Camera, true);
                }
                this.m_Sound.Play(SoundType.SoundTypeDrop);
                // The four shake steps, +0.3, -0.3, +0.1 and -0.1 on both phai and theta, sum to
                // zero, so the view ends where it began apart from floating-point rounding.
                for (int l = 0; l < 4; l++)
                {
                    switch (l)
                    {
                        case 0:
                            this.m_Camera.phai += 0.3;
                            this.m_Camera.theta += 0.3;
                            break;
                        case 1:
                            this.m_Camera.phai -= 0.3;
                            this.m_Camera.theta -= 0.3;
                            break;
                        case 2:
                            this.m_Camera.phai += 0.1;
                            this.m_Camera.theta += 0.1;
                            break;
                        case 3:
                            this.m_Camera.phai -= 0.1;
                            this.m_Camera.theta -= 0.1;
                            break;
                    }
                    this.DoEvents(50);
                    this.Render(MainWindow.RenderMode.RENDER_SCREEN, m_Objects, m_Camera, true);
                }
                this.DoEvents(300);
                for (int m = 100; m >= 0; m -= 33)
                {
                    this.m_Balloon.DrawRate = m;
                    this.Render(MainWindow.RenderMode.RENDER_SCREEN, m_Objects, m_Camera, true);
                }
            }
            // The last render passes false and runs before DrawType is cleared.
            this.Render(MainWindow.RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
            this.m_Balloon.DrawType = BalloonType.typeNone;
            this.m_HotButton.Infomation = "";
        }

        /// <summary>
        /// Sets up the screen matrices through a Render call, then reads the modelview matrix,
        /// projection matrix and viewport and projects worldPoint with UnitConverter.Project. The
        /// result is in GL window coordinates, with Y counting up from the bottom, which is why
        /// callers subtract it from the control height. If projection fails, (0,0) is returned.
        /// </summary>
        private System.Drawing.Point ProjectToScreen(OpenTK.Vector3 worldPoint)
        {
            System.Drawing.Point point;
            point = default(System.Drawing.Point);
            Render(RenderMode.RENDER_SCREEN, ((System.Windows.Forms.Control)this.glControl).Width, ((System.Windows.Forms.Control)this.glControl).Height, this.m_Camera);
            // The matrix reads are bracketed by PushMatrix and PopMatrix, so the matrix stack is
            // left as it was found.
            GL.PushMatrix();
            float[] array;
            array = new float[16];
            float[] array2;
            array2 = new float[16];
            int[] array3;
            array3 = new int[4];
            GL.GetFloat(GetPName.ModelviewMatrix, array);
            GL.GetFloat(GetPName.ProjectionMatrix, array2);
            GL.GetInteger(GetPName.Viewport, array3);
            Vector3 vector;
            if (UnitConverter.Project(ref worldPoint, ref array, ref array2, ref array3, out vector))
            {
                point.X = (int)vector.X;
                point.Y = (int)vector.Y;
            }
            GL.PopMatrix();
            return point;
        }
            
        private void StartAutoPlay(object sender, System.Windows.RoutedEventArgs e)
        {
            // A running timer means auto-play is already active, so a second click does nothing.
            if (this.m_AutoPlayTimer.Enabled)
            {
                return;
            }
            // Three controls are disabled while auto-play runs.
            this.ahe.IsEnabled = false;
            this.abp.IsEnabled = false;
            this.asi.IsEnabled = false;
            int timeSpan;
            // The default interval is 10. When both toggles are checked, rbtnAutoSpeed02 wins and the interval
            // is 2.
            timeSpan = 10;
            if (((System.Windows.Controls.Primitives.ToggleButton)this.rbtnAutoSpeed01).IsChecked.Value)
            {
                timeSpan = 5;
            }
            if (((System.Windows.Controls.Primitives.ToggleButton)this.rbtnAutoSpeed02).IsChecked.Value)
            {
                timeSpan = 2;
            }
            this.m_AutoPlayTimer.Enabled = true;
            // The chosen interval is passed to the tutorial player as the timer starts.
            this.m_TutorialPlayer.SetAutoPlay(timeSpan);
            LayerListItem layerListItem;
            layerListItem = (LayerListItem)this.LayerList_List.SelectedItem;
            ViewCamera sourceCamera;
            // Only a selected layer item that holds a camera changes the view state. It resets the
            // visible layers, applies the item's layer-colour mode and plays the jump sound. A
            // copy of its camera drives the draw-mode selector and the cursor.
            if (layerListItem != null && layerListItem.Camera != null)
            {
                layerListItem.ResetVisibleLayer(this.LayerList_List);
                this.SetLayerColorMode(layerListItem.LayerColorMode);
                this.m_Sound.Play(SoundType.SoundTypeJump);
                sourceCamera = new ViewCamera(layerListItem.Camera);
                SyncDrawModeSelector(ref sourceCamera, false);
                this.InitCusorByMode(sourceCamera);
                // Outside figure mode, the selection is cleared on the objects and in m_SelectedObjects.
                if (sourceCamera.ViewingMode == ViewingMode.eViewingEye || this.zm)
                {
                    this.m_FigureState.IsFigureMode = true;
                }
                else
                {
                    this.m_FigureState.IsFigureMode = false;
                    foreach (SceneObject obj3 in this.m_Objects)
                    {
                        obj3.Selected = false;
                    }
                    this.m_SelectedObjects.Clear();
                }
            }
            // The screen is redrawn whether or not a layer item was applied.
            this.Render(MainWindow.RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }

        /// <summary>
        /// Records the start angle and renders once so the stopwatch reflects a fresh render. It
        /// derives a per-tick angle, resets the turned angle, starts the rotation timer and
        /// disables the window.
        /// </summary>
        private void StartFullRotation(object sender, System.Windows.RoutedEventArgs e)
        {
            this.m_RotationStartTheta = this.m_Camera.theta;
            this.Render(MainWindow.RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
            float timeSpan;
            // The step is set from m_PlayStopwatch's elapsed milliseconds, read right after a fresh render, so
            // one turn takes about 2000 of those units whatever the render speed. At 40 it gives
            // 2000/40 = 50 steps, and 360/50 = 7.2 is truncated to 7.
            timeSpan = 2000f / this.m_PlayStopwatch.ElapsedMilliseconds;
            this.m_RotationStep = (int)(360.0 / timeSpan);
            // Very fast renders round the step down to 0. At 3 ms, 2000/3 ≈ 666.7 and 360/666.7 ≈
            // 0.54 truncates to 0, and 0 ms gives infinity and a step of 0. The clamp keeps at
            // least 1 degree per tick.
            if (this.m_RotationStep == 0)
            {
                this.m_RotationStep = 1;
            }
            this.m_RotatedAngle = 0;
            this.m_RotationTimer.Enabled = true;
            base.IsEnabled = false;
        }

        private void OnExpanderExpanded(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.Expander expander;
            expander = (e.Source as System.Windows.Controls.Expander);
            // Routed expand events can bubble up from other expanders, so only the one whose name
            // matches StringTable.cth() is handled.
            if (expander != null && expander.Name == StringTable.cth())
            {
                // The current width of column 6 is saved, in memory and in settings, before the
                // column is narrowed to 23 and the splitter asg is hidden by setting its width to
                // 0.
                this.m_SidePanelWidthBeforeFold = this.grdMAIN.ColumnDefinitions[6].Width.Value;
                this.grdMAIN.ColumnDefinitions[6].Width = new GridLength(23.0);
                this.grdMAIN.ColumnDefinitions[6].MinWidth = 23.0;
                if (this.asg != null)
                {
                    this.asg.Width = 0.0;
                }
                this.m_Settings.SidePanelWidth = this.m_SidePanelWidthBeforeFold;
            }
        }

        private void OnExpanderCollapsed(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.Expander expander;
            expander = (e.Source as System.Windows.Controls.Expander);
            if (expander != null && expander.Name == StringTable.cth())
            {
                // The saved width is restored before MinWidth is raised to 250, so a stored width
                // below 250, such as 200, still shows as 250. The splitter goes back to width 5.
                this.grdMAIN.ColumnDefinitions[6].Width = new GridLength(this.m_SidePanelWidthBeforeFold);
                this.grdMAIN.ColumnDefinitions[6].MinWidth = 250.0;
                if (this.asg != null)
                {
                    this.asg.Width = 5.0;
                }
            }
        }

        /// <summary>
        /// Selects every object that is unlocked, on a selectable layer and visible. Afterwards it
        /// redraws and commits when any object is selected, even if all of them were selected
        /// before. When nothing is selected at all, it shows a message instead.
        /// </summary>
        private void SelectAllObjects(object sender, System.Windows.RoutedEventArgs e)
        {
            foreach (SceneObject obj2 in this.m_Objects)
            {
                // Objects that are already selected are skipped, so m_SelectedObjects gets no duplicates.
                if (!this.IsLayerLocked(obj2.Layer) && this.CanSelectLayer(obj2.Layer) && !obj2.Hide && !obj2.Selected)
                {
                    obj2.Selected = true;
                    this.m_SelectedObjects.Add(obj2);
                }
            }
            // The check is on the whole selection list, not on how many objects were newly added.
            if (this.m_SelectedObjects.Count > 0)
            {
                this.UpdateSelectionState(true);
                this.Render(MainWindow.RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
                this.CommitModelState(false);
                return;
            }
            System.Windows.MessageBox.Show(caDiy3D.Properties.Resources.mainmsgEditAllSelectObjectEmpty, caDiy3D.Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }








        #region "照明スライド"      
      
        /// <summary>
        /// Snaps the slider to SmallChange steps and stores the main grid brightness. With Minimum
        /// 0, SmallChange 1 and Value 3.7, num is 4 and Value is set to 4. That raises this handler
        /// again with Value 4, which then matches and stores 4.
        /// </summary>
        private void OnFloorMainBrightnessChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            System.Windows.Controls.Slider slider = sender as System.Windows.Controls.Slider;
            if (slider != null)
                
            {
                double num = Math.Round((slider.Value - slider.Minimum) / slider.SmallChange) * slider.SmallChange;
                if ((slider.Value - slider.Minimum) * slider.SmallChange != num)
                {
                    slider.Value = num;
                }
            }
            // The setting is read from floorBright.Value and truncated to int, for example 4.9
            // becomes 4, and the screen is redrawn.
            this.m_Settings.FloorMainGridBrightness = (int)this.floorBright.Value;
            this.Render(MainWindow.RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }

        /// <summary>
        /// Same snapping as the main grid handler. The sub-grid setting is read from
        /// floorTreshold.Value and truncated to int before the redraw.
        /// </summary>
        private void OnFloorSubBrightnessChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            System.Windows.Controls.Slider slider = sender as System.Windows.Controls.Slider;
            if (slider != null)
            {
                double num = Math.Round((slider.Value - slider.Minimum) / slider.SmallChange) * slider.SmallChange;
                if ((slider.Value - slider.Minimum) * slider.SmallChange != num)
                {
                    slider.Value = num;
                }
            }
            this.m_Settings.FloorSubGridBrightness = (int)this.floorTreshold.Value;
            this.Render(MainWindow.RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }

        #endregion


    }
}
