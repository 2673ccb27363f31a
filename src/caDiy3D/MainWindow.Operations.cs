#region using ...
using App.Strings;
using Fluent;
using OpenTK;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// メインウィンドウの操作: the routines the code-behind pieces (MainWindow.*.xaml.cs, the event
    /// handlers, the material window) call.
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {
        #region 初期化
        /// <summary>
        /// 規格材のツリー (角材・板材・合板・丸棒・丸板) とポリゴン一覧を作る
        /// </summary>
        private void InitializeStandardViews()
        {
            PopulateStandardTreeView(StandardType.eStandardTypeLumber, m_StandardManager);
            PopulateStandardTreeView(StandardType.eStandardTypePineBoard, m_StandardManager);
            PopulateStandardTreeView(StandardType.eStandardTypePlywood, m_StandardManager);
            PopulateStandardTreeView(StandardType.eStandardTypeCylinder, m_StandardManager);
            PopulateStandardTreeView(StandardType.eStandardTypeRoundBoard, m_StandardManager);
        }

        /// <summary>
        /// 材料の履歴リスト
        /// </summary>
        private void InitializeHistoryViews()
        {
            LoadHistoryList();
        }

        /// <summary>
        /// サイズ指定メニュー (規格材の寸法)
        /// </summary>
        private void InitializeSizeMenus()
        {
            FillSizePresetMenu(m_StandardManager);
        }

        /// <summary>
        /// テーマ色が変わったら画面を描き直す
        /// </summary>
        private void OnThemeColorChanged(object sender, EventArgs e)
        {
            BorderBrush = new SolidColorBrush(m_MainViewModel.ColorViewModel.ThemeColor);
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }
        #endregion

        #region 入力
        /// <summary>
        /// 小数点にカンマを使う文化か (数式の入力で UnitConverter に渡す)
        /// </summary>
        private bool GetCommaStatus()
        {
            return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",";
        }

        private object GetUnitType() { return GetCommaStatus(); }

        /// <summary>
        /// 入力の誤りを知らせる (addDialogMsgString が空なら何もしない)
        /// </summary>
        private void AddInformationDialog()
        {
            if (string.IsNullOrEmpty(addDialogMsgString))
            {
                return;
            }
            MessageBox.Show(addDialogMsgString, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// 長さの入力 (負の値は 0 にしてから長さとして反映する)
        /// </summary>
        private void ApplyNonNegativeLengthInput(bool bUpdateInfoBalloon, TextBox aTextBox)
        {
            float value = 0f;
            if (UnitConverter.GetText2CalcResult(GetUnitType(), aTextBox.Text, ref value) && value < 0f)
            {
                aTextBox.Text = UnitConverter.f2mmStrFullmm(0f);
            }
            ApplyLengthInput(bUpdateInfoBalloon, aTextBox);
        }

        /// <summary>
        /// 寸法・コメントの変更をプロパティー欄へ戻す
        /// </summary>
        private void UpdateDialogClicked()
        {
            RefreshSelectionControls();
        }
        #endregion

        #region 回転
        /// <summary>
        /// 選択中のオブジェクトを上から見て左へ 90 度回す
        /// </summary>
        private void RotPosition_Click(object sender, RoutedEventArgs e)
        {
            RotateSelected(90.0, 2);
            CommitModelState(false);
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }

        /// <summary>
        /// 選択中のオブジェクトを上から見て右へ 90 度回す
        /// </summary>
        private void RotPosition_Click_Right(object sender, RoutedEventArgs e)
        {
            RotateSelected(-90.0, 2);
            CommitModelState(false);
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }
        #endregion

        #region 待ち
        /// <summary>
        /// アニメーションの一コマ: 画面の処理を回しながら milliseconds 待つ
        /// </summary>
        private void DoEvents(int milliseconds)
        {
            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            do
            {
                ModelUtility.DoEvents();
                System.Threading.Thread.Sleep(1);
            }
            while (watch.ElapsedMilliseconds < milliseconds);
        }

        private void bbz(int milliseconds) { DoEvents(milliseconds); }
        #endregion

        #region ファイル
        /// <summary>
        /// 図面を書く: オブジェクト・カメラ・レイヤー・写真の画像・木取り図
        /// </summary>
        private void WriteProjectFile(string path)
        {
            ProjectFile file = new ProjectFile(m_Objects, m_Camera);
            foreach (object o in LayerList_List.Items)
            {
                LayerListItem item = o as LayerListItem;
                if (item != null)
                {
                    _2xLayerInfoItem info = new _2xLayerInfoItem();
                    info.SetInfo(item);
                    file.listLayer.Add(info);
                }
            }
            int imageID = 0;
            foreach (PictureModel picture in m_Objects.OfType<PictureModel>())
            {
                picture.ImageBase64ID = ++imageID;
                file.listPictureImageInfo.Add(new _2xPictureImageInfo { ImageBase64ID = imageID, ImageBase64 = picture.ImageBase64 });
            }
            if (m_CutList != null)
            {
                m_CutList.Save(file);
            }
            file.Save(path);
        }

        /// <summary>
        /// 上書きしてよいか: 自動保存のファイルと読み取り専用のファイルは上書きしない
        /// </summary>
        private bool CanOverwriteFile(string path)
        {
            if (string.IsNullOrEmpty(path) || string.Equals(System.IO.Path.GetFullPath(path), System.IO.Path.GetFullPath(TEMPFILE), StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            return !System.IO.File.Exists(path) || (System.IO.File.GetAttributes(path) & System.IO.FileAttributes.ReadOnly) != System.IO.FileAttributes.ReadOnly;
        }

        /// <summary>
        /// 別の名前を聞く (取り消しなら "")
        /// </summary>
        private string GetFileName(string path)
        {
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.Title = Properties.Resources.maindlgTtlSaveAs;
            dialog.FileName = System.IO.Path.GetFileName(path);
            dialog.InitialDirectory = System.IO.Path.GetDirectoryName(path);
            dialog.Filter = StringTable.ProjectFileFilter();
            return ShowSaveFileDialog(dialog, false);
        }
        #endregion

        #region レイヤー
        /// <summary>
        /// レイヤーの見出し: 並び順が変わった後、各レイヤーの並び位置を表示し直す
        /// </summary>
        private void Remake_LayerLabel()
        {
            LayerList_List.Items.Remove(dragInsertMarker);
            UpdateLayerTextColors();
        }

        /// <summary>
        /// 選択中のレイヤーを index の一つ上へ動かす (MoveLayerUp は選択位置、MoveLayerDown は一つ下を渡す)
        /// </summary>
        private void MoveSelectedLayer(int index)
        {
            int upper = index - 1;
            if (upper < 0 || index >= LayerList_List.Items.Count)
            {
                return;
            }
            object lower = LayerList_List.Items[index];
            object selected = LayerList_List.SelectedItem;
            LayerList_List.Items.RemoveAt(index);
            LayerList_List.Items.Insert(upper, lower);
            LayerList_List.SelectedItem = selected;
            Remake_LayerLabel();
            MarkFileModified();
        }

        /// <summary>
        /// 一番上 (最前面) のレイヤー ID
        /// </summary>
        private int GetTopLayerID()
        {
            LayerListItem item = LayerList_List.Items.OfType<LayerListItem>().FirstOrDefault();
            return item == null ? 0 : item.LayerID;
        }

        /// <summary>
        /// 一番大きいレイヤー ID (新しい写真はそこへ置く)
        /// </summary>
        private int GetMaxLayer()
        {
            return LayerList_List.Items.OfType<LayerListItem>().Select(l => l.LayerID).DefaultIfEmpty(0).Max();
        }

        /// <summary>
        /// レイヤーリストで選ばれているレイヤー (新しいオブジェクトの置き場)
        /// </summary>
        private int SelectLayerCommon() { return GetCurrentLayer(); }

        /// <summary>
        /// 選択中のオブジェクトに共通のレイヤーのリスト位置 (ばらばらなら -1)
        /// </summary>
        private int GetCommonLayerID()
        {
            if (m_SelectedObjects.Count == 0)
            {
                return -1;
            }
            int layer = m_SelectedObjects[0].Layer;
            if (m_SelectedObjects.Any(o => o.Layer != layer))
            {
                return -1;
            }
            List<LayerListItem> layers = LayerList_List.Items.OfType<LayerListItem>().ToList();
            return layers.FindIndex(l => l.LayerID == layer);
        }

        /// <summary>
        /// レイヤーリストで選ばれているレイヤーの位置 (レイヤーだけを数える)
        /// </summary>
        private int GetIndexByLayerID()
        {
            int layer = GetCurrentLayer();
            return LayerList_List.Items.OfType<LayerListItem>().ToList().FindIndex(l => l.LayerID == layer);
        }
        #endregion

        #region オブジェクト
        private int GetUniqueID() { return GenerateUniqueID(); }

        /// <summary>
        /// 選択中のグループの数 (グループなしのオブジェクトは一つずつ数える)
        /// </summary>
        private int GetGroupIdListCount()
        {
            return m_SelectedObjects.Select(o => o.GroupID > 0 ? o.GroupID : -o.UniqueID).Distinct().Count();
        }

        /// <summary>
        /// 編集できるか: 何も選ばれていないか、選ばれたものがロックされたレイヤーにあれば編集しない
        /// </summary>
        private bool CanEdit()
        {
            return m_SelectedObjects.Count > 0 && m_SelectedObjects.All(o => LayerOf(o) == null || !LayerOf(o).IsLocked);
        }

        /// <summary>
        /// 床の高さ: obb1 (足もと) にぶつかるオブジェクトを target に集め、obb2 の柱の中で
        /// y より下にある一番高いオブジェクトの上面を返す (なければ床 0)
        /// </summary>
        private float GetGroundY(OBB obb2, float y, OBB obb1, List<SceneObject> target)
        {
            float ground = 0f;
            foreach (SceneObject obj in m_Objects)
            {
                if (obj.Hide || (LayerOf(obj) != null && !LayerOf(obj).IsLayerVisible))
                {
                    continue;
                }
                Vector3 min = obj.GetWorldVertexMin();
                Vector3 max = obj.GetWorldVertexMax();
                if (Overlaps(obb1, min, max, true))
                {
                    target.Add(obj);
                }
                else if (Overlaps(obb2, min, max, false) && max.Y <= y && max.Y > ground)
                {
                    ground = max.Y;
                }
            }
            return ground;
        }

        private LayerListItem LayerOf(SceneObject obj)
        {
            return LayerList_List.Items.OfType<LayerListItem>().FirstOrDefault(l => l.LayerID == obj.Layer);
        }

        private static bool Overlaps(OBB box, Vector3 min, Vector3 max, bool withY)
        {
            return box.Position.X + box.lenX > min.X && box.Position.X - box.lenX < max.X
                && box.Position.Z + box.lenZ > min.Z && box.Position.Z - box.lenZ < max.Z
                && (!withY || (box.Position.Y + box.lenY > min.Y && box.Position.Y - box.lenY < max.Y));
        }
        #endregion

        #region 印刷
        /// <summary>
        /// 用紙の種類 (印刷の用紙コンボの位置)
        /// </summary>
        private int GetPaperType()
        {
            return cmbPrintPaper == null ? 0 : cmbPrintPaper.SelectedIndex;
        }

        /// <summary>
        /// プリンターの余白と解像度 (印刷設定から)
        /// </summary>
        internal static class PrinterHelper
        {
            internal static System.Drawing.Rectangle GetMarginBounds(string printerName, ref System.Drawing.Rectangle pageBounds, ref System.Windows.Point dpi)
            {
                System.Drawing.Printing.PrinterSettings settings = new System.Drawing.Printing.PrinterSettings { PrinterName = printerName };
                System.Drawing.Printing.PageSettings page = settings.DefaultPageSettings;
                pageBounds = page.Bounds;
                dpi = GetDpi(printerName);
                System.Drawing.RectangleF area = page.PrintableArea;
                return new System.Drawing.Rectangle((int)area.X, (int)area.Y, (int)area.Width, (int)area.Height);
            }

            internal static System.Windows.Point GetDpi(string printerName)
            {
                System.Drawing.Printing.PrinterSettings settings = new System.Drawing.Printing.PrinterSettings { PrinterName = printerName };
                System.Drawing.Printing.PrinterResolution resolution = settings.DefaultPageSettings.PrinterResolution;
                return new System.Windows.Point(resolution.X > 0 ? resolution.X : 100, resolution.Y > 0 ? resolution.Y : 100);
            }
        }

        /// <summary>
        /// プリンターのプロパティー (用紙・向きを選ぶ印刷設定のダイアログ)
        /// </summary>
        internal static class PrinterDialog
        {
            internal static System.Windows.Forms.DialogResult ShowProperties(IntPtr hwnd, System.Drawing.Printing.PrintDocument document)
            {
                using (System.Windows.Forms.PageSetupDialog dialog = new System.Windows.Forms.PageSetupDialog())
                {
                    dialog.Document = document;
                    System.Windows.Forms.NativeWindow owner = new System.Windows.Forms.NativeWindow();
                    owner.AssignHandle(hwnd);
                    try
                    {
                        return dialog.ShowDialog(owner);
                    }
                    finally
                    {
                        owner.ReleaseHandle();
                    }
                }
            }
        }
        #endregion

        #region メッセージ
        /// <summary>
        /// 画面に出すメッセージ
        /// </summary>
        private void print(string message)
        {
            screenMessage = message;
        }
        #endregion
    }
}
