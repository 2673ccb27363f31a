using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using OpenTK;

namespace caDiy3D
{
    /// <summary>
    /// 画面の部品 (MainWindow.xaml) のイベントハンドラ。ComponentConnector.Connect がつなぐもののうち
    /// 既存のメソッドが無いものと、OnKeyDownShortcut のショートカットの行き先。
    /// Each one hands its job to the window's existing routines.
    /// </summary>
    public partial class MainWindow
    {
        #region ショートカットの行き先 (OnKeyDownShortcut)

        /// <summary>Ctrl+C でコピーした部材 (貼り付けで複製される)</summary>
        private List<SceneObject> m_CopyBuffer = new List<SceneObject>();

        /// <summary>W: 範囲 (矩形) 選択のトグル AreaSelect を切り替える (CanvasMouseDown/Move が読む)</summary>
        private void WorkSpaceSelect(object sender, RoutedEventArgs e)
        {
            AreaSelect.IsChecked = AreaSelect.IsChecked != true;
            OnSelectionCheck(AreaSelect, e);
        }

        /// <summary>L / Ctrl+L / Alt+L: 金物 (歯車・ラック・ナット) は部品タブの金物グループから追加する</summary>
        private void MakeGear(object sender, RoutedEventArgs e)
        {
            ShowHardwareParts();
        }

        private void MakeRack(object sender, RoutedEventArgs e)
        {
            ShowHardwareParts();
        }

        private void MakeTwisteNut(object sender, RoutedEventArgs e)
        {
            ShowHardwareParts();
        }

        private void ShowHardwareParts()
        {
            PartsTab.IsSelected = true;
            HardwarePartsGroup.BringIntoView();
        }

        /// <summary>O: 分度器 (角度の計測) モード</summary>
        private void MakeProtractor(object sender, RoutedEventArgs e)
        {
            tglMeasurePt.IsChecked = true;
            modelingState.Mode = ModelingMode.eModelingProtractor;
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        /// <summary>Alt+R: 選択部材を Y 軸まわりに反転 (180 度回転) する</summary>
        private void MakeReserve(object sender, RoutedEventArgs e)
        {
            if (m_listSelectedObject.Count == 0) return;
            RotateSelected(180.0, 1);
            CommitModelState(false);
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        /// <summary>A: 選択部材を一つのグループにまとめる</summary>
        private void ModelGrouping(object sender, RoutedEventArgs e)
        {
            if (m_listSelectedObject.Count < 2) return;
            int groupId = this.objects.Count == 0 ? 1 : this.objects.Max(o => o.GroupID) + 1;
            foreach (SceneObject obj in m_listSelectedObject)
                obj.GroupID = groupId;
            CommitModelState(false);
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        /// <summary>グループ解除</summary>
        private void OnUngroupClick(object sender, RoutedEventArgs e)
        {
            if (m_listSelectedObject.Count == 0) return;
            foreach (SceneObject obj in m_listSelectedObject)
                obj.GroupID = 0;
            CommitModelState(false);
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        /// <summary>Ctrl+C: 選択部材の複製をコピーバッファに取る</summary>
        private void CopyButtonClicking(object sender, RoutedEventArgs e)
        {
            m_CopyBuffer.Clear();
            foreach (SceneObject model in m_listSelectedObject)
            {
                if (model.Dummy) continue;
                SceneObject objClone = null;
                model.Clone(ref objClone);
                m_CopyBuffer.Add(objClone);
            }
        }

        /// <summary>G: 選択部材だけを表示する (他を隠す)</summary>
        private void DispButtonClicking(object sender, RoutedEventArgs e)
        {
            if (m_listSelectedObject.Count == 0) return;
            foreach (SceneObject obj in this.objects)
                obj.Hide = !obj.Selected;
            toolHiItemAll.IsEnabled = true;
            CommitModelState(false);
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        /// <summary>U: 選択部材を隠す</summary>
        private void NotDispButtonClicking(object sender, RoutedEventArgs e)
        {
            OnHideSelectedClick(sender, e);
        }

        /// <summary>F9: 画面の再描画</summary>
        private void RefreshButtonClicking(object sender, RoutedEventArgs e)
        {
            OnRefreshViewClick(sender, e);
        }

        #endregion

        #region 編集

        /// <summary>切り取り: コピーしてから削除</summary>
        private void OnCutClick(object sender, RoutedEventArgs e)
        {
            CopyButtonClicking(sender, e);
            if (m_CopyBuffer.Count > 0)
                OnDeleteClicked(sender, e);
        }

        /// <summary>貼り付け: コピーバッファの複製を少しずらして現在のレイヤーに置く</summary>
        private void OnPasteClick(object sender, RoutedEventArgs e)
        {
            if (m_CopyBuffer.Count == 0) return;
            foreach (SceneObject obj in m_listSelectedObject)
                obj.Selected = false;
            m_listSelectedObject.Clear();
            foreach (SceneObject model in m_CopyBuffer)
            {
                SceneObject objClone = null;
                model.Clone(ref objClone);
                objClone.UniqueID = GenerateUniqueID();
                objClone.LocationMove(new Vector3(0.01f, 0f, 0.01f));
                objClone.Selected = true;
                this.objects.Add(objClone);
                m_listSelectedObject.Add(objClone);
            }
            CommitModelState(true);
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        /// <summary>複製: コピーと貼り付けを続けて行う</summary>
        private void OnDuplicateClick(object sender, RoutedEventArgs e)
        {
            CopyButtonClicking(sender, e);
            OnPasteClick(sender, e);
        }

        /// <summary>整列: 選択部材の底面を床 (Y=0) にそろえる</summary>
        private void OnAlignClick(object sender, RoutedEventArgs e)
        {
            if (m_listSelectedObject.Count == 0) return;
            foreach (SceneObject obj in m_listSelectedObject)
                obj.LocationMove(new Vector3(0f, -(obj.Location.Y + obj.AABB_Min.Y), 0f));
            CommitModelState(false);
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        /// <summary>鏡像: 選択部材を反転する</summary>
        private void OnMirrorClick(object sender, RoutedEventArgs e)
        {
            MakeReserve(sender, e);
        }

        private void OnFlipHorizontalClick(object sender, RoutedEventArgs e)
        {
            cutSheetCad.ReverceLR();
        }

        private void OnFlipVerticalClick(object sender, RoutedEventArgs e)
        {
            cutSheetCad.ReverceTB();
        }

        /// <summary>位置の適用: X/Y/Z の入力で選択部材を動かす</summary>
        private void OnApplyPositionClick(object sender, RoutedEventArgs e)
        {
            float x = 0f, y = 0f, z = 0f;
            if (!TryParseLength(PositionXTextBox.Text, out x) || !TryParseLength(PositionYTextBox.Text, out y) || !TryParseLength(PositionZTextBox.Text, out z))
                return;
            MoveSelectedObjects(true, x, y, z);
        }

        private void PositionReferenceComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RefreshDimensionFields();
        }

        private void OnSnapToggleClick(object sender, RoutedEventArgs e)
        {
            guideCheckBox.IsChecked = ((ToggleButton)sender).IsChecked == true;
            OnEnabledToggled(sender, e);
        }

        private void OnContextMenuPropertiesClick(object sender, RoutedEventArgs e)
        {
            propertyEditExpander.IsExpanded = true;
            RefreshSelectionControls();
        }

        #endregion

        #region 表示

        private void OnShowGridChecked(object sender, RoutedEventArgs e)
        {
            floorToggle.IsChecked = true;
            OnFloorToggled(sender, e);
        }

        private void OnShowGridUnchecked(object sender, RoutedEventArgs e)
        {
            floorToggle.IsChecked = false;
            OnFloorToggled(sender, e);
        }

        private void OnStatusGridClick(object sender, RoutedEventArgs e)
        {
            floorToggle.IsChecked = ((ToggleButton)sender).IsChecked == true;
            OnFloorToggled(sender, e);
        }

        private void OnStatusShadowClick(object sender, RoutedEventArgs e)
        {
            shadowToggle.IsChecked = ((ToggleButton)sender).IsChecked == true;
            OnShadowToggled(sender, e);
        }

        private void OnStatusSnapClick(object sender, RoutedEventArgs e)
        {
            OnSnapToggleClick(sender, e);
        }

        private void OnStatusDimensionClick(object sender, RoutedEventArgs e)
        {
            ShowValue.IsChecked = ((ToggleButton)sender).IsChecked == true;
            ToggleDimensionText(sender, e);
        }

        /// <summary>正投影 / 透視投影の切り替え</summary>
        private void OnStatusOrthoClick(object sender, RoutedEventArgs e)
        {
            Ribbon_Tgl_Projectionmode.IsChecked = ((ToggleButton)sender).IsChecked == true;
            OnRefreshViewClick(sender, e);
        }

        /// <summary>ワイヤーフレーム (線画) 表示は描画スタイルの 2 番目</summary>
        private void OnWireframeClick(object sender, RoutedEventArgs e)
        {
            drawStyleComboBox.SelectedIndex = ((ToggleButton)sender).IsChecked == true ? 1 : 0;
        }

        private void OnStatusWireframeClick(object sender, RoutedEventArgs e)
        {
            OnWireframeClick(sender, e);
        }

        /// <summary>半透明表示: 選択部材の不透明度を切り替える</summary>
        private void OnTransparentClick(object sender, RoutedEventArgs e)
        {
            float alpha = ((ToggleButton)sender).IsChecked == true ? 0.5f : 1.0f;
            foreach (SceneObject obj in m_listSelectedObject)
                obj.Diffuse = new OpenTK.Graphics.Color4(obj.Diffuse.R, obj.Diffuse.G, obj.Diffuse.B, alpha);
            CommitModelState(false);
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        private void OnShowAxesChecked(object sender, RoutedEventArgs e)
        {
            OnRenderRequested(sender, e);
        }

        private void OnShowLabelsChecked(object sender, RoutedEventArgs e)
        {
            ShowValue.IsChecked = true;
            ToggleDimensionText(sender, e);
        }

        private void OnRenderQualityClick(object sender, RoutedEventArgs e)
        {
            OnRenderRequested(sender, e);
        }

        private void OnBackgroundImageClick(object sender, RoutedEventArgs e)
        {
            btgBackgroundColor3.IsChecked = true;
            OnBackgroundModeClick(sender, e);
        }

        private void OnBackgroundColorClick(object sender, RoutedEventArgs e)
        {
            btgBackgroundColor1.IsChecked = true;
            OnBackgroundModeClick(sender, e);
        }

        /// <summary>光源: 明るさは床の明るさ、向きと追従は設定に渡す</summary>
        private void LightScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            LightLabel.Content = ((int)e.NewValue).ToString();
            OnFloorMainBrightnessChanged(sender, e);
        }

        private void OnLightDirectionClick(object sender, RoutedEventArgs e)
        {
            settings.LightFollow = sender == LightTopRadio;
            OnRenderRequested(sender, e);
        }

        private void OnStatusLightClick(object sender, RoutedEventArgs e)
        {
            settings.LightFollow = ((ToggleButton)sender).IsChecked == true;
            OnRenderRequested(sender, e);
        }

        private void StatusGridComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnFloorGridPitchChanged(sender, e);
        }

        #endregion

        #region 視点

        private void OnZoomInClick(object sender, RoutedEventArgs e)
        {
            m_Camera.ZoomIn(0.05f);
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        private void OnZoomOutClick(object sender, RoutedEventArgs e)
        {
            m_Camera.ZoomOut(0.05f);
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        /// <summary>全体表示: 全部材の範囲が画面に入るように寄る</summary>
        private void OnZoomFitClick(object sender, RoutedEventArgs e)
        {
            Vector3 center = new Vector3();
            ZoomTo(GetWorldBounds(ref center), center);
        }

        private void OnZoomAllClick(object sender, RoutedEventArgs e)
        {
            OnZoomFitClick(sender, e);
        }

        /// <summary>選択部材に寄る</summary>
        private void OnZoomSelectedClick(object sender, RoutedEventArgs e)
        {
            if (m_listSelectedObject.Count == 0) return;
            Vector3 center = new Vector3();
            ZoomTo(GetAabbBounds(ref center), center);
        }

        private void ZoomTo(Vector3 size, Vector3 center)
        {
            if (float.IsNaN(size.Length) || float.IsInfinity(size.Length)) return;
            m_Camera.vCenter = new Vector3d(center.X, center.Y, center.Z);
            m_Camera.dist = Math.Max(ViewCamera.MinDist, size.Length / (2.0 * Math.Tan(m_Camera.fov * Math.PI / 360.0)));
            m_Camera.Position();
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        /// <summary>視点を初期状態に戻す</summary>
        private void OnResetViewClick(object sender, RoutedEventArgs e)
        {
            ViewCamera initial = new ViewCamera();
            m_Camera.vCenter = initial.vCenter;
            m_Camera.dist = initial.dist;
            m_Camera.theta = initial.theta;
            m_Camera.phai = initial.phai;
            SetViewMode(ViewMode.eViewPerspective);
        }

        private void OnMeasureClick(object sender, RoutedEventArgs e)
        {
            if (sender == MeasureDistanceButton)
            {
                tglMeasure.IsChecked = true;
                modelingState.Mode = ModelingMode.eModelingDimension;
            }
            else if (sender == MeasureAngleButton)
            {
                MakeProtractor(sender, e);
                return;
            }
            else
            {
                tglMeasure.IsChecked = false;
                tglMeasurePt.IsChecked = false;
                OnMeasureCleared(sender, e);
            }
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        /// <summary>ズーム・回転の速さ (マウスホイールとドラッグ)</summary>
        private void ZoomSpeedSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            OnZoomSliderChanged(sender, e);
        }

        private void RotateSpeedSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_Camera.fov = e.NewValue;
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        private void OnMouseModeStandardChecked(object sender, RoutedEventArgs e)
        {
            OnSelectMoveModeClick(sender, e);
        }

        private void OnMouseModeCadChecked(object sender, RoutedEventArgs e)
        {
            if (AreaSelect.IsChecked != true) WorkSpaceSelect(sender, e);
        }

        private void OnMouseModeTouchChecked(object sender, RoutedEventArgs e)
        {
            OnSelectRotFreeModeClick(sender, e);
        }

        #endregion

        #region ファイル・印刷・設定

        private void RibbonMenu_SelectedTabChanged(object sender, SelectionChangedEventArgs e)
        {
            ResetDrawState();
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        private void Backstage_IsOpenChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                LoadFileHistoryList();
                RefreshHistoryPreview();
                FillPrintList();
            }
        }

        /// <summary>最近のファイルの一覧を設定のファイル履歴 (新しい順) から作り直す</summary>
        private void LoadFileHistoryList()
        {
            lbxHistory.Items.Clear();
            foreach (string fileName in settings.FileHistory)
                lbxHistory.Items.Add(new HistoryListItem { FileName = fileName });
        }

        private void OnOpenRecentFileClick(object sender, RoutedEventArgs e)
        {
            if (lbxHistory.SelectedIndex >= 0)
                OpenHistoryItem(lbxHistory, null);
        }

        private void RecentFilesListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RefreshHistoryPreview();
        }

        private void OnClearRecentFilesClick(object sender, RoutedEventArgs e)
        {
            settings.FileHistory.Clear();
            lbxHistory.Items.Clear();
            imgBitMap.Source = null;
        }

        private void OnPrintClick(object sender, RoutedEventArgs e)
        {
            // PrintPreviewPage takes the pages from printList: the checked views, in list order.
            printList = lstPrintList.Items.OfType<PrintListItem>().Where(p => p.Checked).ToList();
            if (printList.Count == 0)
            {
                MessageBox.Show(Properties.Resources.mainmsgPrintselObject, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            m_PrintDocument.Print();
        }

        private void OnPrintPreviousClick(object sender, RoutedEventArgs e)
        {
            if (lstPrintList.SelectedIndex > 0)
                lstPrintList.SelectedIndex--;
        }

        private void OnPrintNextClick(object sender, RoutedEventArgs e)
        {
            if (lstPrintList.SelectedIndex < lstPrintList.Items.Count - 1)
                lstPrintList.SelectedIndex++;
        }

        private void OnPrintZoomInClick(object sender, RoutedEventArgs e)
        {
            PrintPageImage.Width = PrintPageImage.ActualWidth * 1.25;
        }

        private void OnPrintZoomOutClick(object sender, RoutedEventArgs e)
        {
            PrintPageImage.Width = PrintPageImage.ActualWidth / 1.25;
        }

        /// <summary>部材一覧 (切り出しリスト) を表示中の部材に合わせる</summary>
        private void OnCutListClick(object sender, RoutedEventArgs e)
        {
            cutSheetCad.MatchCheck(this.objects, StatusProgressBar);
            cutSheetCad.RefreshAggregateList(this.objects);
        }

        /// <summary>部材一覧を CSV に書き出す (種類, 寸法, 重さ, 価格)</summary>
        private void OnCutListCsvClick(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.Filter = "CSV (*.csv)|*.csv";
            if (dlg.ShowDialog(this) != true) return;
            var lines = this.objects.Where(o => o.ModelType <= ModelType.eModelTypeBoolean && !o.NoAggregated && !o.Dummy)
                .Select(o => string.Join(",", o.ModelType, o.SizeStr.Replace(",", " "), o.Weight, o.Price));
            File.WriteAllLines(dlg.FileName, lines, System.Text.Encoding.UTF8);
        }

        private void OnApplySettingsClick(object sender, RoutedEventArgs e)
        {
            settings.SaveToXmlFile();
        }

        private void OnResetSettingsClick(object sender, RoutedEventArgs e)
        {
            OnResetFloorGridClick(sender, e);
            OnResetViewClick(sender, e);
        }

        private void OnResetDisplaySettingsClick(object sender, RoutedEventArgs e)
        {
            OnResetSettingsClick(sender, e);
        }

        private void OnSettingsOptionClick(object sender, RoutedEventArgs e)
        {
            OnRenderRequested(sender, e);
        }

        private void SettingsListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SettingsPreviewImage.Source = (SettingsListBox.SelectedItem as Image)?.Source;
        }

        private void UnitComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RefreshDimensionFields();
            Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
        }

        private void OnUnitClick(object sender, RoutedEventArgs e)
        {
            UnitComboBox_SelectionChanged(sender, null);
        }

        private void StatusUnitComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UnitComboBox_SelectionChanged(sender, e);
        }

        private void PolygonUnitComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UnitComboBox_SelectionChanged(sender, e);
        }

        private void AntiAliasComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnRenderRequested(sender, e);
        }

        private void LineWidthComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnRenderRequested(sender, e);
        }

        /// <summary>自動保存の間隔 (分)。0 で止める</summary>
        private void AutoSaveComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int minutes = 0;
            int.TryParse((AutoSaveComboBox.SelectedItem as ComboBoxItem)?.Content as string, out minutes);
            m_AutoSaveMinutes = minutes;
        }

        /// <summary>自動保存の間隔 (分)</summary>
        private int m_AutoSaveMinutes;

        private void OnInvertWheelChanged(object sender, RoutedEventArgs e)
        {
            m_InvertWheel = InvertWheelCheckBox.IsChecked == true;
        }

        /// <summary>ホイールの向きを逆にする</summary>
        private bool m_InvertWheel;

        private void OnLoadLastFileChanged(object sender, RoutedEventArgs e)
        {
            m_LoadLastFile = LoadLastFileCheckBox.IsChecked == true;
        }

        /// <summary>起動時に前回のファイルを開く</summary>
        private bool m_LoadLastFile;

        #endregion

        #region ヘルプ・ライセンス

        private void OnHyperlinkClick(object sender, RoutedEventArgs e)
        {
            OnOpenManualClick(sender, e);
        }

        private void OnFaqClick(object sender, RoutedEventArgs e)
        {
            OnOpenHelpPdfClick(sender, e);
        }

        private void OnContactClick(object sender, RoutedEventArgs e)
        {
            OnOpenErrorLogClick(sender, e);
        }

        private void OnAboutClick(object sender, RoutedEventArgs e)
        {
            BackstageTabAbout.IsSelected = true;
            Backstage.IsOpen = true;
            ShowUserInfo();
            ShowSystemInfo();
        }

        private void OnCheckUpdateClick(object sender, RoutedEventArgs e)
        {
            OnOpenManualClick(sender, e);
        }

        private void OnLicenseClick(object sender, RoutedEventArgs e)
        {
            ShowUserInfo();
            LicenseKeyTextBox.Focus();
        }

        /// <summary>ライセンスキーの登録: 検証はライセンス検査 (ModelUtility) に任せ、通ったキーはライセンスファイルに書く (次の起動から有効)</summary>
        private void OnActivateClick(object sender, RoutedEventArgs e)
        {
            int major = System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(MainWindow).Assembly.Location).ProductMajorPart;
            string error = ModelUtility.LicenseCheckError(string.Empty, LicenseKeyTextBox.Text, major);
            if (string.IsNullOrEmpty(error))
            {
                LicenseStore.Instance.ClinkEyes = LicenseKeyTextBox.Text;
                LicenseStore.Instance.SaveToXmlFile(LicenseStore.eAppDataMode.CommonData);
            }
            MessageBox.Show(string.IsNullOrEmpty(error) ? Properties.Resources.mainmsgTtlConf : error, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        #endregion

        #region 規格材・部品の追加

        private void OnAddObjectClick(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource == sender)
                AddStandardObjectToScene(sender, e);
        }

        private void OnAddBoardClick(object sender, RoutedEventArgs e)
        {
            treeViewPineBoardMaterial.Focus();
            AddStandardObjectToScene(sender, e);
        }

        private void OnAddLumberClick(object sender, RoutedEventArgs e)
        {
            treeViewLumberMaterial.Focus();
            AddStandardObjectToScene(sender, e);
        }

        /// <summary>部品ボタン: Tag の規格名をツリーで選んで追加する</summary>
        private void OnAddPartClick(object sender, RoutedEventArgs e)
        {
            OnSelectObjectTabClick(sender, e);
            AddStandardObjectToScene(sender, e);
        }

        private void OnCloseSidePanelClick(object sender, RoutedEventArgs e)
        {
            OnPanelToggleClick(sender, e);
        }

        /// <summary>規格材の検索: 名前に文字列を含む項目だけを表示する</summary>
        private void StandardSearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            string key = StandardSearchTextBox.Text;
            foreach (TreeView tree in new[] { treeViewPineBoardMaterial, treeViewLumberMaterial, treeViewPlywoodMaterial, HardwareTreeView, UserTreeView })
                foreach (TreeViewItem item in tree.Items.OfType<TreeViewItem>())
                    item.Visibility = key.Length == 0 || (item.Header?.ToString() ?? "").IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        private void SearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            StandardSearchTextBox.Text = SearchTextBox.Text;
        }

        private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                SearchTextBox.Text = "";
        }

        private void SearchCategoryComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SideTabControl.SelectedIndex = Math.Max(0, SearchCategoryComboBox.SelectedIndex);
        }

        private void SearchSortComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RefreshCurrentView();
        }

        private void OnShowHiddenClick(object sender, RoutedEventArgs e)
        {
            UpdateHistoryVisibility();
        }

        private void OnShowLockedClick(object sender, RoutedEventArgs e)
        {
            UpdateHistoryVisibility();
        }

        private void OnShowGroupedClick(object sender, RoutedEventArgs e)
        {
            OnGroupCriteriaToggled(sender, e);
        }

        private void ModelListTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.OriginalSource == sender)
                RefreshCurrentView();
        }

        private void OnModelItemButtonClick(object sender, RoutedEventArgs e)
        {
            OnModelTypeButtonClick(sender, e);
        }

        private void OnItemModeClick(object sender, RoutedEventArgs e)
        {
            OnModelTypeButtonClick(sender, e);
        }

        private void OnModelMoveUpClick(object sender, RoutedEventArgs e)
        {
            MoveLayerUp(sender, e);
        }

        private void OnModelMoveDownClick(object sender, RoutedEventArgs e)
        {
            MoveLayerDown(sender, e);
        }

        private void OnModelLockClick(object sender, RoutedEventArgs e)
        {
            SetSelectedLayerLocked(true);
        }

        private void OnModelUnlockClick(object sender, RoutedEventArgs e)
        {
            SetSelectedLayerLocked(false);
        }

        #endregion

        #region 材料 (規格材・画像材料)

        private void ObjectMaterialComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ObjectMaterialComboBox.SelectedIndex >= 0)
                ReplaceObjectFromStandard();
        }

        private void ObjectColorComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnObjectColorGallerySelectionChanged(sender, e);
        }

        private void OnMaterialEditClick(object sender, RoutedEventArgs e)
        {
            ApplyMaterialSelection(sender, e);
        }

        private void OnMaterialDeleteClick(object sender, RoutedEventArgs e)
        {
            TreeView tree = GetActiveTreeView();
            TreeViewItem item = tree?.SelectedItem as TreeViewItem;
            if (item == null) return;
            ItemsControl parent = ItemsControl.ItemsControlFromItemContainer(item) ?? tree;
            parent.Items.Remove(item);
            stageChange = true;
        }

        private void MaterialTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            standardAddMaterialButton.IsEnabled = txtStandardName.Text.Length > 0;
        }

        private void ImageColorGallery_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnColorGallerySelectionChanged(sender, e);
        }

        private void OnImageColorClick(object sender, RoutedEventArgs e)
        {
            OnPickColorClick(sender, e);
        }

        private void OnImageRepeatChecked(object sender, RoutedEventArgs e)
        {
            OnScaleSettingClick(sender, e);
        }

        private void OnImageAlignChecked(object sender, RoutedEventArgs e)
        {
            OnPlacementSettingClick(sender, e);
        }

        private void OnImageApplyClick(object sender, RoutedEventArgs e)
        {
            ApplyScaleAndLocation();
        }

        private void OnImageAddMaterialClick(object sender, RoutedEventArgs e)
        {
            OnAddMaterialClick(sender, e);
        }

        #endregion

        #region 入力欄

        /// <summary>マウスが入ったら入力欄を選択状態にして、ホイールやキーで値を変えられるようにする</summary>
        private void OnTextBoxMouseEnter(object sender, MouseEventArgs e)
        {
            (sender as TextBox)?.Focus();
            OnTextBoxSelectAll(sender, e);
        }

        private void OnInputMouseEnter(object sender, MouseEventArgs e)
        {
            OnTextBoxMouseEnter(sender, e);
        }

        private void OnItemButtonMouseEnter(object sender, MouseEventArgs e)
        {
            (sender as UIElement)?.Focus();
        }

        private void OnRadioMouseEnter(object sender, MouseEventArgs e)
        {
            (sender as UIElement)?.Focus();
        }

        /// <summary>数値入力欄: 数字と編集キー以外は受け付けない</summary>
        private void NumericTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = !IsNumericKey(e.Key, false);
        }

        /// <summary>小数の入力欄: 小数点とマイナスも受け付ける</summary>
        private void DecimalTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = !IsNumericKey(e.Key, true);
        }

        private void DiyTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DecimalTextBox_PreviewKeyDown(sender, e);
        }

        private void ThicknessTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            DecimalTextBox_PreviewKeyDown(sender, e);
        }

        private static bool IsNumericKey(Key key, bool withDecimal)
        {
            if ((key >= Key.D0 && key <= Key.D9) || (key >= Key.NumPad0 && key <= Key.NumPad9)) return true;
            if (key == Key.Back || key == Key.Delete || key == Key.Tab || key == Key.Enter || key == Key.Left || key == Key.Right
                || key == Key.Up || key == Key.Down || key == Key.Home || key == Key.End) return true;
            return withDecimal && (key == Key.OemPeriod || key == Key.Decimal || key == Key.OemMinus || key == Key.Subtract);
        }

        #endregion

        #region 角度切断・丸め

        private void CutAngleSpinner_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (CutAngleSlider != null && CutAngleSlider.Value != e.NewValue)
                CutAngleSlider.Value = e.NewValue;
        }

        private void CutAngleSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (CutAngleSpinner != null && CutAngleSpinner.Value != e.NewValue)
                CutAngleSpinner.Value = e.NewValue;
        }

        private void OnCutAngleResetClick(object sender, RoutedEventArgs e)
        {
            CutAngleSlider.Value = 0;
        }

        private void OnCutAngleMinusClick(object sender, RoutedEventArgs e)
        {
            CutAngleSlider.Value -= 1;
        }

        private void OnCutAnglePlusClick(object sender, RoutedEventArgs e)
        {
            CutAngleSlider.Value += 1;
        }

        /// <summary>角度の適用: 切断角度の入力欄に値を入れて、切断モードの入力処理に渡す</summary>
        private void OnCutAngleApplyClick(object sender, RoutedEventArgs e)
        {
            InDim1Ct_D.Text = CutAngleSlider.Value.ToString();
            ApplyCutAngleInput(true, InDim1Ct_D);
        }

        private void OnCutExecuteClick(object sender, RoutedEventArgs e)
        {
            OnCutAngleApplyClick(sender, e);
        }

        private void OnCutCancelClick(object sender, RoutedEventArgs e)
        {
            OnSelectMoveModeClick(sender, e);
        }

        private void OnCutPreviewClick(object sender, RoutedEventArgs e)
        {
            Ribbon_Btn_Cut.IsChecked = ((ToggleButton)sender).IsChecked == true;
        }

        private void OnCutSideChecked(object sender, RoutedEventArgs e)
        {
            modelingState.Operation = sender == CutSideBToggle ? 2 : 1;
        }

        private void OnShowCutEdgesClick(object sender, RoutedEventArgs e)
        {
            outlineCheckBox.IsChecked = ShowCutEdgesCheckBox.IsChecked == true;
            OnOutlineToggled(sender, e);
        }

        private void CutWidthComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ApplyComboValue(CutWidthComboBox, InDim1Ct_X, () => ApplyCutAngleInput(true, InDim1Ct_X));
        }

        private void CutDepthComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ApplyComboValue(CutDepthComboBox, InDim1Ct_Y, () => ApplyCutAngleInput(true, InDim1Ct_Y));
        }

        private void CutAngleComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ApplyComboValue(CutAngleComboBox, InDim1Ct_D, () => ApplyCutAngleInput(true, InDim1Ct_D));
        }

        private void CutShapeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ApplyComboValue(CutShapeComboBox, InDim1Ct_Z, () => ApplyCutAngleInput(true, InDim1Ct_Z));
        }

        private void OnNoColorClick(object sender, RoutedEventArgs e)
        {
            OnSetDefaultObjectColorClick(sender, e);
        }

        /// <summary>全辺の丸め (Ctrl+E と同じ: 寸法ダイアログ)</summary>
        private void OnRoundAllEdgesClick(object sender, RoutedEventArgs e)
        {
            if (RoundAllEdgesCheckBox.IsChecked == true)
                OnSetLengthClick(sender, e);
        }

        private void RoundRadiusComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ApplyComboValue(RoundRadiusComboBox, InDim1Rd_D, () => ApplyLengthInput(true, InDim1Rd_D));
        }

        private void RoundEdgeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ApplyComboValue(RoundEdgeComboBox, InDim1Rd_X, () => ApplyLengthInput(true, InDim1Rd_X));
        }

        private void RoundCornerComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ApplyComboValue(RoundCornerComboBox, InDim1Rd_Y, () => ApplyLengthInput(true, InDim1Rd_Y));
        }

        private void RoundStyleComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ApplyComboValue(RoundStyleComboBox, InDim1Rd_Z, () => ApplyLengthInput(true, InDim1Rd_Z));
        }

        private void RoundSegmentsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnRenderRequested(sender, e);
        }

        private void RoundScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            RoundOptionsPanel.Margin = new Thickness(-e.NewValue, 0, 0, 0);
        }

        /// <summary>コンボの選択値を入力欄に入れて、その欄の入力処理を行う</summary>
        private void ApplyComboValue(ComboBox combo, TextBox box, Action apply)
        {
            object item = combo.SelectedItem;
            if (item == null || box == null) return;
            box.Text = (item as ComboBoxItem)?.Content?.ToString() ?? item.ToString();
            apply();
        }

        #endregion

        #region ポリゴン

        private void OnPolygonEditClick(object sender, RoutedEventArgs e)
        {
            PolygonOptionsExpander.IsExpanded = ((ToggleButton)sender).IsChecked == true;
        }

        private void OnPolygonApplyClick(object sender, RoutedEventArgs e)
        {
            AddStandardObjectToScene(sender, e);
        }

        private void OnPolygonCancelClick(object sender, RoutedEventArgs e)
        {
            ResetModelingState(sender, e);
        }

        private void OnPolygonClosedClick(object sender, RoutedEventArgs e)
        {
            OnRenderRequested(sender, e);
        }

        private void PolygonTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.OriginalSource == sender)
                RefreshCurrentView();
        }

        private void OnPolygonPointsApplyClick(object sender, RoutedEventArgs e)
        {
            OnPolygonApplyClick(sender, e);
        }

        private void OnPolygonSnapClick(object sender, RoutedEventArgs e)
        {
            guideCheckBox.IsChecked = PolygonSnapCheckBox.IsChecked == true;
            OnEnabledToggled(sender, e);
        }

        private void OnPolygonShowPointsClick(object sender, RoutedEventArgs e)
        {
            OnRenderRequested(sender, e);
        }

        private void OnPolygonShowEdgesClick(object sender, RoutedEventArgs e)
        {
            outlineCheckBox.IsChecked = PolygonShowEdgesCheckBox.IsChecked == true;
            OnOutlineToggled(sender, e);
        }

        private void OnPolygonFillClick(object sender, RoutedEventArgs e)
        {
            drawStyleComboBox.SelectedIndex = PolygonFillCheckBox.IsChecked == true ? 0 : 1;
        }

        #endregion

        #region 部材一覧 (切り出し) の画面

        /// <summary>押した部品 (m_selectedCutPart) をポインタに合わせて動かす。m_drag と m_drugStart (ウィンドウ基準) は OnCutCanvasMouseDown が置く</summary>
        private void ViewportCanvas_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            CutPartsControl parts = m_selectedCutPart as CutPartsControl;
            if (!m_drag || parts == null) return;
            if (e.LeftButton != MouseButtonState.Pressed) { m_drag = false; return; }
            Point mouse = e.GetPosition(null);
            Canvas.SetLeft(parts, Canvas.GetLeft(parts) + mouse.X - m_drugStart.X);
            Canvas.SetTop(parts, Canvas.GetTop(parts) + mouse.Y - m_drugStart.Y);
            m_drugStart = mouse;
        }

        /// <summary>離した所 (部品の左上) で部品を置く (別の板に移す、または元の板にスナップする)</summary>
        private void ViewportCanvas_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            CutPartsControl parts = m_selectedCutPart as CutPartsControl;
            if (parts != null && m_drag)
                cutSheetCad.Move(parts, e.GetPosition(cutSheetCanvas), new Point(Canvas.GetLeft(parts), Canvas.GetTop(parts)));
            m_drag = false;
        }

        private void ViewportCanvas_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            m_pressedCutPart = cutSheetCad.SearchElement(e.GetPosition(cutSheetCanvas));
        }

        #endregion

        #region レイヤー一覧

        private void ObjectListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            OnObjectRenameClick(sender, e);
        }

        private void OnObjectRenameClick(object sender, RoutedEventArgs e)
        {
            (LayerList_List.SelectedItem as LayerListItem)?.Focus();
        }

        private void OnObjectDeleteClick(object sender, RoutedEventArgs e)
        {
            RelayLayerCommand(Button_LayerMinus, e);
        }

        private void OnObjectLockClick(object sender, RoutedEventArgs e)
        {
            SetSelectedLayerLocked(true);
        }

        private void OnObjectUnlockClick(object sender, RoutedEventArgs e)
        {
            SetSelectedLayerLocked(false);
        }

        private void SetSelectedLayerLocked(bool locked)
        {
            LayerListItem item = LayerList_List.SelectedItem as LayerListItem;
            if (item == null) return;
            item.IsLocked = locked;
            OnLayerLockedChanged(item, EventArgs.Empty);
        }

        private void OnObjectUngroupClick(object sender, RoutedEventArgs e)
        {
            OnUngroupClick(sender, e);
        }

        private void OnObjectListClearClick(object sender, RoutedEventArgs e)
        {
            LayerList_List.SelectedIndex = -1;
        }

        private void OnObjectMoveTopClick(object sender, RoutedEventArgs e)
        {
            while (LayerList_List.SelectedIndex > 0)
            {
                int before = LayerList_List.SelectedIndex;
                MoveLayerUp(sender, e);
                if (LayerList_List.SelectedIndex == before) break;
            }
        }

        private void OnObjectMoveBottomClick(object sender, RoutedEventArgs e)
        {
            while (LayerList_List.SelectedIndex >= 0 && LayerList_List.SelectedIndex < LayerList_List.Items.Count - 1)
            {
                int before = LayerList_List.SelectedIndex;
                MoveLayerDown(sender, e);
                if (LayerList_List.SelectedIndex == before) break;
            }
        }

        private void OnObjectListPinClick(object sender, RoutedEventArgs e)
        {
            sidePanel.IsExpanded = true;
            sidePanel.IsEnabled = ((ToggleButton)sender).IsChecked != true;
        }

        #endregion
    }
}
