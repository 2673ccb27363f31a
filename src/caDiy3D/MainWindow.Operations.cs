/*
 * Gathers the helper routines that the main window's other code-behind parts call. They fill the
 * material lists, read length and angle input through the unit settings and apply it to the
 * selected part, reorder and delete layers, and drop selected objects onto the floor or the object
 * below. They also write the project file, compose print pages and their preview, rebuild the
 * material group choices, reload material history, and reach the current OpenGL context through
 * Win32 calls. The routines share the scene list m_Objects, the selection (m_SelectedObjects and
 * targetObjects), the layer list LayerList_List and the camera m_Camera. Many edit handlers change
 * the model, then call CommitModelState so the change can be undone, then Render so the screen
 * shows it.
 */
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
        /// 材料一覧を作る (InitializeControls): 規格材のツリー (角材・板材・合板・丸棒・丸板)、DIY 材料の一覧、
        /// ポリゴン一覧、テクスチャの選択肢
        /// </summary>
        internal void InitializeStandardViews()
        {
            // Thin wrapper: all building of the standard tree, DIY list, polygon list and texture
            // choices happens inside InitializeControls.
            InitializeControls();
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
            // The border gets a fresh brush from the view model's current theme colour, then the
            // scene is redrawn with the same render call the edit handlers use, so both follow the
            // change at once.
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
            // True for cultures such as de-DE, whose NumberDecimalSeparator is ","; false for
            // en-US, where it is ".". The exact comparison means any other separator also gives
            // false.
            return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",";
        }

        /// <summary>
        /// 長さの入力の単位 (0:mm 1:cm 2:m 3:inch): 単位のラジオ・コンボが選び (SetUnit)、設定が保つ
        /// </summary>
        private object GetUnitType() { return m_Settings.Unit; }

        /// <summary>
        /// 入力の誤りを知らせる (addDialogMsgString が空なら何もしない)
        /// </summary>
        private void AddInformationDialog()
        {
            // A null or empty message means nothing is pending, so callers can set the text and
            // call this without checking it first.
            if (string.IsNullOrEmpty(addDialogMsgString))
            {
                return;
            }
            // This method does not clear addDialogMsgString after showing it; ApplyRoundInput
            // clears it at its own start.
            MessageBox.Show(addDialogMsgString, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// 負にならない長さ (角の丸めの半径) の入力: 負の値は 0 にしてから丸めとして反映する (丸めモードのホイール)
        /// </summary>
        private void ApplyNonNegativeLengthInput(bool bUpdateInfoBalloon, TextBox aTextBox)
        {
            float value = 0f;
            // Only a value that parses and is negative is replaced: "-3" parses, is found below
            // zero, and the box is rewritten with the text for zero. Text that fails to parse is
            // left as it is, so ApplyRoundInput then shows the invalid-input warning.
            if (UnitConverter.GetText2CalcResult(GetUnitType(), aTextBox.Text, ref value) && value < 0f)
            {
                aTextBox.Text = UnitConverter.f2mmStrFullmm(0f);
            }
            // ApplyRoundInput parses aTextBox.Text again, so the zeroed text above must be written
            // before this call.
            ApplyRoundInput(bUpdateInfoBalloon, aTextBox);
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
            // With an empty selection nothing is rotated and no state is committed, so no empty
            // step is recorded.
            if (m_SelectedObjects.Count == 0) return;
            // Positive 90 turns left seen from above; the order is rotate, commit the new state,
            // then redraw.
            RotateSelected(90.0, 2);
            CommitModelState(false);
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }

        /// <summary>
        /// 選択中のオブジェクトを上から見て右へ 90 度回す
        /// </summary>
        private void RotPosition_Click_Right(object sender, RoutedEventArgs e)
        {
            if (m_SelectedObjects.Count == 0) return;
            // Same sequence as the left turn, with the angle's sign flipped.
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
            // The stopwatch measures elapsed wall time, so the wait ends on time even when a
            // single pass takes longer than expected.
            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            // A do-while runs at least one pass, so a milliseconds of 0 or less still calls
            // ModelUtility.DoEvents once.
            do
            {
                ModelUtility.DoEvents();
                // Sleep(1) yields between passes instead of spinning; the caller does not get
                // control back until the elapsed time reaches milliseconds.
                System.Threading.Thread.Sleep(1);
            }
            while (watch.ElapsedMilliseconds < milliseconds);
        }

        #endregion

        #region ファイル
        /// <summary>
        /// 図面を書く: オブジェクト・カメラ・レイヤー・写真の画像・木取り図、ルール名・文字の大きさ・遠近感
        /// </summary>
        private void WriteProjectFile(string path)
        {
            // The file starts with the scene objects and the camera; layers, rule name, text size
            // and perspective are added before the final Save.
            ProjectFile file = new ProjectFile(m_Objects, m_Camera);
            // Layers are written in list order, first item first; any entry that is not a
            // LayerListItem is skipped by the type check.
            foreach (object o in LayerList_List.Items)
            {
                LayerListItem layer = o as LayerListItem;
                if (layer != null)
                {
                    _2xLayerInfoItem info = new _2xLayerInfoItem();
                    info.SetInfo(layer);
                    file.listLayer.Add(info);
                }
            }
            m_cl.Save(file);
            file.user = MmRu_GetRuleName();
            // Large wins if its button is checked, then Small; with neither checked the size is
            // Medium.
            file.ObjectTextSize = textSizeLarge.IsChecked == true ? TextSize.e_TextSizeLarge : textSizeSmall.IsChecked == true ? TextSize.e_TextSizeSmall : TextSize.e_TextSizeMedium;
            file.ObjectTextBillboard = textBillboard.IsChecked == true;
            // Index 2 gives strong and 1 medium perspective; 0, or -1 when nothing is selected,
            // gives weak.
            file.Perspective = cmbPerspective.SelectedIndex == 2 ? PersMode.e_PersStrong : cmbPerspective.SelectedIndex == 1 ? PersMode.e_PersMedium : PersMode.e_PersWeak;
            // Save runs last so every field set above goes into the file.
            file.Save(path);
        }

        /// <summary>
        /// 上書きしてよいか: 自動保存のファイルと読み取り専用のファイルは上書きしない
        /// </summary>
        private bool CanOverwriteFile(string path)
        {
            // Comparing full paths without regard to case catches the autosave file under any
            // spelling, such as a relative path or different letter case that resolves to
            // TEMPFILE. A null or empty path is refused as well.
            if (string.IsNullOrEmpty(path) || string.Equals(System.IO.Path.GetFullPath(path), System.IO.Path.GetFullPath(TEMPFILE), StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            // A path that does not exist yet may be written; an existing file may be overwritten
            // only when its ReadOnly attribute bit is clear.
            return !System.IO.File.Exists(path) || (System.IO.File.GetAttributes(path) & System.IO.FileAttributes.ReadOnly) != System.IO.FileAttributes.ReadOnly;
        }

        /// <summary>
        /// 別の名前を聞く (取り消しなら "")
        /// </summary>
        private string GetFileName(string path)
        {
            // A Windows Forms dialog is used; it opens in the folder of path with the current file
            // name already filled in.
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
        /// レイヤーの見出し: 並び順が変わった後、各レイヤーの並び位置を表示し直す (レイヤーのコンボと並べ替え・削除ボタンも作り直す)
        /// </summary>
        private void Remake_LayerLabel()
        {
            // The drag insert marker is taken out first, so the combo, colour and selection
            // refreshes that follow see only real layer items.
            LayerList_List.Items.Remove(dragInsertMarker);
            RefreshLayerCombo();
            UpdateLayerTextColors();
            RefreshLayerSelection();
        }

        /// <summary>
        /// 選択中のレイヤーを index の一つ上へ動かす (MoveLayerUp は選択位置、MoveLayerDown は一つ下を渡す)
        /// </summary>
        private void MoveSelectedLayer(int index)
        {
            // Worked example: index 3 removes the item at 3 and inserts it at 2, so it swaps
            // places with the item that was above it.
            int upper = index - 1;
            // Index 0 has nothing above it and an index past the end has no item, so both return
            // without any change.
            if (upper < 0 || index >= LayerList_List.Items.Count)
            {
                return;
            }
            object lower = LayerList_List.Items[index];
            // The selected item is remembered before the move because removing and inserting items
            // can change SelectedItem; it is restored right after the insert.
            object selected = LayerList_List.SelectedItem;
            LayerList_List.Items.RemoveAt(index);
            LayerList_List.Items.Insert(upper, lower);
            LayerList_List.SelectedItem = selected;
            // The positions shown for the layers change, so the labels are rebuilt and the file is
            // marked as modified.
            Remake_LayerLabel();
            MarkFileModified();
        }

        /// <summary>
        /// 一番上 (最前面) のレイヤー ID
        /// </summary>
        private int GetTopLayerID()
        {
            // The first LayerListItem in the list is the frontmost layer; a list with no layers
            // yields 0.
            LayerListItem item = LayerList_List.Items.OfType<LayerListItem>().FirstOrDefault();
            return item == null ? 0 : item.LayerID;
        }

        /// <summary>
        /// 一番大きいレイヤー ID (新しい写真はそこへ置く)
        /// </summary>
        private int GetMaxLayer()
        {
            // DefaultIfEmpty(0) keeps Max from throwing on a list with no layers; for example IDs
            // 1, 4, 2 give 4, and no layers give 0.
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
            // With no selection there is no common layer.
            if (m_SelectedObjects.Count == 0)
            {
                return -1;
            }
            // The first selected object's layer is the candidate; any selected object on another
            // layer makes the result -1.
            int layer = m_SelectedObjects[0].Layer;
            if (m_SelectedObjects.Any(o => o.Layer != layer))
            {
                return -1;
            }
            List<LayerListItem> layers = LayerList_List.Items.OfType<LayerListItem>().ToList();
            // The position counts only LayerListItem entries, so other items in the list do not
            // shift it. For example, layers with IDs 5, 2 and 9 and a common layer 2 give 1; a
            // layer ID not in the list also gives -1 through FindIndex.
            return layers.FindIndex(l => l.LayerID == layer);
        }

        /// <summary>
        /// 選択中のオブジェクトがみな載っているレイヤーのレイヤーリストでの位置 (レイヤーだけを数える。共通のレイヤーが無ければ -1)
        /// </summary>
        private int GetIndexByLayerID()
        {
            return GetCommonLayerID();
        }
        #endregion

        #region オブジェクト
        private int GetUniqueID() { return GenerateUniqueID(); }

        /// <summary>
        /// 選択中のグループの数 (グループなしのオブジェクトは一つずつ数える)
        /// </summary>
        private int GetGroupIdListCount()
        {
            // Grouped objects are keyed by their positive GroupID and ungrouped ones by their
            // negated UniqueID, so each ungrouped object forms its own key. Example: two objects
            // in group 5 plus ungrouped objects with IDs 7 and 9 give keys 5, 5, -7, -9, so the
            // count is 3.
            return m_SelectedObjects.Select(o => o.GroupID > 0 ? o.GroupID : -o.UniqueID).Distinct().Count();
        }

        /// <summary>
        /// 編集できるか: 選択中のレイヤー (新しいものの置き場) がロック・非表示か、選ばれたものがロックされたレイヤーにあれば編集しない
        /// (何も選ばれていなくても、コメントなどの追加はできる)
        /// </summary>
        private bool CanEdit()
        {
            // When no layer is selected in the list this test is skipped, and the decision rests
            // on the selected objects alone.
            LayerListItem current = LayerList_List.SelectedItem as LayerListItem;
            if (current != null && (current.IsLocked || !current.IsLayerVisible))
            {
                return false;
            }
            // All returns true for an empty selection, and an object whose layer is not in the
            // list counts as editable.
            return m_SelectedObjects.All(o => LayerOf(o) == null || !LayerOf(o).IsLocked);
        }

        /// <summary>
        /// 床までの高さ: obb1 (足もと) にぶつかるオブジェクトを target に集め、obb2 の柱の中で
        /// y より下にある一番高いオブジェクトの上面 (なければ床 0) から y までの高さを返す
        /// </summary>
        private float GetGroundY(OBB obb2, float y, OBB obb1, List<SceneObject> target)
        {
            // Ground starts at floor height 0, so only tops above 0 can raise it.
            float ground = 0f;
            foreach (SceneObject obj in m_Objects)
            {
                // Hidden objects and objects on hidden layers neither join target nor serve as
                // ground.
                if (obj.Hide || (LayerOf(obj) != null && !LayerOf(obj).IsLayerVisible))
                {
                    continue;
                }
                Vector3 min = obj.GetWorldVertexMin();
                Vector3 max = obj.GetWorldVertexMax();
                // An object that meets obb1 on all three axes is collected in target, and because
                // of the else below it is never taken as ground.
                if (Overlaps(obb1, min, max, true))
                {
                    target.Add(obj);
                }
                else if (Overlaps(obb2, min, max, false) && max.Y <= y && max.Y > ground)
                {
                    // Only X and Z are tested against obb2, so it acts as a vertical column, and
                    // the top must be at or below y. Example: y = 1.0 with tops 0.3 and 0.6 inside
                    // the column makes ground 0.6.
                    ground = max.Y;
                }
            }
            // Returns the gap rather than a height: in the example 1.0 - 0.6 = 0.4, and with
            // nothing below it returns y itself.
            return y - ground;
        }

        /// <summary>
        /// Finds the list entry with the object's layer ID, or null when that layer is not listed;
        /// callers treat null as neither locked nor hidden.
        /// </summary>
        private LayerListItem LayerOf(SceneObject obj)
        {
            return LayerList_List.Items.OfType<LayerListItem>().FirstOrDefault(l => l.LayerID == obj.Layer);
        }

        /// <summary>
        /// Treats box as centred at Position with half-extents lenX, lenY and lenZ, and tests it
        /// against an axis-aligned min/max box. The comparisons are strict, so boxes that only
        /// touch do not overlap: Position.X 1 with lenX 0.5 spans 0.5 to 1.5 and misses a box whose
        /// min.X is 1.5. With withY false the Y axis is ignored.
        /// </summary>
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
            // Returns 0 while the paper combo does not exist yet, and -1 when it exists with no
            // selection.
            return cmbPrintPaper == null ? 0 : cmbPrintPaper.SelectedIndex;
        }

        /// <summary>
        /// プリンターの余白と解像度 (印刷設定から)
        /// </summary>
        internal static class PrinterHelper
        {
            /// <summary>
            /// The page size and dpi come back through the ref parameters and the printable area as
            /// the result. System.Drawing gives both rectangles in hundredths of an inch, and the
            /// float printable area is truncated to whole units by the casts.
            /// </summary>
            internal static System.Drawing.Rectangle GetMarginBounds(string printerName, ref System.Drawing.Rectangle pageBounds, ref System.Windows.Point dpi)
            {
                // Settings for the named printer; its default page settings supply the paper
                // bounds and the printable area.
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
                // A resolution given only as a kind (draft ... high) has no dots: the device's own dpi, as the page is drawn in its pixels
                using (System.Drawing.Graphics device = settings.CreateMeasurementGraphics())
                {
                    // Each axis is decided on its own: a resolution of 600 by 600 is used as it
                    // is, while an X or Y of 0 or less falls back to DpiX or DpiY of the
                    // measurement graphics, which using disposes afterwards.
                    return new System.Windows.Point(resolution.X > 0 ? resolution.X : device.DpiX, resolution.Y > 0 ? resolution.Y : device.DpiY);
                }
            }
        }

        /// <summary>
        /// プリンターのプロパティー (用紙・向きを選ぶ印刷設定のダイアログ)
        /// </summary>
        internal static class PrinterDialog
        {
            /// <summary>
            /// Wraps the WPF window handle in a NativeWindow so the Windows Forms page setup dialog
            /// has that window as its owner.
            /// </summary>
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
                        // The handle is released in finally so the wrapper lets go of the window
                        // even when ShowDialog throws; releasing does not destroy the window.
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
            // Only stores the text; no redraw is started here.
            screenMessage = message;
        }
        #endregion

        #region 規格材のツリーと材料の履歴
        /// <summary>
        /// 重ならない名前: tv の材質に同じ名前があれば連番 (2, 3, ...) を付ける
        /// </summary>
        private string GetNewStandardName(TreeView tv, string title)
        {
            // Titles are read from the top-level items of tv only, so the size entries under a
            // material do not count.
            HashSet<string> names = new HashSet<string>(tv.Items.OfType<StandardTreeViewItem>().Select(i => i.Title));
            string name = title;
            // Example: with Pine and Pine2 present, the title Pine tries Pine, then Pine2, and
            // returns Pine3; a title that is free comes back unchanged. InvariantCulture keeps the
            // suffix in plain digits.
            for (int no = 2; names.Contains(name); no++)
            {
                name = title + no.ToString(CultureInfo.InvariantCulture);
            }
            return name;
        }

        /// <summary>
        /// 材質の各サイズの履歴項目 (サイズの位置 → 履歴項目)。履歴に無いサイズは入らない
        /// </summary>
        private Dictionary<int, HistoryMatListItems> GetMaterialHistoryItemList(StandardTreeViewItem item)
        {
            Dictionary<int, HistoryMatListItems> items = new Dictionary<int, HistoryMatListItems>();
            // Keys are the sizes' positions under the material; a size with no history entry
            // leaves a gap, so history for sizes 0 and 2 gives keys 0 and 2 only.
            for (int i = 0; i < item.Items.Count; i++)
            {
                HistoryMatListItems history = FindHistoryItemForStandard((StandardTreeViewItem)item.Items[i]);
                if (history != null)
                {
                    items.Add(i, history);
                }
            }
            return items;
        }

        /// <summary>
        /// 書き換えた材質のサイズから作り直した履歴項目 (位置とピン留めは oldItems のまま)
        /// </summary>
        private Dictionary<int, HistoryMatListItems> GetMaterialHistoryItemList(StandardTreeViewItem item, Dictionary<int, HistoryMatListItems> oldItems)
        {
            Dictionary<int, HistoryMatListItems> items = new Dictionary<int, HistoryMatListItems>();
            // Old keys at or past the new number of sizes are dropped: keys 0 and 3 with three
            // sizes now keep only key 0.
            foreach (KeyValuePair<int, HistoryMatListItems> old in oldItems.Where(o => o.Key < item.Items.Count))
            {
                // Each entry is rebuilt from the size's current Property, while the pinned state
                // is taken from the old entry.
                items.Add(old.Key, new HistoryMatListItem_STD(((StandardTreeViewItem)item.Items[old.Key]).Property, old.Value.IsPinned));
            }
            return items;
        }
        #endregion

        #region 印刷ページ
        /// <summary>
        /// 印刷の一ページを printBmp に描く: list の start から、並べ方 0 は一つ、それ以外は 2×2 に四つまでのビュー。
        /// 大きさは印刷範囲 (1/100 インチ、向き 0 は横長) の 1 ドット = 0.01 インチ
        /// </summary>
        private void DrawPrintPage(List<PrintListItem> list, int start)
        {
            // Index 0 of comboStackMode means landscape, so the printable rectangle's width and
            // height are swapped for the page bitmap.
            bool landscape = comboStackMode.SelectedIndex == 0;
            // Math.Max keeps the page at least 2 by 2 so the half-size cells below never get zero
            // width. Example: bounds 800 by 1100 in landscape give an 1100 by 800 page.
            int width = Math.Max(2, (int)(landscape ? printPrintBoundsRect.Height : printPrintBoundsRect.Width));
            int height = Math.Max(2, (int)(landscape ? printPrintBoundsRect.Width : printPrintBoundsRect.Height));
            // Arrangement 0 prints one view; any other index gives a 2 by 2 grid, so up to four
            // views per page.
            int columns = comboPrintArrangement.SelectedIndex == 0 ? 1 : 2;
            if (printBmp != null)
            {
                // printBmp lives across calls, so the previous page bitmap is disposed before a
                // new one takes its place.
                printBmp.Dispose();
            }
            printBmp = new System.Drawing.Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (System.Drawing.Graphics page = System.Drawing.Graphics.FromImage(printBmp))
            {
                page.Clear(System.Drawing.Color.White);
                // Stops after columns squared views or at the end of list, whichever comes first;
                // start 4 in a list of 6 draws two views.
                for (int i = 0; i < columns * columns && start + i < list.Count; i++)
                {
                    // Cell size uses integer division of the page, so the 1100 by 800 page gives
                    // 550 by 400 cells; an odd page size leaves one pixel row or column blank.
                    System.Drawing.Bitmap view = new System.Drawing.Bitmap(width / columns, height / columns, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    CaptureSceneBitmap(ref view, m_Objects, list[start + i].Camera);
                    // Cell i goes to column i % columns and row i / columns, so in the 2 by 2
                    // example i = 3 lands at (550, 400).
                    page.DrawImage(view, (i % columns) * view.Width, (i / columns) * view.Height, view.Width, view.Height);
                    view.Dispose();
                }
            }
        }

        /// <summary>
        /// 印刷リストを作り直す: カメラを持つレイヤーごとに一項目 (一つもなければ今のビューを選択中のレイヤーの名前で)。
        /// 実寸枠のカメラは今の印刷範囲に合わせ、先頭を選んでプレビューを出す
        /// </summary>
        private void FillPrintList()
        {
            // The list is rebuilt from scratch from the layers in lstFolder, taking each layer
            // that holds a camera.
            lstPrintList.Items.Clear();
            foreach (LayerListItem layer in lstFolder.Items.OfType<LayerListItem>().Where(l => l.Camera != null))
            {
                lstPrintList.Items.Add(new PrintListItem { Title = layer.LayerText, Camera = layer.Camera });
            }
            // When no layer holds a camera, a single item prints the current view through a copy
            // of m_Camera, titled with the selected layer's text or an empty string.
            if (lstPrintList.Items.Count == 0)
            {
                LayerListItem current = lstFolder.SelectedItem as LayerListItem;
                lstPrintList.Items.Add(new PrintListItem { Title = current != null ? current.LayerText : "", Camera = new ViewCamera(m_Camera) });
            }
            foreach (PrintListItem item in lstPrintList.Items)
            {
                // Only cameras in real-size frame mode are fitted to the current printable bounds,
                // orientation and arrangement; the others keep their own framing.
                if (item.Camera.RealPrintFrameMode)
                    item.Camera.SetRealSize(printPrintBoundsRect, comboStackMode.SelectedIndex, comboPrintArrangement.SelectedIndex);
            }
            // By this point the list always holds at least one item, so index 0 exists.
            lstPrintList.SelectedIndex = 0;
        }

        /// <summary>
        /// 印刷リストの index の項目からの一ページを描いてプレビューに出す (範囲外なら消す)
        /// </summary>
        private void ShowPrintPage(int index)
        {
            List<PrintListItem> items = lstPrintList.Items.OfType<PrintListItem>().ToList();
            // An index outside the list clears both preview images instead of drawing a page.
            if (index < 0 || index >= items.Count)
            {
                PrintPreviewImage.Source = null;
                PrintPageImage.Source = null;
                return;
            }
            // DrawPrintPage replaces printBmp, which is then locked read-only so its pixels can be
            // handed to WPF.
            DrawPrintPage(items, index);
            System.Drawing.Imaging.BitmapData data = printBmp.LockBits(new System.Drawing.Rectangle(0, 0, printBmp.Width, printBmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, printBmp.PixelFormat);
            try
            {
                // A DPI of 100 matches one bitmap pixel per hundredth of an inch. Format32bppArgb
                // memory is laid out in the order blue, green, red, alpha, which is why Bgra32 is
                // used; the buffer size is stride times height.
                PrintPreviewImage.Source = System.Windows.Media.Imaging.BitmapSource.Create(printBmp.Width, printBmp.Height, 100, 100, PixelFormats.Bgra32, null, data.Scan0, data.Stride * printBmp.Height, data.Stride);
                // Both images show the same source.
                PrintPageImage.Source = PrintPreviewImage.Source;
            }
            finally
            {
                // UnlockBits runs in finally so the bitmap is not left locked if building the
                // source throws; data.Scan0 may be used only between LockBits and this call.
                printBmp.UnlockBits(data);
            }
        }
        #endregion

        #region 取り込み
        /// <summary>
        /// 取り込むファイルの拡張子 (小文字) と、ポリゴン一覧のメッシュファイルの拡張子
        /// </summary>
        internal static class Const
        {
            /// <summary>
            /// Stored in lowercase with the leading dot, the form Path.GetExtension returns apart
            /// from letter case.
            /// </summary>
            internal const string CONST_STL_FILENAME_EX = ".stl";
            internal const string CONST_OBJ_FILENAME_EX = ".obj";
            internal const string CONST_MQO_FILENAME_EX = ".mqo";
            /// <summary>
            /// Read from StringTable on each access rather than held as a constant.
            /// </summary>
            internal static string D3ISO { get { return StringTable.dhi(); } }
        }
        #endregion

        #region 数値入力
        /// <summary>
        /// 角の丸めの数値入力: 入力欄 (InDim1Rd_X, _Y, _Z, _D が角 0..3) の mm を選択中の部品の丸め半径へ
        /// </summary>
        private void ApplyRoundInput(bool bUpdateInfoBalloon, TextBox aTextBox)
        {
            float value = 0f;
            // Cleared first so a message left from an earlier entry is not shown again.
            addDialogMsgString = "";
            TextBox[] boxes = { InDim1Rd_X, InDim1Rd_Y, InDim1Rd_Z, InDim1Rd_D };
            // IndexOf gives corner 0 to 3 for the four round boxes and -1 for any other box, in
            // which case no radius is changed.
            int corner = Array.IndexOf(boxes, aTextBox);
            // Text that does not parse, or a negative radius, shows the invalid-input warning and
            // changes nothing on the part.
            if (!UnitConverter.GetText2CalcResult(GetUnitType(), aTextBox.Text, ref value) || value < 0f)
            {
                addDialogMsgString = Properties.Resources.mainInvalidInputMsg;
                AddInformationDialog();
            }
            else if (targetObjects.Count > 0 && corner >= 0)
            {
                // 全辺の丸めのチェック中は四つの角に (ほかの角の欄もその半径を示す)
                foreach (int c in RoundAllEdgesCheckBox.IsChecked == true ? new[] { 0, 1, 2, 3 } : new[] { corner })
                {
                    // The parsed number is divided by 1000 before it is stored, so an entry of 5
                    // stores 0.005. Each box is then rewritten from the stored radius, so it shows
                    // what the part actually holds.
                    targetObjects[0].SetRoundSize(c, value / 1000f);
                    boxes[c].Text = UnitConverter.f2mmStrFullmm(targetObjects[0].GetRoundSize(c));
                }
                // Operation receives 1 to 4 for corners 0 to 3.
                myMani.Operation = corner + 1;
                if (bUpdateInfoBalloon)
                {
                    PlayBalloonAnimation(BalloonType.typeEmpty, new Vector3(), string.Format(Properties.Resources.DrawObj_Length_f2, UnitConverter.f2mm(value / 1000f)));
                }
            }
            // The scene is redrawn on every path, including after invalid input.
            DrawScene(RenderMode.RENDER_SCREEN, myObjects, curCamera, false);
        }

        /// <summary>
        /// 角の丸めの入力欄で Enter: その角を入力の半径にして、元に戻せるように記録する (長さ・カット角度の欄と同じ)
        /// </summary>
        private void OnRoundBoxKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            TextBox aTextBox = sender as TextBox;
            // Only Return on a text box, with at least one target object, is handled; other keys
            // are left alone.
            if (aTextBox == null || e.Key != System.Windows.Input.Key.Return || targetObjects.Count == 0) return;
            ApplyRoundInput(true, aTextBox);
            // SelectAll lets the next typed value replace the whole entry.
            aTextBox.SelectAll();
            // The state is committed only here on Enter, so typing alone adds no undo step.
            CommitModelState(false);
        }
        #endregion

        #region GL
        /// <summary>
        /// OpenGL のメジャーバージョン (3 未満なら印刷はフレームバッファを使わない)
        /// </summary>
        private int GetOpenGLVersion()
        {
            // GetString can yield null, which becomes an empty string and then parses to 0.
            string version = OpenTK.Graphics.OpenGL.GL.GetString(OpenTK.Graphics.OpenGL.StringName.Version) ?? "";
            int major;
            // Only the text before the first dot is parsed: "4.6.0 ..." gives 4 and "3.3" gives 3,
            // while a first part that is not a number gives 0.
            return int.TryParse(version.Split('.')[0], out major) ? major : 0;
        }
        #endregion

        #region レイヤーの追加・削除
        /// <summary>
        /// レイヤーの追加 (Button_LayerPlus) と削除 (それ以外: 選択中のレイヤーとそのオブジェクト。最後の一つとロック中は消さない)
        /// </summary>
        private void LayerCommandClick(object sender, RoutedEventArgs e)
        {
            LayerListItem current = LayerList_List.SelectedItem as LayerListItem;
            // Both adding and deleting need a selected layer.
            if (current == null)
            {
                return;
            }
            if (sender == Button_LayerPlus)
            {
                // Adding copies the selected layer and ends here.
                CreateLayerCopy(current);
                return;
            }
            // A locked layer is not deleted, and deletion needs at least two layers, so this
            // method never empties the list.
            if (current.IsLocked || LayerList_List.Items.OfType<LayerListItem>().Count() < 2)
            {
                return;
            }
            // Selection entries on the layer are dropped first, so nothing selected refers to a
            // removed object.
            m_SelectedObjects.RemoveAll(o => o.Layer == current.LayerID);
            // ToList takes a snapshot because m_Objects is changed inside the loop; FinalizeGL is
            // called on each object before it leaves the scene.
            foreach (SceneObject obj in m_Objects.Where(o => o.Layer == current.LayerID).ToList())
            {
                obj.FinalizeGL();
                m_Objects.Remove(obj);
            }
            int index = LayerList_List.SelectedIndex;
            LayerList_List.Items.Remove(current);
            // The selection stays at the same position, clamped to the new end: deleting the last
            // of three layers, at index 2, selects index 1.
            LayerList_List.SelectedIndex = Math.Min(index, LayerList_List.Items.Count - 1);
            Remake_LayerLabel();
            CommitModelState(false);
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }
        #endregion

        #region 置く (床・真下)
        /// <summary>
        /// 選択中のオブジェクトを床 (Y = 0) に置く
        /// </summary>
        private void PutSelectionOnFloor(object sender, RoutedEventArgs e)
        {
            // Skipped when the selected layer or a selected object's layer forbids editing, or
            // when nothing is selected.
            if (!CanEdit() || m_SelectedObjects.Count == 0)
            {
                return;
            }
            foreach (SceneObject obj in m_SelectedObjects)
            {
                Vector3 location = obj.Location;
                // Subtracting the lowest world Y moves the bottom to 0: a bottom at 0.25 lowers
                // the object by 0.25, and one at -0.1 raises it by 0.1.
                location.Y -= obj.GetWorldVertexMin().Y;
                obj.Location = location;
            }
            CommitModelState(false);
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }

        /// <summary>
        /// 選択中のオブジェクトを真下のオブジェクトの上 (無ければ床) へ落とす
        /// </summary>
        private void DropSelectionOnObjectBelow(object sender, RoutedEventArgs e)
        {
            if (!CanEdit() || m_SelectedObjects.Count == 0)
            {
                return;
            }
            // Each selected object is dropped on its own; selected objects are never candidates
            // for one another's ground.
            foreach (SceneObject obj in m_SelectedObjects)
            {
                Vector3 min = obj.GetWorldVertexMin();
                Vector3 max = obj.GetWorldVertexMax();
                float ground = 0f;
                // Hidden objects are skipped, and ground starts at 0, so tops below the floor
                // never count.
                foreach (SceneObject other in m_Objects.Where(o => !o.Selected && !o.Hide))
                {
                    Vector3 otherMin = other.GetWorldVertexMin();
                    Vector3 otherMax = other.GetWorldVertexMax();
                    // A candidate needs its top at or below this object's bottom, with 0.0001 of
                    // tolerance so an object already resting on it still counts, and a strict
                    // overlap in X and Z; the highest such top wins.
                    if (otherMax.Y <= min.Y + 0.0001f && otherMax.Y > ground && otherMin.X < max.X && otherMax.X > min.X && otherMin.Z < max.Z && otherMax.Z > min.Z)
                    {
                        ground = otherMax.Y;
                    }
                }
                Vector3 location = obj.Location;
                // Moves the bottom onto the ground: a bottom at 0.8 over a top at 0.5 moves down
                // by 0.3, and with no candidate the bottom goes to 0.
                location.Y -= min.Y - ground;
                obj.Location = location;
            }
            CommitModelState(false);
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }
        #endregion

        #region 言語の切り替え
        /// <summary>
        /// 言語を切り替えてよいか: 処理中 (待ちウィンドウが出ている) は切り替えない
        /// </summary>
        private bool CanChangeLanguage()
        {
            // A null m_WaitWindow is the only condition checked.
            return m_WaitWindow == null;
        }

        /// <summary>
        /// チュートリアルの再生を起動時と同じに作り直す
        /// </summary>
        private void ResetTutorialPlayer()
        {
            // A fresh player replaces the old one and gets the message handler attached, as at
            // start-up.
            m_TutorialPlayer = new TutorialPlayer();
            m_TutorialPlayer.MessageRenderingInfoUpdated += OnMessageRenderingInfoUpdated;
        }

        /// <summary>
        /// レイヤーがロックされているか (一覧に無いレイヤーはロックなし)
        /// </summary>
        private bool IsLayerLocked(int layerId)
        {
            LayerListItem layer = LayerList_List.Items.OfType<LayerListItem>().FirstOrDefault(l => l.LayerID == layerId);
            // A layer that is not in the list counts as unlocked.
            return layer != null && layer.IsLocked;
        }
        #endregion

        #region 名前の編集
        /// <summary>
        /// 規格材の材質名の編集が終わった: 新しい名前 (同じ名前の材質があれば連番付き) を材質とそのサイズへ
        /// </summary>
        private void standardMaterialName_EditClosing(object sender, EventArgs e)
        {
            EditableTitleGrid grid = (EditableTitleGrid)sender;
            TreeView tv = GetActiveTreeView();
            // The edited grid is matched as a child of a material's StackPanel header, and only
            // top-level items of the active tree are searched.
            StandardTreeViewItem item = tv == null ? null : tv.Items.OfType<StandardTreeViewItem>().FirstOrDefault(i => i.Header is StackPanel && ((StackPanel)i.Header).Children.Contains(grid));
            // With no matching item or an unchanged title it returns early, leaving stageChange as
            // it was.
            if (item == null || item.Property.Text == grid.Title)
            {
                return;
            }
            // The unique title is written back to the grid so the name shown matches the one
            // stored.
            string title = GetNewStandardName(tv, grid.Title);
            grid.Title = title;
            item.Title = title;
            item.Property.Text = title;
            // Every size under the material carries the material name in its Property, so each one
            // is renamed too.
            foreach (StandardTreeViewItem size in item.Items)
            {
                size.Property.Text = title;
            }
            stageChange = true;
        }

        /// <summary>
        /// ポリゴン一覧のグループ名の編集が終わった: グループの部品のジャンル名を新しい名前に
        /// </summary>
        private void standardPolygonName_EditClosing(object sender, EventArgs e)
        {
            EditableTitleGrid grid = (EditableTitleGrid)sender;
            // The group is the Expander whose Header is the edited grid itself.
            Expander group = m_MaterialExpanderWrap.Children.OfType<Expander>().FirstOrDefault(x => x.Header == grid);
            if (group == null)
            {
                return;
            }
            // The group content is cast to WrapPanel; items without a Property are skipped.
            foreach (ModelListItem_Polygon item in ((WrapPanel)group.Content).Children.OfType<ModelListItem_Polygon>().Where(i => i.Property != null))
            {
                item.Property.GenreName = grid.Title;
            }
            stageChange = true;
        }
        #endregion

        #region 部品の追加
        /// <summary>
        /// 部品を追加してよいか: 選択中のレイヤーがロックされておらず表示されている
        /// </summary>
        private bool CheckBeforeEditObject()
        {
            LayerListItem layer = LayerList_List.SelectedItem as LayerListItem;
            // No selected layer allows adding; otherwise the layer must be unlocked and visible.
            return layer == null || (!layer.IsLocked && layer.IsLayerVisible);
        }

        /// <summary>
        /// 部品を落として見せる前に、見下ろす角度を degree 以上にする (自由視点の時だけ)
        /// </summary>
        private void SetViewCameraUp(double degree)
        {
            // Only the perspective view is changed, and only upward: a phai already at or above
            // degree is kept.
            if (m_Camera.viewMode == ViewMode.eViewPerspective && m_Camera.phai < degree)
            {
                m_Camera.phai = degree;
                // Position is called after the change so the camera is placed again from the new
                // angle.
                m_Camera.Position();
            }
        }

        /// <summary>
        /// 部品を加えた・入れ替えた: 図面が変わった印
        /// </summary>
        private void SetChangedJointFlag(bool changed)
        {
            // false leaves the modified state as it is; this method never clears it.
            if (changed)
            {
                MarkFileModified();
            }
        }

        /// <summary>
        /// 選択に加えた部品の値をプロパティー欄に出す
        /// </summary>
        private void ChangedSelObjProperty(SceneObject obj)
        {
            RefreshSelectionControls();
        }

        /// <summary>
        /// 部品を置いた後 (false) は追加メニューを使えなくし、やり直し (true) で戻す
        /// </summary>
        private void SetControlEnabled(bool enabled)
        {
            menuItem_AddObj.IsEnabled = enabled;
        }

        /// <summary>
        /// モデリング状態を初期化する: 選択を外し、移動モードに戻して描き直す
        /// </summary>
        private void ClearModelingState()
        {
            // Each object's Selected flag is cleared before the list is emptied, so no object
            // keeps its selected state.
            foreach (SceneObject obj in m_SelectedObjects)
            {
                obj.Selected = false;
            }
            m_SelectedObjects.Clear();
            _obj3DModel.Mode = ModelingMode.eModelingMove;
            SetControlEnabled(true);
            ResetViewControls(false);
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }
        #endregion

        #region 材料の一覧
        /// <summary>
        /// 材料の画像を出す: path のファイルがあればその画像、無い・空なら消す (Tag にパスを残す)
        /// </summary>
        private void SetImage(string path, Image image, StandardType type)
        {
            // The image is cleared first, so a missing file leaves it empty rather than showing
            // the previous picture.
            image.Source = null;
            // Tag keeps the path even when the file is missing, with null stored as an empty
            // string.
            image.Tag = path ?? "";
            if (string.IsNullOrEmpty(path) || !System.IO.File.Exists(path))
            {
                return;
            }
            System.Windows.Media.Imaging.BitmapImage bitmap = new System.Windows.Media.Imaging.BitmapImage();
            bitmap.BeginInit();
            // With OnLoad the whole file is read during EndInit, so it is not held open
            // afterwards.
            bitmap.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
            // The path is made absolute because the file Uri needs an absolute path.
            bitmap.UriSource = new Uri(System.IO.Path.GetFullPath(path));
            bitmap.EndInit();
            image.Source = bitmap;
        }

        /// <summary>
        /// DIY 材料を追加する部品として見せる: item (無ければチェック中、それも無ければ最初の材料)。
        /// 金網の三種は _2xWireMesh、他は _2xDiyMaterial。
        /// </summary>
        private void ShowDiyMaterialModel(ModelListItem_DiyMat item)
        {
            WrapPanel panel = null;
            if (item == null)
            {
                // Without an item, the checked DIY item is used, and if none is checked, the item
                // SelectItemByIndex returns for index 1.
                item = (FindCheckedItem(stackPanelDiyMaterial, ref panel, ModelListItemType.eTypeDiyMat) ?? SelectItemByIndex(stackPanelDiyMaterial, 1)) as ModelListItem_DiyMat;
            }
            if (m_oProductObject != null)
            {
                // The previous preview object is finalized before it is dropped.
                m_oProductObject.FinalizeGL();
            }
            m_oProductObject = null;
            // The index must fall inside diyMaterialList; otherwise no preview is made and the
            // scene is redrawn without one.
            if (item != null && diyMaterialList != null && item.DiyMatInfoIndex < diyMaterialList.Count)
            {
                item.IsChecked = true;
                DiyMaterialInfo info = diyMaterialList[item.DiyMatInfoIndex];
                // The three wire mesh types get the wire mesh model, and every other type gets the
                // plain DIY material model.
                bool wireMesh = info.Type == DiyMaterialType.diyMatTypeWireMesh1 || info.Type == DiyMaterialType.diyMatTypeWireMesh2 || info.Type == DiyMaterialType.diyMatTypeWireMesh3;
                _2xDiyMaterial model = wireMesh ? new _2xWireMesh(info) : new _2xDiyMaterial(info);
                // The comment shows the name with the multiply string replaced by the cross
                // string.
                model.CommentText = info.Name.Replace(_2xSettings.STRING_MULTIPLY, _2xSettings.STRING_CROSS);
                // Placed at the camera centre in X and Z and raised by half its height plus 0.1: a
                // height of 0.4 gives Y = 0.3.
                model.Location = new Vector3((float)m_Camera.vCenter.X, model.Size.Y / 2f + 0.1f, (float)m_Camera.vCenter.Z);
                // StandardSize starts out equal to Size.
                model.StandardSize = model.Size;
                m_oProductObject = model;
            }
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }

        /// <summary>
        /// DIY 材料の項目を押した: その材料を見せる
        /// </summary>
        private void BaseParts_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // A sender that is not a DIY item casts to null, so the checked item is shown instead.
            ShowDiyMaterialModel(sender as ModelListItem_DiyMat);
        }

        /// <summary>
        /// ポリゴンの表示チェックを変えた: 部品の ItemVisibled に書き、一覧の表示は保存が要る
        /// </summary>
        private void VisibleBtn_CheckBoxClick(object sender, RoutedEventArgs e)
        {
            ModelListItem_Polygon item = (ModelListItem_Polygon)sender;
            // An unchecked or indeterminate box (IsChecked not true) stores false.
            item.Property.ItemVisibled = item.CheckBoxVisibility.IsChecked == true;
            // stageChange marks the lists as needing a save.
            stageChange = true;
        }
        #endregion

        #region 分度器の角度
        /// <summary>
        /// 選択中の分度器の角度を angle (0 から 180 度) にして、入力欄・バルーン・画面に出す
        /// </summary>
        private void ApplyProtractorAngle(float angle)
        {
            // Only the first target object counts, and only when it is a protractor.
            _2xProtractor protractor = targetObjects.Count > 0 ? targetObjects[0] as _2xProtractor : null;
            if (protractor == null)
            {
                return;
            }
            // Clamped to 0 to 180 degrees: 200 becomes 180 and -5 becomes 0.
            protractor.Angle = Math.Max(0f, Math.Min(180f, angle));
            // ResetText runs after the change so the label is rebuilt from the new angle.
            protractor.ResetText();
            ProtractorAngle.Angle = protractor.Angle;
            // The info text is formatted from the clamped angle, not from the one requested.
            m_HotButton.Infomation = string.Format(Properties.Resources.DrawObj_Angle_f1, protractor.Angle);
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }

        /// <summary>
        /// 角度の入力欄 (InDim1Sz_Angle) の値を分度器に
        /// </summary>
        private void GearSizeChangeForApplyButton()
        {
            float angle = 0f;
            // The angle is parsed with the comma flag from GetCommaStatus rather than a length
            // unit; unparsable text shows the warning and leaves the angle as it was.
            if (!UnitConverter.GetText2CalcResult(GetCommaStatus(), InDim1Sz_Angle.Text, ref angle))
            {
                addDialogMsgString = Properties.Resources.mainInvalidInputMsg;
                AddInformationDialog();
                return;
            }
            ApplyProtractorAngle(angle);
        }

        /// <summary>
        /// ホイール一目盛りで分度器の角度を 1 度ずつ変え、元に戻せるように記録する (バルーンの入力は OnInputConfirmed が記録する)
        /// </summary>
        private void OnProtractorAngleWheel(System.Windows.Input.MouseWheelEventArgs e)
        {
            _2xProtractor protractor = targetObjects.Count > 0 ? targetObjects[0] as _2xProtractor : null;
            if (protractor != null)
            {
                // Math.Sign makes each wheel event exactly one degree, whatever its Delta: 120
                // gives +1 and -240 gives -1. ApplyProtractorAngle then clamps the result.
                ApplyProtractorAngle(protractor.Angle + Math.Sign(e.Delta));
                // Each wheel step is committed on its own.
                CommitModelState(false);
            }
        }
        #endregion

        #region 画面の取り込み (GL のコンテキスト)
        /// <summary>
        /// Win32 and WGL imports used to find the current GL context, the window it draws into, and
        /// to restore it afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("opengl32.dll", EntryPoint = "wglGetCurrentContext")]
        private static extern IntPtr OpenGL_GetCurrentContext();

        [System.Runtime.InteropServices.DllImport("opengl32.dll", EntryPoint = "wglGetCurrentDC")]
        private static extern IntPtr wglGetCurrentDC();

        [System.Runtime.InteropServices.DllImport("opengl32.dll", EntryPoint = "wglMakeCurrent")]
        private static extern bool wglMakeCurrent(IntPtr hdc, IntPtr context);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr WindowFromDC(IntPtr hdc);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool GetClientRect(IntPtr hwnd, ref RECT rect);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr GetAncestor(IntPtr hwnd, uint flags);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int MapWindowPoints(IntPtr from, IntPtr to, ref RECT rect, int count);

        /// <summary>今のコンテキストが描いているデバイスコンテキスト</summary>
        private static IntPtr OpenGL_CurrentCurrentDC(IntPtr context)
        {
            // With no current context the DC lookup is skipped and zero is returned.
            return context == IntPtr.Zero ? IntPtr.Zero : wglGetCurrentDC();
        }

        /// <summary>
        /// コンテキストが描いているビューを持つウィンドウの描画領域を画面の座標で
        /// (the caller adds the view's place in that window)
        /// </summary>
        private static bool OpenGL_GetClientRect(IntPtr context, ref RECT rect)
        {
            // Walks from the context's DC to its window and then up to the top-level root window,
            // whose client area is measured.
            IntPtr window = GetAncestor(WindowFromDC(OpenGL_CurrentCurrentDC(context)), 2 /* GA_ROOT */);
            // GetClientRect gives client coordinates with the top-left corner at 0, 0; failure
            // returns false.
            if (!GetClientRect(window, ref rect))
            {
                return false;
            }
            // With a count of 2 the RECT is treated as two points, and both corners are converted
            // to screen coordinates because a zero target means the desktop.
            MapWindowPoints(window, IntPtr.Zero, ref rect, 2);
            return true;
        }

        /// <summary>取り込みの前のコンテキストに戻す</summary>
        private static bool OpenGL_MakeCurrent(IntPtr context, IntPtr hdc)
        {
            // The argument order is swapped here, because wglMakeCurrent takes the DC first and
            // then the context.
            return wglMakeCurrent(hdc, context);
        }
        #endregion

        #region 材料のグループ
        /// <summary>
        /// 材料のグループの選択肢 (StandardGroupCombo) を type の一覧から作り直す: グループ名、区切り、新しいグループ。
        /// header のグループか item のあるグループを選ぶ (無ければ最初)
        /// </summary>
        private void SetModelListPropertyEdit(ModelType type, EditableTitleGrid header, ModelListItem item)
        {
            // DIY materials use their own stack panel; every other type uses the polygon groups.
            StackPanel groups = type == ModelType.eModelTypeDiyMaterial ? stackPanelDiyMaterial : m_MaterialExpanderWrap;
            StandardGroupCombo.Items.Clear();
            int selected = 0;
            foreach (Expander group in groups.Children.OfType<Expander>())
            {
                Panel content = group.Content as Panel;
                // selected becomes the position this group is about to take in the combo; if
                // several groups match, the last one wins.
                if ((header != null && group.Header == header) || (item != null && content != null && content.Children.Contains(item)))
                {
                    selected = StandardGroupCombo.Items.Count;
                }
                EditableTitleGrid title = group.Header as EditableTitleGrid;
                TextBlock text = group.Header as TextBlock;
                // A group's name comes from an editable title grid, then a text block, then the
                // header's string form, in that order.
                StandardGroupCombo.Items.Add(title != null ? title.Title : text != null ? text.Text : Convert.ToString(group.Header));
            }
            // The separator and the italic new-group entry always come after all groups: with
            // three groups they sit at positions 3 and 4.
            StandardGroupCombo.Items.Add(new Separator());
            StandardGroupCombo.Items.Add(SelectionGroup(Properties.Resources.mainPartsAddComboItemnewgenre));
            StandardGroupCombo.SelectedIndex = selected;
        }

        /// <summary>
        /// 材料やグループを一覧に加えた: グループの選択肢を作り直し、材料の一覧は保存が要る
        /// </summary>
        private void AddModelList_UpdateGroupComboBox(ModelType type, EditableTitleGrid header, ModelListItem item)
        {
            SetModelListPropertyEdit(type, header, item);
            stageChange = true;
        }

        /// <summary>
        /// グループの選択肢の特別な項目 (新しいグループ)
        /// </summary>
        private ComboBoxItem SelectionGroup(string title)
        {
            // The italic style sets the new-group entry apart from the real group names.
            return new ComboBoxItem { Content = title, FontStyle = FontStyles.Italic };
        }

        /// <summary>
        /// ポリゴン一覧で選ばれている項目 (selection に返す) とそのグループ。無ければ null
        /// </summary>
        private Expander CheckModelListItemPolygon(ref ModelListItem_Polygon selection)
        {
            // Groups are searched in display order and the first checked item wins; selection is
            // left untouched when none is found.
            foreach (Expander group in m_MaterialExpanderWrap.Children.OfType<Expander>())
            {
                ModelListItem_Polygon item = ((Panel)group.Content).Children.OfType<ModelListItem_Polygon>().FirstOrDefault(i => i.IsChecked);
                if (item != null)
                {
                    selection = item;
                    return group;
                }
            }
            return null;
        }

        /// <summary>
        /// ポリゴン一覧を作る: 規格材のファイルの取り込みモデルを、ジャンル名ごとのグループに並べる
        /// </summary>
        private void FillPolygonList()
        {
            // The list is rebuilt from scratch from m_StandardManager.ListOtherObject.
            m_MaterialExpanderWrap.Children.Clear();
            // A null genre name is grouped under an empty string, and GroupBy keeps the order in
            // which each genre first appears.
            foreach (IGrouping<string, _2xStandardInportModel> genre in m_StandardManager.ListOtherObject.GroupBy(m => m.GenreName ?? ""))
            {
                WrapPanel panel = new WrapPanel();
                foreach (_2xStandardInportModel model in genre)
                {
                    panel.Children.Add(CreatePolygonItem(model));
                }
                m_MaterialExpanderWrap.Children.Add(CreateMaterialGroupExpander(genre.Key, ref panel));
            }
            // The group combo is rebuilt after the groups exist, so it lists all of them.
            SetModelListPropertyEdit(ModelType.eModelTypePolygon, null, null);
        }

        /// <summary>ポリゴン一覧を作る役 (InitializeStandardPolygonList が呼ぶ)</summary>
        internal sealed class PolygonListBuilder
        {
            internal void TryActivate(MainWindow window) { window.FillPolygonList(); }
        }

        /// <summary>
        /// 材料の一覧のタブ: 編集モードでは全部、そうでなければ見える材料のあるタブだけを出す (材料のグループを持たないタブはいつも出す)
        /// </summary>
        private void controlModelListCategoryTabVisible()
        {
            foreach (TabItem tab in ModelListTabControl.Items.OfType<TabItem>())
            {
                ScrollViewer scroll = tab.Content as ScrollViewer;
                // A tab's content may be a ScrollViewer around the group panel or the panel
                // itself.
                StackPanel groups = (scroll != null ? scroll.Content : tab.Content) as StackPanel;
                // Edit mode shows every tab; otherwise a tab is hidden only when it has groups and
                // none of them is visible.
                bool shown = toggleButtonEditMode.IsChecked == true || groups == null || !groups.Children.OfType<Expander>().Any() || groups.Children.OfType<Expander>().Any(x => x.Visibility == Visibility.Visible);
                tab.Visibility = shown ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 置き換えタブ: 見せている部品を選択中のオブジェクトの位置と向きに重ねて描く
        /// </summary>
        private void AdjustRelativeInstallModel()
        {
            // Only the first selected object's location and rotation are copied; with no selection
            // or no Opengl1, the scene is simply redrawn.
            if (Opengl1 != null && m_SelectedObjects.Count > 0)
            {
                Opengl1.Location = m_SelectedObjects[0].Location;
                Opengl1.Quaternion = m_SelectedObjects[0].Quaternion;
            }
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }
        #endregion

        #region 注記の入力
        /// <summary>
        /// 新しいオブジェクトをこのビューに登録する: 文字はビューのデバイスコンテキストで作る
        /// </summary>
        private void RegisterModel(SceneObject obj)
        {
            // SetHDC comes before ResetText so the text is built against this view's device
            // context.
            obj.SetHDC(deviceContext);
            obj.ResetText();
        }

        /// <summary>
        /// コメントの入力欄の文字を選択中のオブジェクトのコメントにする
        /// </summary>
        private void ApplyCommentInput(bool bUpdateInfoBalloon, TextBox aTextBox)
        {
            // Every target object gets the same text and rebuilds its label.
            foreach (SceneObject obj in targetObjects)
            {
                obj.CommentText = aTextBox.Text;
                obj.ResetText();
            }
            if (bUpdateInfoBalloon)
            {
                PlayBalloonAnimation(BalloonType.typeEmpty, new Vector3(), aTextBox.Text);
            }
        }

        /// <summary>
        /// 指示棒の入力窓の文字を選択中の矢印コメントに写して描き直す (commit なら元に戻すへ記録)
        /// </summary>
        private void SyncPictureLayer(bool commit)
        {
            // Only arrow comments in the selection take the text; other selected objects are left
            // as they are.
            foreach (ArrowComment comment in m_SelectedObjects.OfType<ArrowComment>())
            {
                comment.CommentText = m_CommentWindow.CommentText;
                comment.ResetText();
            }
            // With commit false, live typing redraws without adding undo steps.
            if (commit)
            {
                CommitModelState(false);
            }
            Render(RenderMode.RENDER_SCREEN, m_Objects, m_Camera, false);
        }

        /// <summary>
        /// 写真の文字の欄: 画像だけの写真 (imageOnly) では書体・太字・斜体を使えなくする
        /// </summary>
        private void SetPnlPictureFontSizeView(bool imageOnly)
        {
            // The font, bold and italic controls are switched together.
            pnlPicture_graphFont.IsEnabled = !imageOnly;
            pnlPicture_cb_Bold.IsEnabled = !imageOnly;
            pnlPicture_cb_Italic.IsEnabled = !imageOnly;
        }

        /// <summary>
        /// 入力の誤り: 入力バルーンを閉じて (拡大を戻し) 誤りのメッセージだけを出す
        /// </summary>
        private void ResetZoom()
        {
            m_Balloon.InputMode = false;
            m_Balloon.DrawRate = 0;
        }
        #endregion

        #region レイヤーの操作モード
        /// <summary>
        /// レイヤーの操作モードを名前 (DrawingOperationMode) で読み込み、レイヤーのボタンをそのモードに合わせる。
        /// 空や知らない名前は今の色モードの選択のまま
        /// </summary>
        private void LoadLayerMode(string name)
        {
            DrawingOperationMode mode;
            // Enum.TryParse is case-sensitive here and also accepts numeric strings, so "1"
            // parses; empty or unknown names fall back to GetOperationMode.
            if (!Enum.TryParse(name, out mode))
            {
                mode = GetOperationMode();
            }
            UpdateLayerButtons(mode);
        }
        #endregion

        #region 材料の履歴の読み込み
        /// <summary>
        /// 保存された材料の履歴のキーから、ポリゴン・DIY 材料の一覧の項目を探して履歴に加える (見つからなければ何も加えない)
        /// </summary>
        internal static class HistoryPanelLoader
        {
            internal static void LoadPolygonHistory(MainWindow window, string key, bool pinned)
            {
                // The first list item whose history item matches key is added and the search
                // stops; a history item is built for each candidate until then.
                foreach (ModelListItem_Polygon item in ListItems<ModelListItem_Polygon>(window.m_MaterialExpanderWrap))
                {
                    if (window.AddLoadedHistoryItem(new HistoryMatListItem_Polygon(item, pinned), key))
                    {
                        return;
                    }
                }
            }

            internal static void LoadDiyHistory(MainWindow window, string key, bool pinned)
            {
                // Items whose index is outside diyMaterialList are skipped, so the info lookup
                // below stays in range.
                foreach (ModelListItem_DiyMat item in ListItems<ModelListItem_DiyMat>(window.stackPanelDiyMaterial).Where(i => i.DiyMatInfoIndex < window.diyMaterialList.Count))
                {
                    if (window.AddLoadedHistoryItem(new HistoryMatListItem_DiyMat(item, window.diyMaterialList[item.DiyMatInfoIndex], pinned), key))
                    {
                        return;
                    }
                }
            }

            private static IEnumerable<T> ListItems<T>(StackPanel groups) where T : ModelListItem
            {
                // Groups whose content is not a Panel are skipped.
                return groups.Children.OfType<Expander>().Select(x => x.Content as Panel).Where(p => p != null).SelectMany(p => p.Children.OfType<T>());
            }
        }

        /// <summary>
        /// 読み込んだ履歴の項目がキーのものなら、操作をつないで履歴の最後に加える
        /// </summary>
        private bool AddLoadedHistoryItem(HistoryMatListItems item, string key)
        {
            // Keys are compared with string equality, so letter case must match.
            if (item.ObjectID != key)
            {
                return false;
            }
            // Handlers are attached only to the item that is kept, so candidates that do not match
            // carry no handlers.
            item.MouseDoubleClick += CreateModelFromHistoryItem;
            item.contextMenuItemClicked += HistoryItemContextMenuClicked;
            // Appended at the end, so entries loaded one by one keep their saved order.
            m_histroyMatItems.Add(item);
            return true;
        }
        #endregion
    }
}
