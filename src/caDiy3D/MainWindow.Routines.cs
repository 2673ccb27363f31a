#region using ...
using App.Strings;
using Fluent;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// メインウィンドウの共通処理: the routines several pieces call (layer, undo, IDs).
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {
        #region レイヤー
        /// <summary>
        /// 現在のレイヤー: the layer selected in the layer list (new objects go there); 0 when none is selected.
        /// </summary>
        internal int GetCurrentLayer()
        {
            LayerListItem item = LayerList_List == null ? null : LayerList_List.SelectedItem as LayerListItem;
            return item == null ? 0 : item.LayerID;
        }

        internal int GetActiveLayerNumber() { return GetCurrentLayer(); }
        #endregion

        #region 元に戻す
        /// <summary>
        /// 元に戻す状態を記録する: the scene and the selection go onto the undo stack; edited marks
        /// the drawing as changed.
        /// </summary>
        internal void StoreUndoState(bool edited)
        {
            m_UndoManager.Push(m_Objects, m_SelectedObjects);
            if (edited)
            {
                m_UndoManager.Edited = true;
            }
            SetUndoRedoButtons(edited);
        }

        /// <summary>
        /// 元に戻す・やり直しボタン: enabled while the undo manager can undo or redo; edited marks
        /// the drawing as changed (a freshly opened drawing is not).
        /// </summary>
        internal void SetUndoRedoButtons(bool edited)
        {
            m_UndoManager.Edited = edited;
            btgButtonUndo.IsEnabled = m_UndoManager.IsUndoPossible();
            btgButtonRedo.IsEnabled = m_UndoManager.IsRedoPossible();
        }
        #endregion

        #region ID
        /// <summary>
        /// 新しいオブジェクト ID: never 0 (0 marks an object without an ID) and never one already in the scene.
        /// </summary>
        internal int GenerateUniqueID()
        {
            if (m_NextUniqueId <= 0)
            {
                m_NextUniqueId = 1;
            }
            foreach (SceneObject obj in m_Objects)
            {
                if (obj.UniqueID >= m_NextUniqueId)
                {
                    m_NextUniqueId = obj.UniqueID + 1;
                }
            }
            return m_NextUniqueId++;
        }
        #endregion

        #region 図面ファイル
        /// <summary>
        /// 図面をファイルへ書く (バックアップ・自動保存): オブジェクトとカメラ、レイヤー一覧、写真の画像、木取り図、
        /// ルール名・文字の大きさ・遠近感。書けない時はログに残して作業を続ける。
        /// </summary>
        internal void SaveBackup(string path)
        {
            ProjectFile file = new ProjectFile(m_Objects, m_Camera);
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
            int imageID = 0;
            foreach (SceneObject obj in m_Objects)
            {
                PictureModel picture = obj as PictureModel;
                if (picture != null && !string.IsNullOrEmpty(picture.ImageBase64))
                {
                    picture.ImageBase64ID = ++imageID;
                    file.listPictureImageInfo.Add(new _2xPictureImageInfo { ImageBase64ID = imageID, ImageBase64 = picture.ImageBase64 });
                }
            }
            m_cl.Save(file);
            file.user = MmRu_GetRuleName();
            file.ObjectTextSize = textSizeLarge.IsChecked == true ? TextSize.e_TextSizeLarge : textSizeSmall.IsChecked == true ? TextSize.e_TextSizeSmall : TextSize.e_TextSizeMedium;
            file.ObjectTextBillboard = textBillboard.IsChecked == true;
            file.Perspective = cmbPerspective.SelectedIndex == 2 ? PersMode.e_PersStrong : cmbPerspective.SelectedIndex == 1 ? PersMode.e_PersMedium : PersMode.e_PersWeak;
            try
            {
                file.Save(path);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                Logger.GetInstance().WriteException(ex);
            }
        }

        /// <summary>
        /// 読み込んだオブジェクトの後処理: 一覧に無いレイヤーのオブジェクトは現在のレイヤーへ移し、
        /// 注記の文字をこのビューのデバイスコンテキストで作り直す。
        /// </summary>
        internal void ApplyLoadedObjects(string fileName, List<SceneObject> loaded)
        {
            HashSet<int> layers = new HashSet<int>();
            foreach (object o in LayerList_List.Items)
            {
                LayerListItem layer = o as LayerListItem;
                if (layer != null)
                {
                    layers.Add(layer.LayerID);
                }
            }
            foreach (SceneObject obj in loaded)
            {
                if (layers.Count > 0 && !layers.Contains(obj.Layer))
                {
                    obj.Layer = GetCurrentLayer();
                }
                obj.SetHDC(deviceContext);
            }
        }

        /// <summary>ルール名 (図面の user 欄): 未設定なら ""</summary>
        internal string MmRu_GetRuleName() { return m_RuleName ?? ""; }
        internal void MmRu_SetRuleName(string name) { m_RuleName = name ?? ""; }

        /// <summary>
        /// 一時フォルダのレイヤー画像を消す (新規・読み込みの前)
        /// </summary>
        internal void DeleteTempLayerImage()
        {
            if (string.IsNullOrEmpty(m_TempFolderPath) || !Directory.Exists(m_TempFolderPath))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(m_TempFolderPath))
            {
                try
                {
                    File.Delete(file);
                }
                catch (IOException)
                {
                    // 使用中の画像は次の機会に消す
                }
            }
        }

        /// <summary>
        /// 起動引数を受け渡すウィンドウ: App が作ったものがあればそれ、無ければ新しく作る (文字は空)
        /// </summary>
        private static RemoteMessageWindow FindRemoteReceiver()
        {
            foreach (Window w in Application.Current.Windows)
            {
                RemoteMessageWindow r = w as RemoteMessageWindow;
                if (r != null)
                {
                    return r;
                }
            }
            return new RemoteMessageWindow();
        }
        #endregion

        #region レイヤー一覧
        /// <summary>
        /// 新規・読み込みの後のレイヤー一覧: 空なら既定のレイヤーを作る; resetSelection なら先頭を選ぶ。
        /// レイヤーのコンボと名前の色も作り直す。
        /// </summary>
        internal void ResetLayersCollection(bool resetSelection)
        {
            if (LayerList_List.Items.Count == 0)
            {
                InitializeLayerList();
            }
            if (resetSelection || LayerList_List.SelectedIndex < 0)
            {
                LayerList_List.SelectedIndex = 0;
            }
            RefreshLayerCombo();
            RefreshLayerSelection();
            UpdateLayerTextColors();
        }

        /// <summary>
        /// レイヤーのコンボをレイヤー一覧から作り直す (Tag は LayerID)
        /// </summary>
        internal void RefreshLayerCombo()
        {
            cmbLayer.Items.Clear();
            foreach (object o in LayerList_List.Items)
            {
                LayerListItem layer = o as LayerListItem;
                if (layer != null)
                {
                    System.Windows.Controls.ComboBoxItem item = new System.Windows.Controls.ComboBoxItem();
                    item.Content = layer.LayerText;
                    item.Tag = layer.LayerID;
                    cmbLayer.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// レイヤーの名前をクリック: そのレイヤーを選ぶ (OnLayerSelectionChanged が続きをする)
        /// </summary>
        internal void OnLayerClick(object sender, MouseButtonEventArgs e)
        {
            LayerList_List.SelectedItem = sender;
            LayerList_List.ScrollIntoView(sender);
        }

        /// <summary>
        /// 色の無いレイヤーに付ける色: レイヤー色の並びの次
        /// </summary>
        internal System.Windows.Media.Brush GetLayerColorByStringColor()
        {
            layerColorIndex = (layerColorIndex + 1) % layerColors.Length;
            return layerColors[layerColorIndex];
        }

        /// <summary>
        /// レイヤー色ボタンに選択中のレイヤーの色を映す
        /// </summary>
        internal void SetLayerColorButtonColor()
        {
            LayerListItem layer = LayerList_List.SelectedItem as LayerListItem;
            if (layer != null && layer.LayerColor != null)
            {
                btnLayerColor.Background = layer.LayerColor;
            }
        }
        #endregion

        #region GL デバイスコンテキスト
        [DllImport("user32.dll")]
        internal static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("user32.dll")]
        internal static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        #endregion

        #region 待ち
        /// <summary>アニメーションの一こまの間 (ミリ秒) 待つ</summary>
        internal void Wait(int milliseconds)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }
        #endregion
    }
}
