/*
 * Keeps the recently used materials list and handles the cut sheet's right-click menu and mouse
 * input. The in-memory list m_histroyMatItems is the working copy. ProductSetting.MatUsedHistory
 * holds the stored entries: tab-separated strings whose first three fields, joined by
 * BuildHistoryKey, are compared with each item's ObjectID. Every edit detaches lvHistoryMat,
 * changes the list, updates or removes the matching stored entry, and ends with
 * RebuildHistoryList, which puts pinned items first and trims the shown list to
 * INT_DISPLAY_MAT_CNT. Double-clicking an item builds a model and places it at the camera centre.
 * The cut sheet handlers share m_pressedCutPart and m_selectedCutPart, which OnCutCanvasMouseDown
 * sets and the menu handlers read before delegating to cutSheetCad.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using App.Strings;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Documents;
using caDiy3D.Properties;
using System.Drawing.Text;
using System.Drawing.Printing;
using Microsoft.Win32;
using Fluent;
using MessageBox = System.Windows.MessageBox;
using Button = System.Windows.Controls.Button;
using Cursor = System.Windows.Input.Cursor;
using Cursors = System.Windows.Input.Cursors;
using TextBox = System.Windows.Controls.TextBox;

namespace caDiy3D
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {
        #region 材料リスト編集動作 追加処理
        /// <summary>
        /// 材料リスト[BASE]を更新
        /// </summary>
        /// <param name="item">選択中の材料リスト</param>
        /// <param name="itemView">ビュー上で選択した材料</param>
        private void UpsertStandardHistoryItem(HistoryMatListItems item, StandardTreeViewItem itemView)
        {
            // A null item ends the call at once, so the "insert at the front" branch below is
            // reached only when the item is non-null but its ObjectID is no longer in the list.
            if (item == null) return;
            string key = item.ObjectID;
            bool blnPinned = item.IsPinned;

            _2xStandard standard = itemView.Property;
            if (standard == null) return;

            // Gives the list view an empty source while the backing list is edited;
            // RebuildHistoryList at the end assigns the real display list.
            lvHistoryMat.ItemsSource = new List<HistoryMatListItems>();
            int index = -1;
            // Linear search by ObjectID that stops at the first match; index keeps the position so
            // the replacement can go back into the same slot.
            for (int i = 0; i <= m_histroyMatItems.Count - 1; i++)
            {
                HistoryMatListItems itm = m_histroyMatItems[i];
                if (itm.ObjectID == key)
                {
                    index = i;
                    if (index > -1)
                    {
                        m_histroyMatItems.Remove(itm);
                        itm = null;
                    }
                    break;
                }
            }

            // A new entry is built from the selected standard but keeps the old entry's pin state,
            // and needs its own handlers because it is a fresh object.
            HistoryMatListItem_STD newHistory = new HistoryMatListItem_STD(standard, blnPinned);
            newHistory.MouseDoubleClick += this.CreateModelFromHistoryItem;
            newHistory.contextMenuItemClicked += HistoryItemContextMenuClicked;

            // ModelObjectKey is the value written to the stored history, while ObjectID is what
            // lookups compare against BuildHistoryKey of the stored strings.
            string uniqueID = newHistory.ModelObjectKey;
            if (index > -1)
            {
                //容器の同じ場所へ挿入する
                m_histroyMatItems.Insert(index, newHistory);

                //BASE更新前と同じ場所にある材料履歴を更新
                foreach (string strKey in ProductSetting.MatUsedHistory)
                {
                    // Finds the stored entry whose first three fields match the old key and hands
                    // it, with the new key, to UpdateMatHistory; only the first match is touched.
                    if (key == BuildHistoryKey(strKey))
                    {
                        ProductSetting.UpdateMatHistory(strKey, uniqueID);
                        break;
                    }
                }
            }
            else
            {
                //先頭へ挿入する
                m_histroyMatItems.Insert(0, newHistory);

                //材料履歴の先頭へ挿入する
                ProductSetting.AddMatHistory(uniqueID);
            }

            // Re-sorts and trims what the list view shows; it runs even when nothing was found.
            RebuildHistoryList();
        }

        /// <summary>
        /// 材料リスト[BASE]を更新
        /// </summary>
        /// <param name="newHistory">更新前の材料リスト</param>
        /// <param name="oldHistory">差し替える材料リスト</param>
        private void RefreshPolygonHistoryItems(Dictionary<int, HistoryMatListItems> newHistory, Dictionary<int, HistoryMatListItems> oldHistory)
        {
            // Only STD entries are handled. Each one in the first dictionary is replaced in the
            // list by the entry stored under the same integer key in the second dictionary, and
            // that replacement takes over the pin state.
            lvHistoryMat.ItemsSource = new List<HistoryMatListItems>();
            foreach (KeyValuePair<int, HistoryMatListItems> itm in newHistory)
            {
                // Entries that are not HistoryMatListItem_STD give null here and are skipped.
                HistoryMatListItem_STD item = itm.Value as HistoryMatListItem_STD;
                if (item != null)
                {
                    int index = itm.Key;
                    if (oldHistory.ContainsKey(index))
                    {
                        string key = item.ObjectID;
                        bool blnPinned = item.IsPinned;

                        // The replacement gets the pin flag and both event handlers before it goes
                        // into the list, so it behaves like the entry it replaces.
                        HistoryMatListItem_STD oldItem = oldHistory[index] as HistoryMatListItem_STD;
                        oldItem.IsPinned = blnPinned;
                        oldItem.MouseDoubleClick += new MouseButtonEventHandler(this.CreateModelFromHistoryItem);
                        oldItem.contextMenuItemClicked += HistoryItemContextMenuClicked;

                        //BASE更新前と同じ場所にある材料リストを更新
                        int listIndex = -1;
                        // Position is found by the first dictionary's ObjectID; if that ID is not
                        // in the list, nothing is replaced and the stored history is left as is.
                        for (int i = 0; i <= m_histroyMatItems.Count - 1; i++)
                        {
                            if (m_histroyMatItems[i].ObjectID == key)
                            {
                                listIndex = i;
                                break;
                            }
                        }
                        if (listIndex > -1)
                        {
                            // Removing and then inserting at the same index keeps the item's place
                            // in the order.
                            m_histroyMatItems.RemoveAt(listIndex);
                            m_histroyMatItems.Insert(listIndex, oldItem);
                            //BASE更新前と同じ場所にある材料履歴を更新
                            foreach (string strKey in ProductSetting.MatUsedHistory)
                            {
                                if (key == BuildHistoryKey(strKey))
                                {
                                    // The stored entry is rewritten with the replacement's
                                    // ModelObjectKey, so the next LoadHistoryList finds the new
                                    // material.
                                    ProductSetting.UpdateMatHistory(strKey, oldItem.ModelObjectKey);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Runs even when no pair matched.
            RebuildHistoryList();
        }

        /// <summary>
        /// 材料リスト[POLYGON][INPORT][DIY]を更新
        /// </summary>
        /// <param name="oldHistory">更新前の材料リスト</param>
        /// <param name="newSetting">新しい設定</param>
        private void RefreshPolygonHistoryItems(Dictionary<int, HistoryMatListItems> oldHistory, Dictionary<int, ModelListItem_Polygon> newSetting)
        {
            // For each polygon entry in the old dictionary, a model is rebuilt from the setting
            // stored under the same integer key, wrapped in a new history item, and swapped into
            // the list at the old entry's position.
            lvHistoryMat.ItemsSource = new List<HistoryMatListItems>();
            foreach (KeyValuePair<int, HistoryMatListItems> itm in oldHistory)
            {
                // Key and pin state are read from the old entry before it is replaced, so the new
                // item keeps its pin.
                HistoryMatListItem_Polygon oldItem = itm.Value as HistoryMatListItem_Polygon;
                string key = oldItem.ObjectID;
                bool blnPinned = oldItem.IsPinned;

                int index = itm.Key;
                // Keys present only in the old dictionary, or whose setting is null, leave that
                // entry unchanged.
                if (newSetting.ContainsKey(index))
                {
                    ModelListItem_Polygon setting = newSetting[index];
                    if (setting != null)
                    {
                        //BASE更新前と同じ場所にある材料リストを更新
                        int listIndex = -1;
                        for (int i = 0; i <= m_histroyMatItems.Count - 1; i++)
                        {
                            HistoryMatListItems oldHstoryItem = m_histroyMatItems[i];
                            if (key == oldHstoryItem.ObjectID)
                            {
                                listIndex = i;
                                break;
                            }
                        }
                        if (listIndex > -1)
                        {
                            HistoryMatListItem_Polygon updItem = null;
                            ModelObject newItem = null;
                            // Polygon settings are rebuilt through CreatePolygonFromItem; any
                            // other type is treated as an import and wrapped in a BooleanModel
                            // built from its imported part.
                            if (setting.Type == ModelListItemType.eTypePolygon)
                            {
                                newItem = CreatePolygonFromItem(setting);
                            }
                            else
                            {
                                newItem = new BooleanModel(setting.InportPartObject);
                            }

                            // If no model could be built, updItem stays null and neither the list
                            // nor the stored history is changed.
                            if (newItem != null)
                            {
                                updItem = new HistoryMatListItem_Polygon(setting, newItem, blnPinned);
                                updItem.MouseDoubleClick += new MouseButtonEventHandler(this.CreateModelFromHistoryItem);
                                updItem.contextMenuItemClicked += HistoryItemContextMenuClicked;
                            }

                            if (updItem != null)
                            {
                                // Remove then insert at listIndex keeps the replaced entry in the
                                // same slot.
                                m_histroyMatItems.RemoveAt(listIndex);
                                m_histroyMatItems.Insert(listIndex, updItem);

                                //BASE更新前と同じ場所にある材料履歴を更新
                                foreach (string strKey in ProductSetting.MatUsedHistory)
                                {
                                    if (key == BuildHistoryKey(strKey))
                                    {
                                        // Points the stored entry at the rebuilt item's key.
                                        ProductSetting.UpdateMatHistory(strKey, updItem.ModelObjectKey);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Refreshes the shown list after all entries have been processed.
            RebuildHistoryList();
        }

        /// <summary>
        /// プロダクツリストが選択されたタイミングで材料リスト[BASE]を参照
        /// </summary>
        /// <param name="itemView">プロダクツリストで選択した材料</param>
        private HistoryMatListItems FindHistoryItemForStandard(StandardTreeViewItem itemView)
        {
            // Returns null when the tree node carries no standard.
            _2xStandard standard = itemView.Property;
            if (standard == null)
            {
                return null;
            }
            else
            {
                // A throwaway history item, not pinned, is built only to compute the ObjectID this
                // standard would have, so matching follows the same rule as stored entries.
                HistoryMatListItem_STD histroyItem = new HistoryMatListItem_STD(standard, false);

                // Returns the first list entry with that ID, or null when the standard has never
                // been used.
                foreach (HistoryMatListItems item in m_histroyMatItems)
                {
                    if (item.ObjectID == histroyItem.ObjectID)
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// オブジェクトリストが選択されたタイミングで材料リスト[POLYGON][INPORT][DIY]を参照
        /// </summary>
        /// <param name="item">オブジェクトリストで選択した材料</param>
        private HistoryMatListItems FindHistoryItemForModel(ModelListItem item)
        {
            // Returns null for a null item. Which lookup runs depends on m_strFileType, the
            // currently open file's type, not on the item itself.
            if (item == null)
            {
                return null;
            }
            else
            {
                #region "form material"
                if (m_strFileType == ModelType.eModelTypeDiyMaterial)
                {
                    // In DIY material files the item is read as a DIY entry, and its
                    // DiyMatInfoIndex picks the material info from m_mergeList.
                    ModelListItem_DiyMat obj = (ModelListItem_DiyMat)item;
                    if (obj == null)
                    {
                        return null;
                    }
                    else
                    {
                        DiyMaterialInfo objHistory = m_mergeList[obj.DiyMatInfoIndex];
                        if (objHistory == null)
                        {
                            return null;
                        }
                        // As with standards, a temporary unpinned history item supplies the
                        // ObjectID to look for.
                        HistoryMatListItem_DiyMat histroyItem = new HistoryMatListItem_DiyMat(obj, objHistory, false);

                        foreach (HistoryMatListItems itm in m_histroyMatItems)
                        {
                            if (histroyItem.ObjectID == itm.ObjectID)
                            {
                                return itm;
                            }
                        }
                    }
                }
                #endregion
                #region "any"
                else
                {
                    // In every other file type the item is treated as a polygon or import entry.
                    ModelListItem_Polygon obj = (ModelListItem_Polygon)item;
                    if (obj == null)
                    {
                        return null;
                    }
                    else
                    {
                        HistoryMatListItem_Polygon histroyItem = new HistoryMatListItem_Polygon(obj, false);

                        foreach (HistoryMatListItems itm in m_histroyMatItems)
                        {
                            if (histroyItem.ObjectID == itm.ObjectID)
                            {
                                // Returns the first match, or null after the loop when none is
                                // found.
                                return itm;
                            }
                        }
                    }
                }
                #endregion
            }
            return null;
        }

        /// <summary>
        /// プロダクツリストが選択されたタイミングで材料リストのKeyを参照
        /// </summary>
        /// <param name="item">プロダクツリストで選択した材料</param>
        private List<string> GetHistoryObjectIdsForStandard(StandardTreeViewItem item)
        {
            // Always returns a list, never null; it is empty for a null node or when nothing
            // matches.
            List<string> keys = new List<string>();
            if (item == null)
            {
                return keys;
            }
            else if (item.Type == StandardCategoryType.eTypeMaterial)
            {
                // A material category node collects IDs for each child that has a history entry.
                // Children without one are skipped, so a category with 5 children and 2 used
                // materials yields 2 IDs.
                foreach (StandardTreeViewItem itm in item.Items)
                {
                    HistoryMatListItems histroyItem = FindHistoryItemForStandard(itm);
                    if (histroyItem != null)
                    {
                        keys.Add(histroyItem.ObjectID);
                    }
                }
            }
            else
            {
                // Any other node is looked up on its own and yields at most one ID.
                HistoryMatListItems histroyItem = FindHistoryItemForStandard(item);
                if (histroyItem != null)
                {
                    keys.Add(histroyItem.ObjectID);
                    return keys;
                }
            }
            return keys;
        }

        /// <summary>
        /// オブジェクトリストが選択されたタイミングで材料リスト[POLYGON][INPORT][DIY]のKeyを参照
        /// </summary>
        /// <param name="item">オブジェクトリストで選択した材料</param>
        private List<string> GetHistoryObjectIdsForModel(ModelListItem item)
        {
            // Gives one ID or none, in the same list shape as the standard version, so callers
            // such as RemoveHistoryItems can take either result.
            List<string> keys = new List<string>();
            HistoryMatListItems histroyItem = FindHistoryItemForModel(item);
            if (histroyItem != null)
            {
                keys.Add(histroyItem.ObjectID);
            }
            return keys;
        }

        /// <summary>
        /// 材料リスト[BASE]を登録
        /// </summary>
        /// <param name="item">登録する材料</param>
        private void PinHistoryItem(HistoryMatListItems item)
        {
            //移動させるために必要
            bool blnPinned = false;
            // Counts pinned entries and stops once the count reaches INT_DISPLAY_MAT_CNT. With a
            // limit of 10 and 10 pinned items, blnAdd becomes false, nothing is moved, and only
            // the rebuild runs.
            int pinnedCnt = 0;
            bool blnAdd = true;
            for (int i = 0; i < m_histroyMatItems.Count; i++)
            {
                if (m_histroyMatItems[i].IsPinned)
                {
                    pinnedCnt++;
                }
                if (pinnedCnt >= _2xSettings.INT_DISPLAY_MAT_CNT)
                {
                    blnAdd = false;
                    break;
                }
            }

            if (blnAdd)
            {
                // Moves the item to the front of the list, dropping any existing entry with the
                // same ObjectID first so it is not listed twice.
                lvHistoryMat.ItemsSource = new List<HistoryMatListItems>();
                for (int i = 0; i < m_histroyMatItems.Count; i++)
                {
                    HistoryMatListItems itm = m_histroyMatItems[i];
                    if (itm.ObjectID == item.ObjectID)
                    {
                        // The pin flag is copied from the entry being replaced; when no entry
                        // exists, blnPinned stays false and the item is stored unpinned.
                        blnPinned = itm.IsPinned;
                        m_histroyMatItems.Remove(itm);
                        itm = null;
                        break;
                    }
                }
                item.IsPinned = blnPinned;
                m_histroyMatItems.Insert(0, item);

                // The matching stored entry is removed and the item's key is added through
                // AddMatHistory, so the stored history follows the list's new first position.
                foreach (string strKey in ProductSetting.MatUsedHistory)
                {
                    if (BuildHistoryKey(strKey) == item.ObjectID)
                    {
                        ProductSetting.RemoveMatHistory(strKey);
                        break;
                    }
                }

                ProductSetting.AddMatHistory(item.ModelObjectKey);
            }
            RebuildHistoryList();
        }

        /// <summary>
        /// 材料リスト[BASE]を表示
        /// </summary>
        private void RebuildHistoryList()
        {
            // The displayed list is rebuilt from scratch; m_histroyMatItems itself is neither
            // re-sorted nor trimmed.
            lvHistoryMat.ItemsSource = new List<HistoryMatListItems>();

            List<HistoryMatListItems> lstPinned = new List<HistoryMatListItems>();

            // Two passes keep list order within each group: all pinned items first, then all
            // unpinned ones.
            foreach (HistoryMatListItems itm in m_histroyMatItems)
            {
                if (itm.IsPinned)
                {
                    lstPinned.Add(itm);
                }
            }

            foreach (HistoryMatListItems itm in m_histroyMatItems)
            {
                if (!itm.IsPinned)
                {
                    lstPinned.Add(itm);
                }
            }
            // Trims from the end so pinned items survive first. With a limit of 5, 3 pinned and 4
            // unpinned give 7 items; indexes 6 and 5 are removed, leaving the 3 pinned and the
            // first 2 unpinned.
            if (lstPinned.Count > _2xSettings.INT_DISPLAY_MAT_CNT)
            {
                for (int i = lstPinned.Count - 1; i >= _2xSettings.INT_DISPLAY_MAT_CNT; i--)
                {
                    lstPinned.RemoveAt(i);
                    if (lstPinned.Count == _2xSettings.INT_DISPLAY_MAT_CNT)
                    {
                        break;
                    }
                }
            }
            // A new list instance is assigned, so the view picks up the change without the source
            // raising collection events.
            lvHistoryMat.ItemsSource = lstPinned;
            UpdateHistoryVisibility();
        }

        /// <summary>
        /// 材料リスト[BASE]の外枠を表示
        /// </summary>
        private void UpdateHistoryVisibility()
        {
            // The group box and the list collapse together when nothing is shown, and reappear
            // once RebuildHistoryList shows at least one item.
            Visibility visi = (lvHistoryMat.Items.Count > 0) ? Visibility.Visible : Visibility.Collapsed;
            gbHistoryMat.Visibility = visi;
            lvHistoryMat.Visibility = visi;
        }

        /// <summary>
        /// 材料リスト[BASE]を削除
        /// </summary>
        /// <param name="keys">削除する材料</param>
        private void RemoveHistoryItems(List<string> keys)
        {
            // For each key, removes the first list entry with that ObjectID along with its stored
            // history entry; keys with no entry are ignored.
            lvHistoryMat.ItemsSource = new List<HistoryMatListItems>();

            foreach (string key in keys)
            {
                for (int index = 0; index <= m_histroyMatItems.Count - 1; index++)
                {
                    HistoryMatListItems histroyItem = m_histroyMatItems[index];
                    if (histroyItem.ObjectID == key)
                    {
                        // Removing inside the index loop is fine only because the loop breaks
                        // right after.
                        m_histroyMatItems.Remove(histroyItem);
                        foreach (string strKey in ProductSetting.MatUsedHistory)
                        {
                            if (histroyItem.ObjectID == BuildHistoryKey(strKey))
                            {
                                ProductSetting.RemoveMatHistory(strKey);
                                break;
                            }
                        }

                        histroyItem = null;
                        break;
                    }
                }
            }
            RebuildHistoryList();
        }

        /// <summary>
        /// 材料リストのダブルクリックでモデルを作成して配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateModelFromHistoryItem(object sender, MouseButtonEventArgs e)
        {
            // Nothing is created while editing is not allowed or the current layer cannot be
            // selected.
            if (!CanEditModel())
            {
                return;
            }
            if (!CanSelectLayer(GetCurrentLayer()))
            {
                return;
            }

            ModelObject baseObject = null;
            _2xStandard standard = null;
            // Two stages follow. The first builds a template object, baseObject, from the history
            // item's kind. The second copies it into the object that is actually placed,
            // newObject, through the matching copy constructor.
            HistoryMatListItems historyItem = sender as HistoryMatListItems;
            ModelObject newObject;

            // Relies on the enum order: every ModelType up to eModelTypeRoundBoard is a standard
            // material backed by a _2xStandard.
            if (historyItem.Model_Type <= ModelType.eModelTypeRoundBoard)
            {
                //規格材料
                _2xStandard source = ((HistoryMatListItem_STD)historyItem).Standard_object;
                if (source == null)
                {
                    return;
                }
                // Works on a copy of the stored standard, so the history item's own object is not
                // changed.
                standard = new _2xStandard(source);
                switch (standard.StandardType)
                {
                    case StandardType.eStandardTypeLumber:
                        baseObject = new LumberModel();
                        break;
                    case StandardType.eStandardTypePineBoard:
                        baseObject = new BoardModel();
                        break;
                    case StandardType.eStandardTypePlywood:
                        baseObject = new BoardModel();
                        break;
                    case StandardType.eStandardTypeCylinder:
                        baseObject = new _2xCylinder();
                        break;
                    case StandardType.eStandardTypeRoundBoard:
                        baseObject = new _2xRoundBoard();
                        break;
                    default:
                        return;
                }
                // Orientation is reset here and set again below: round boards get the quarter
                // turn, and every other type gets the identity quaternion further down.
                baseObject.Quaternion = default(Quaternion);
                if (standard.TextureNo != 0)
                {
                    // TextureNo is 1-based, and 0 means no texture; TextureNo 3 uses
                    // m_textureIds[2].
                    baseObject.TextureID = m_textureIds[standard.TextureNo - 1];
                }
                baseObject.CommentText = standard.Text;
                baseObject.Size = standard.Size;
                baseObject.StandardSize = standard.Size;
                baseObject.SpecificGravity = standard.SpecificGravity;
                baseObject.UnitPrice = standard.UnitPrice;
                baseObject.Diffuse = standard.Diffuse;
                if (baseObject.ModelType == ModelType.eModelTypeRoundBoard)
                {
                    // A round board is turned a quarter turn about X, so its Z size gives the
                    // height and it is raised by half of that plus 0.1.
                    baseObject.Location = new Vector3((float)lib3xCamera.vCenter.X, baseObject.Size.Z / 2f + 0.1f, (float)lib3xCamera.vCenter.Z);
                    Vector3 axis = new Vector3(1f, 0f, 0f);
                    baseObject.Quaternion = Quaternion.FromAxisAngle(axis, MathHelper.PiOver2);
                }
                else
                {
                    baseObject.Location = new Vector3((float)lib3xCamera.vCenter.X, baseObject.Size.Y / 2f + 0.1f, (float)lib3xCamera.vCenter.Z);
                }
            }
            else if (historyItem.Model_Type == ModelType.eModelTypeDiyMaterial)
            {
                //DIY材料
                HistoryMatListItem_DiyMat diyItem = (HistoryMatListItem_DiyMat)historyItem;
                if (diyItem == null)
                {
                    return;
                }
                DiyMaterialInfo info = diyItem.DiyMatInfo;
                if (info == null)
                {
                    return;
                }
                // The three wire mesh kinds become _2xWireMesh, which also carries maker name and
                // URL; every other DIY kind becomes _2xDiyMaterial. In both cases the multiply
                // sign in the name is swapped for the cross sign.
                if (info.Type != DiyMaterialType.diyMatTypeWireMesh1 && info.Type != DiyMaterialType.diyMatTypeWireMesh2 && info.Type != DiyMaterialType.diyMatTypeWireMesh3)
                {
                    _2xDiyMaterial diyMaterial = new _2xDiyMaterial(info);
                    diyMaterial.CommentText = info.Name.Replace(_2xSettings.STRING_MULTIPLY, _2xSettings.STRING_CROSS);
                    diyMaterial.Location = new Vector3((float)lib3xCamera.vCenter.X, diyMaterial.Size.Y / 2f + 0.1f, (float)lib3xCamera.vCenter.Z);
                    diyMaterial.TextureID = 0;
                    diyMaterial.Layer = GetCurrentLayer();
                    diyMaterial.StandardSize = diyMaterial.Size;
                    baseObject = diyMaterial;
                }
                else
                {
                    _2xWireMesh wireMesh = new _2xWireMesh(info);
                    wireMesh.MakerName = info.MakerName;
                    wireMesh.MakerURL = info.URL;
                    wireMesh.CommentText = info.Name.Replace(_2xSettings.STRING_MULTIPLY, _2xSettings.STRING_CROSS);
                    wireMesh.Location = new Vector3((float)lib3xCamera.vCenter.X, wireMesh.Size.Y / 2f + 0.1f, (float)lib3xCamera.vCenter.Z);
                    wireMesh.TextureID = 0;
                    wireMesh.Layer = GetCurrentLayer();
                    wireMesh.StandardSize = wireMesh.Size;
                    baseObject = wireMesh;
                }
            }
            else if (historyItem.Model_Type == ModelType.eModelTypePolygon || historyItem.Model_Type == ModelType.eModelTypeBoolean)
            {
                //ポリゴン・インポート
                if (historyItem.Type == ModelListItemType.eTypePolygon)
                {
                    // The model path is the image's folder name plus the image's file name. An
                    // ImagePath ending in "chairs\stool.png" gives the relative path
                    // "chairs\stool" plus the mesh files' extension (Const.D3ISO, the one MeshStore reads).
                    string directory = Path.GetDirectoryName(historyItem.ImagePath);
                    string fileName = Path.GetFileNameWithoutExtension(historyItem.ImagePath);
                    string modelPath = Path.Combine(Path.GetFileName(directory), fileName + (string)Const.D3ISO);
                    // A negative mesh id means the model could not be generated; the user gets a
                    // warning naming the model and nothing is placed.
                    int meshId = m_meshManager.GenerateModel(modelPath);
                    if (meshId < 0)
                    {
                        MessageBox.Show(string.Format(Properties.Resources.mainmsggallerybadmodel, historyItem.ModelName), Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    MeshInfoItem meshInfo = m_meshManager.GetItem(meshId);
                    PolygonModel polygon;
                    // Meshes without snap vertices use the constructor taking the mesh division;
                    // otherwise snap and bounding-box vertices are passed.
                    if (meshInfo.SnapVertex == null)
                    {
                        polygon = new PolygonModel(modelPath, meshId, meshInfo.MeshDiv);
                    }
                    else
                    {
                        polygon = new PolygonModel(modelPath, meshId, meshInfo.SnapVertex, meshInfo.AABBVertex);
                    }
                    polygon.CommentText = historyItem.ModelName;
                    polygon.ModelName = modelPath;
                    polygon.ListLine = meshInfo.EdgeListID;
                    // Size, standard size, colour, weight and price all come from the loaded mesh
                    // info rather than from the history item.
                    polygon.Size = meshInfo.MeshAABB;
                    polygon.StandardSize = meshInfo.MeshAABB;
                    polygon.Diffuse = meshInfo.MeshColor;
                    polygon.Specular = meshInfo.MeshSpecular;
                    polygon.SpecificGravity = meshInfo.MeshWeight;
                    polygon.UnitPrice = meshInfo.MeshPrice;
                    polygon.TextureID = 0;
                    polygon.Layer = GetCurrentLayer();
                    baseObject = polygon;
                }
                else
                {
                    // Imported parts are rebuilt from the part object held by the history item.
                    baseObject = new BooleanModel(((HistoryMatListItem_Polygon)historyItem).ImportPartObject);
                }
            }

            // baseObject is still null when the history item's type matched none of the branches
            // above.
            if (baseObject == null)
            {
                return;
            }
            // Resets non-round objects to the identity rotation and resets the rotation angle
            // control before the copy is made.
            if (baseObject.ModelType != ModelType.eModelTypeRoundBoard)
            {
                baseObject.Quaternion = new Quaternion(0f, 0f, 0f, 1f);
                ResetRotationAngle(30);
            }

            // standard is set only in the first stage, so this branch relies on DIY, polygon and
            // Boolean objects having a ModelType above eModelTypeRoundBoard.
            if (baseObject.ModelType <= ModelType.eModelTypeRoundBoard)
            {
                switch (standard.StandardType)
                {
                    case StandardType.eStandardTypeLumber:
                        newObject = new LumberModel(baseObject);
                        break;
                    case StandardType.eStandardTypePineBoard:
                        newObject = new BoardModel(baseObject);
                        break;
                    case StandardType.eStandardTypePlywood:
                        newObject = new BoardModel(baseObject);
                        // Plywood shares the BoardModel class, so its ModelType is overwritten to
                        // tell it apart from pine board.
                        newObject.ModelType = ModelType.eModelTypePlyWood;
                        break;
                    case StandardType.eStandardTypeCylinder:
                        newObject = new _2xCylinder(baseObject);
                        break;
                    case StandardType.eStandardTypeRoundBoard:
                        newObject = new _2xRoundBoard(baseObject);
                        break;
                    default:
                        return;
                }
                // Size, price, weight and comment are taken again from the standard, not from the
                // template.
                Vector3 size = standard.Size;
                newObject.Size = size;
                newObject.StandardSize = standard.Size;
                newObject.SpecificGravity = standard.SpecificGravity;
                newObject.UnitPrice = standard.UnitPrice;
                newObject.CommentText = standard.Text;
                if (standard.StandardType == StandardType.eStandardTypeRoundBoard)
                {
                    // The placed object sits at half its height with no 0.1 lift: Z for round
                    // boards, which keep the quarter turn, and Y for all others.
                    newObject.Location = new Vector3((float)lib3xCamera.vCenter.X, size.Z / 2f, (float)lib3xCamera.vCenter.Z);
                    Vector3 axis = new Vector3(1f, 0f, 0f);
                    newObject.Quaternion = Quaternion.FromAxisAngle(axis, MathHelper.PiOver2);
                }
                else
                {
                    newObject.Location = new Vector3((float)lib3xCamera.vCenter.X, size.Y / 2f, (float)lib3xCamera.vCenter.Z);
                }
                if (standard.TextureNo != 0)
                {
                    newObject.TextureID = m_textureIds[standard.TextureNo - 1];
                }
                newObject.Layer = GetCurrentLayer();
            }
            else if (baseObject.ModelType == ModelType.eModelTypeDiyMaterial)
            {
                // The copy constructor must match the template's class, so wire mesh and plain DIY
                // material are copied separately.
                if (!(baseObject is _2xWireMesh))
                {
                    newObject = new _2xDiyMaterial(baseObject);
                }
                else
                {
                    newObject = new _2xWireMesh(baseObject);
                }
                newObject.Layer = GetCurrentLayer();
                newObject.Location = new Vector3((float)lib3xCamera.vCenter.X, newObject.Size.Y / 2f, (float)lib3xCamera.vCenter.Z);
            }
            else if (baseObject.ModelType == ModelType.eModelTypePolygon)
            {
                newObject = new PolygonModel(baseObject);
                newObject.TextureID = 0;
                newObject.Layer = GetCurrentLayer();
                newObject.Location = new Vector3((float)lib3xCamera.vCenter.X, newObject.Size.Y / 2f, (float)lib3xCamera.vCenter.Z);
            }
            else if (baseObject.ModelType == ModelType.eModelTypeBoolean)
            {
                newObject = new BooleanModel(baseObject);
                newObject.TextureID = 0;
                newObject.Layer = GetCurrentLayer();
                newObject.Location = new Vector3((float)lib3xCamera.vCenter.X, newObject.Size.Y / 2f, (float)lib3xCamera.vCenter.Z);
            }
            else
            {
                // Any other model type places nothing.
                return;
            }

            newObject.Style = ModelDrawStyle.eStyleNormal;
            // A new sequence number gives each placed object its own UniqueID.
            newObject.UniqueID = NextSequenceNumber();
            viewTdScene.Add(newObject);

            //作成したモデルだけを選択状態にする
            foreach (SceneObject itm in viewTdScene)
            {
                itm.Selected = false;
            }
            m_selectedObjectList.Clear();
            newObject.Selected = true;
            m_selectedObjectList.Add(newObject);
            UpdateSelectionState(true);

            // Switches to move mode so the new object can be dragged at once, then shows the
            // modelling tab, the property panel and a bump balloon at its location.
            m_modelingState.Mode = ModelingMode.eModelingMove;
            btnMove.IsChecked = true;
            Render(RenderMode.RENDER_SCREEN, viewTdScene, lib3xCamera, false);
            tabModeling.IsSelected = true;
            ShowObjectProperty(newObject);
            PlayBalloonAnimation(BalloonType.typeBump, newObject.Location, "");
            // Records the new scene state after placement.
            CommitModelState(false);
        }

        /// <summary>
        /// 材料リストの右クリックメニュー選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HistoryItemContextMenuClicked(object sender, EventArgs e)
        {
            // Reads which menu entry was chosen from the item itself; sender is expected to be the
            // history item that raised the event.
            HistoryMatListItems item = sender as HistoryMatListItems;
            eHistoryMenuItem clickedItem = item.ClickedItem;
            string modelKey = item.ModelObjectKey;
            // Delete removes the first list entry with this ObjectID and its stored history entry.
            if (clickedItem == eHistoryMenuItem.Delete)
            {
                //材料リストから削除
                for (int i = 0; i <= m_histroyMatItems.Count - 1; i++)
                {
                    HistoryMatListItems itm = m_histroyMatItems[i];
                    if (itm.ObjectID == item.ObjectID)
                    {
                        m_histroyMatItems.RemoveAt(i);
                        foreach (string strKey in ProductSetting.MatUsedHistory)
                        {
                            if (itm.ObjectID == BuildHistoryKey(strKey))
                            {
                                ProductSetting.RemoveMatHistory(strKey);
                                break;
                            }
                        }
                        itm = null;
                        break;
                    }
                }
            }
            else
            {
                //材料履歴を更新
                foreach (string strKey in ProductSetting.MatUsedHistory)
                {
                    string historyKey = BuildHistoryKey(strKey);
                    if (item.ObjectID == historyKey)
                    {
                        ProductSetting.UpdateMatHistory(strKey, modelKey);
                        break;
                    }
                }
            }
            RebuildHistoryList();
        }

        /// <summary>
        /// 材料リストの有効・無効を切り替える
        /// </summary>
        /// <param name="blnSender">有効にするかどうか</param>
        private void SetHistoryItemsEnabled(bool blnSender = false)
        {
            // Only items currently shown in lvHistoryMat are changed, not the whole
            // m_histroyMatItems list; called without an argument, it disables them.
            foreach (HistoryMatListItems item in lvHistoryMat.Items)
            {
                item.itemEnabledDisable = blnSender;
            }
        }
        #endregion
        #region 材料リスト
        /// <summary>
        /// 規格材料を材料リストへ追加
        /// </summary>
        /// <param name="keyUnique">材料のキー</param>
        /// <param name="intModelType">規格の種類</param>
        /// <param name="blnPinned">ピン留めするかどうか</param>
        private void AddStandardHistoryItem(string keyUnique, int intModelType, bool blnPinned)
        {
            TreeView itemTree = null;
            StandardType standardType = StandardType.eStandardTypeLumber;
            // Walks the StandardType values by index, so it relies on them being numbered 0, 1, 2
            // and so on, and on intModelType using the same numbering; LoadHistoryList passes the
            // number parsed from the stored entry.
            for (var index = 0; index < Enum.GetNames(typeof(StandardType)).Length; index++)
            {
                standardType = (StandardType)index;
                if (index == intModelType)
                {
                    switch (standardType)
                    {
                        case var @case when @case == StandardType.eStandardTypeLumber:
                            {
                                itemTree = lvProductsLumber;
                                break;
                            }

                        case var @case1 when @case1 == StandardType.eStandardTypePineBoard:
                            {
                                itemTree = lvProductsBoard;
                                break;
                            }

                        case var @case2 when @case2 == StandardType.eStandardTypePlywood:
                            {
                                itemTree = lvProductsPlyWood;
                                break;
                            }

                        case var @case3 when @case3 == StandardType.eStandardTypeCylinder:
                            {
                                itemTree = lvProductsCylinder;
                                break;
                            }
                        case var @case4 when @case4 == StandardType.eStandardTypeRoundBoard:
                            {
                                itemTree = lvProductsRoundBoard;
                                break;
                            }

                        // An index with no product tree ends the call without adding anything.
                        default:
                            {
                                return;
                            }
                    }
                    if (itemTree != null)
                    {
                        // Searches two levels, category nodes and then their children. Each child
                        // is wrapped in a history item so its ObjectID can be compared with the
                        // stored key.
                        foreach (StandardTreeViewItem tsItem in itemTree.Items)
                        {
                            foreach (StandardTreeViewItem tsChildItem in tsItem.Items)
                            {
                                HistoryMatListItem_STD histItem = new HistoryMatListItem_STD(tsChildItem.Property, blnPinned);
                                if (histItem.ObjectID == keyUnique)
                                {
                                    histItem.MouseDoubleClick += this.CreateModelFromHistoryItem;
                                    histItem.contextMenuItemClicked += HistoryItemContextMenuClicked;
                                    // Appends instead of inserting at the front, so loading keeps
                                    // the stored order; a key with no matching product adds
                                    // nothing.
                                    m_histroyMatItems.Add(histItem);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// ピン留めされた履歴かどうか
        /// </summary>
        /// <param name="value">材料履歴</param>
        /// <returns></returns>
        private bool IsPinnedHistoryEntry(string value)
        {
            // Returns false for null or empty input.
            bool bln2xKey = false;
            if (string.IsNullOrEmpty(value))
            {
                return bln2xKey;
            }
            int keyIndex = 3;

            string[] splitText = value.Split('\t');
            // Only an entry with exactly four tab-separated fields whose fourth field equals
            // STRING_EMPTY counts as pinned; entries with three or five fields give false.
            if (splitText.Length == 4 && splitText[keyIndex] == _2xSettings.STRING_EMPTY)
            {
                bln2xKey = true;
            }
            return bln2xKey;
        }
        /// <summary>
        /// ユニークキーを作れるようにキーを作成
        /// </summary>
        /// <param name="key">材料履歴</param>
        /// <returns></returns>
        private string BuildHistoryKey(string key)
        {
            // Null or empty input gives string.Empty, and input with fewer than three fields is
            // returned unchanged.
            string historyKeyStr = key;
            if (string.IsNullOrEmpty(key))
            {
                return string.Empty;
            }

            string[] splitText = key.Split('\t');
            if (splitText.Length >= 3)
            {
                // Joins the first three fields with STRING_COMMA and drops any further field, such
                // as the pin marker. Pinned and unpinned stored entries for one material therefore
                // give the same key, which is compared with ObjectID.
                historyKeyStr = splitText[0] + _2xSettings.STRING_COMMA + splitText[1] + _2xSettings.STRING_COMMA + splitText[2];
            }
            return historyKeyStr;
        }
        /// <summary>
        /// 材料リストを初期化
        /// </summary>
        private void LoadHistoryList()
        {
            //初期化
            m_histroyMatItems = new List<HistoryMatListItems>();
            // Clears both the list and the view before loading, so an empty stored history leaves
            // an empty, hidden list.
            lvHistoryMat.ItemsSource = new List<HistoryMatListItems>();

            //参照データが無ければここで終了
            if (ProductSetting.MatUsedHistory.Count == 0)
            {
                return;
            }

            List<string> matUsedHistoryData = ProductSetting.MatUsedHistory;

            m_histroyMatItems = new List<HistoryMatListItems>();
            foreach (string historyKey in matUsedHistoryData)
            {
                // Stops once the list holds INT_DISPLAY_MAT_CNT items, so at most that many stored
                // entries become list items.
                if (m_histroyMatItems.Count == _2xSettings.INT_DISPLAY_MAT_CNT)
                {
                    break;
                }
                string[] splitText = historyKey.Split('\t');
                if(splitText.Length == 0) { continue; }
                string first = splitText[0];
                int modelType = -1;

                // The first field is the model type number; entries where it is not an integer are
                // skipped.
                if (int.TryParse(first, out modelType))
                {
                    bool blnPinned = IsPinnedHistoryEntry(historyKey);
                    string uniqueKey = BuildHistoryKey(historyKey);

                    // Standard types go through the product trees, DIY and polygon entries through
                    // the panel loaders; any other number, including eModelTypeBoolean, adds
                    // nothing here.
                    if (modelType <= (int)ModelType.eModelTypeRoundBoard)
                    {
                        AddStandardHistoryItem(uniqueKey, modelType, blnPinned);
                    }
                    else if (modelType == (int)ModelType.eModelTypeDiyMaterial)
                    {
                        InitializeHistoryDIYListFromPanel(uniqueKey, blnPinned);
                    }
                    else if (modelType == (int)ModelType.eModelTypePolygon)
                    {
                        InitializeHistoryPolygonListFromPanel(uniqueKey, blnPinned);
                    }
                }
            }
            // Runs once after the loop, so the view shows the loaded items with pinned ones first.
            RebuildHistoryList();
        }

        /// <summary>
        /// 材料リスト[POLYGON]を初期化
        /// </summary>
        /// <param name="strKey">材料のキー</param>
        /// <param name="blnPinned">ピン留めするかどうか</param>
        public void InitializeHistoryPolygonListFromPanel(string strKey, bool blnPinned)
        {
            // Loading is delegated to HistoryPanelLoader, which receives this window along with
            // the key and pin flag.
            HistoryPanelLoader.LoadPolygonHistory(this, strKey, blnPinned);
        }

        /// <summary>
        /// 材料リスト[DIY]を初期化
        /// </summary>
        /// <param name="strKey">材料のキー</param>
        /// <param name="blnPinned">ピン留めするかどうか</param>
        public void InitializeHistoryDIYListFromPanel(string strKey, bool blnPinned)
        {
            // Same delegation as the polygon loader, for DIY materials.
            HistoryPanelLoader.LoadDiyHistory(this, strKey, blnPinned);
        }
        #endregion
        #region 板取表
        /// <summary>
        /// 板取表初期化処理
        /// </summary>
        private void InitializeCutControls()
        {
            // cutSheetCad drives the drawn cut sheet and receives all the sheet's menu commands;
            // cutSheetList is given only the stack panel.
            cutSheetCad = new CutListManager();
            cutSheetList = new CutListManager();

            // Both managers share stackPanelCut, but only cutSheetCad gets the canvas, the totals
            // list and the layer list (whose colours the parts take).
            cutSheetList.StackPanelCutList = stackPanelCut;
            cutSheetCad.Initialize(stackPanelCut, cutSheetCanvas, cutSheetScrollViewer, lstFolder);

            m_cutSheetCanvas = new List<Canvas>();
            m_printDialog = new PrintDialog();
            // The manual menu item starts disabled and is enabled only by OnCutCanvasMouseDown
            // when a suitable board part is pressed.
            menuItemManual.IsEnabled = false;
        }

        #region カット注文シート作成ボタン以下
        private void FillSizePresetMenu(_2xStandardManager standartManager)
        { 
            // Rebuilds the menu each time: one entry per size preset, a separator, then one entry
            // per distinct thickness, all sharing OnSizePresetClick.
            menuCuttingList.Items.Clear();

            foreach (_2xStandard standard in standartManager.ListSizePreset)
            {
                System.Windows.Controls.MenuItem menu = new System.Windows.Controls.MenuItem();
                // Both the centre dot and the multiply sign in the preset text are shown as the
                // cross sign.
                menu.Header = standard.FormatedText.Replace(_2xSettings.STRING_CENTERDOT, _2xSettings.STRING_CROSS).Replace(_2xSettings.STRING_MULTIPLY, _2xSettings.STRING_CROSS);
                menu.Click += OnSizePresetClick;
                menuCuttingList.Items.Add(menu);
            }

            System.Windows.Controls.Separator sep = new System.Windows.Controls.Separator();
            menuCuttingList.Items.Add(sep);

            foreach (float length in GetDistinctThicknesses())
            {
                System.Windows.Controls.MenuItem menu = new System.Windows.Controls.MenuItem();
                // Each thickness is rounded to one decimal place before the unit text is added; a
                // thickness of 1.94 gives "1.9".
                menu.Header = Math.Round(length, 1).ToString() + Properties.Resources.PropertySide_cmLengthValue;
                menu.Click += OnSizePresetClick;
                menuCuttingList.Items.Add(menu);
            }
        }

        /// <summary>
        /// 板取表の右クリックメニューを開く前に項目の有効状態を設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateCutContextMenu(object sender, System.Windows.Controls.ContextMenuEventArgs e)
        {
            // Without a pressed element, no menu item is changed.
            if (m_pressedCutPart == null)
            {
                return;
            }

            // At most one of these three casts succeeds, and that decides which group of items is
            // set below; items not set keep their previous state.
            CutBaseControl cutBase = m_pressedCutPart as CutBaseControl;

            CutBaseComment cutComment = m_pressedCutPart as CutBaseComment;
            CutBaseNewPage cutNewPage = m_pressedCutPart as CutBaseNewPage;

            //対象材料（合材されていない板）
            if (cutBase != null)
            {
                //丸太以外のとき
                if (cutBase.ModelType != ModelType.eModelTypeRoundBoard)
                {
                    menuCuttingList.IsEnabled = true;//寸法あわせ
                    menuNewTing.IsEnabled = true;//新規作成
                    menuDeleteNewPage.IsEnabled = true;//削除
                }
                else
                {
                    menuCuttingList.IsEnabled = false;//寸法あわせ
                    menuNewTing.IsEnabled = false;//新規作成
                    menuDeleteNewPage.IsEnabled = false;//削除
                }
                //ちょっとコメント (AddComment inserts it above the board pressed)
                menuChartComment.IsEnabled = true;
            }
            //材料以外(コメント・改ページ)
            if (cutComment != null || cutNewPage != null)
            {
                // Comments and page breaks allow only reordering, so all four material items are
                // disabled.
                menuCuttingList.IsEnabled = false;
                menuNewTing.IsEnabled = false;
                menuDeleteNewPage.IsEnabled = false;
                menuChartComment.IsEnabled = false;
            }
            //対象が材料・コメント・改ページの時
            if (cutBase != null || cutComment != null || cutNewPage != null)
            {
                // The up and down items are enabled from the result of the move methods called
                // with true; the click handlers call the same methods with false.
                if (cutSheetCad.ExchangeUpperElement(m_pressedCutPart, true))
                {
                    menuUpOrder.IsEnabled = true;
                }
                else
                {
                    menuUpOrder.IsEnabled = false;
                }
                if (cutSheetCad.ExchangeLowerElement(m_pressedCutPart, true))
                {
                    menuDownOrder.IsEnabled = true;
                }
                else
                {
                    menuDownOrder.IsEnabled = false;
                }
            }
            //生成した端材が選択状態の時
            if (cutBase != null)
            {
                // Size revert needs a selected part and more than one child on the pressed board;
                // copy needs only a selected part.
                if (m_selectedCutPart != null && cutBase.ChildCount > 1)
                {
                    menuResize.IsEnabled = true;      //ｻｲｽﾞ戻し
                }
                else
                {
                    menuResize.IsEnabled = false;     //ｻｲｽﾞ戻し
                }
                if (m_selectedCutPart != null)
                {
                    menuListCopyboard.IsEnabled = true;   //ｺﾋﾟｰ（ｺﾋﾟｰ登場配置）
                }
                else
                {
                    menuListCopyboard.IsEnabled = false;  //ｺﾋﾟｰ（ｺﾋﾟｰ登場配置）
                }
            }
        }
        /// <summary>
        /// 対象領域上で右クリックして「寸法あわせ」
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFitSizeClick(object sender, RoutedEventArgs e)
        {
            if (m_pressedCutPart == null)
            {
                return;
            }

            CutBaseControl cutBase = m_pressedCutPart as CutBaseControl;

            // Only a plain board row can be fitted; afterwards the totals list is recalculated
            // from the scene.
            if (cutBase != null)
            {
                //需要部材を画面の大きさに合わせて初期化
                cutBase.FitSize();
                cutSheetCad.RefreshAggregateList(viewTdScene);
            }
        }
        /// <summary>
        /// 対象領域上で右クリックして「上に繰り下げ」
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnExchangeUpperClick(object sender, RoutedEventArgs e)
        {
            if (m_pressedCutPart == null)
            {
                return;
            }
            // Moves the pressed element up.
            cutSheetCad.ExchangeUpperElement(m_pressedCutPart, false);
        }
        /// <summary>
        /// 対象領域上で右クリックして「下に繰り下げ」
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnExchangeLowerClick(object sender, RoutedEventArgs e)
        {
            if (m_pressedCutPart == null)
            {
                return;
            }
            // Moves the pressed element down.
            cutSheetCad.ExchangeLowerElement(m_pressedCutPart, false);
        }
        /// <summary>
        /// 対象領域上で右クリックして「削除」
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnArrangeBaseClick(object sender, RoutedEventArgs e)
        {
            if (m_pressedCutPart == null)
            {
                return;
            }
            CutBaseControl cutBase = m_pressedCutPart as CutBaseControl;

            if (cutBase != null)
            {
                //端材の作成
                cutSheetCad.ArrangeBase(cutBase);

                cutSheetCad.RefreshAggregateList(viewTdScene);
            }
        }
        /// <summary>
        /// 対象領域上で右クリックして「生成した端材をサイズ戻し」
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPartsSeparateClick(object sender, RoutedEventArgs e)
        {
            if (m_pressedCutPart == null)
            {
                return;
            }

            CutBaseControl cutBase = m_pressedCutPart as CutBaseControl;
            CutPartsControl cutParts = m_selectedCutPart as CutPartsControl;

            // Both a pressed base row and a selected part on it are needed; otherwise nothing happens.
            if (cutBase != null && cutParts != null && cutBase.IsChild(cutParts))
            {
                // Separates the selected part from the pressed board, then recalculates the
                // totals.
                cutSheetCad.PartsSeparate(cutParts, cutBase);

                cutSheetCad.RefreshAggregateList(viewTdScene);
            }
        }
        /// <summary>
        /// 対象領域上で右クリックして「生成した端材を削除」
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDeletePartsClick(object sender, RoutedEventArgs e)
        {
            if (m_pressedCutPart == null)
            {
                return;
            }

            // m_pressedCutPart is still required above, even though only the selected part is used
            // here.
            CutPartsControl cutParts = m_selectedCutPart as CutPartsControl;

            if (cutParts != null)
            {
                // The part's model object is flagged NoAggregated before it is deleted from the
                // sheet, and the totals are then rebuilt from the scene.
                cutParts.Object.NoAggregated = true;
                cutSheetCad.Delete(cutParts.Object);

                cutSheetCad.RefreshAggregateList(viewTdScene);
            }
        }
        /// <summary>
        /// 対象領域上で右クリックして要素を削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDeleteElementClick(object sender, RoutedEventArgs e)
        {
            if (m_pressedCutPart == null)
            {
                return;
            }
            // A board's parts go off the sheet's canvas with it
            (m_pressedCutPart as CutBaseControl)?.PartsList.ForEach(parts => cutSheetCanvas.Children.Remove(parts));
            // The pressed reference is cleared afterwards, so later menu commands do nothing until
            // something new is pressed.
            cutSheetCad.DeleteElement(m_pressedCutPart);
            m_pressedCutPart = null;
        }
        /// <summary>
        /// 選択した際にコメントやパーツの位置を取得
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCutCanvasMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Disabled on every press and enabled again only when a qualifying board part is hit
            // below.
            menuItemManual.IsEnabled = false;

            // A press on the canvas background clears selection on the sheet and in the 3D scene,
            // then finds the element under the pointer by position.
            if (cutSheetCanvas.Equals(e.Source))
            {
                cutSheetCad.Select(null);

                foreach (SceneObject itm in m_selectedObjectList)
                {
                    itm.Selected = false;
                }
                m_selectedObjectList.Clear();
                Render(RenderMode.RENDER_SCREEN, viewTdScene, lib3xCamera, false);

                m_pressedCutPart = cutSheetCad.SearchElement(e.GetPosition(cutSheetCanvas));

                CutBaseComment comment = m_pressedCutPart as CutBaseComment;
                if (comment != null)
                {
                    if (comment.Editing)
                    {
                        return;
                    }
                    // A double click on a comment that is not already being edited opens it for
                    // editing and marks the event handled.
                    if (e.ClickCount >= 2)
                    {
                        comment.textCommnet_Edited(cutSheetCanvas);
                        e.Handled = true;
                    }
                }

                // A background press never leaves a selected part, so size revert and copy are
                // disabled in the next context menu.
                m_selectedCutPart = null;
                return;
            }

            //マウス座標にオブジェクトが存在しているなら、それを取得。
            UIElement newElement = null;
            // SearchParts returns the part under the pointer and also updates m_pressedCutPart
            // through ref.
            newElement = cutSheetCad.SearchParts(e.GetPosition(cutSheetCanvas), ref m_pressedCutPart);

            if (newElement == null)
            {
                m_selectedCutPart = null;
                return;
            }
            var comment1 = newElement as CutPartsControl;
            if (comment1 != null)
            {
                // A part already being edited ignores the press; a double click opens its text for
                // editing without starting a drag.
                if (comment1.Editing)
                {
                    return;
                }
                if (e.ClickCount >= 2)
                {
                    comment1.textInfo_Edited();
                    e.Handled = true;
                    return;
                }
            }

            // Starts a drag from this part, with the start point taken relative to the window.
            m_drag = true;
            m_selectedCutPart = newElement;  //取得したオブジェクトを記憶
            m_drugStart = e.GetPosition(null);

            cutSheetCad.Select(comment1);

            // Selection is mirrored to the 3D scene: everything else is deselected and only the
            // part's model object is selected.
            foreach (SceneObject itm in viewTdScene)
            {
                itm.Selected = false;
            }
            m_selectedObjectList.Clear();
            m_selectedObjectList.Add(comment1.Object);

            comment1.Object.Selected = true;

            if (comment1.Object.ModelType == ModelType.eModelTypePineBoard || comment1.Object.ModelType == ModelType.eModelTypePlyWood)
            {
                //小回しの場合はロングボード使用可能
                if (comment1.Object.Size.Z <= comment1.Object.StandardSize.X)
                {
                    menuItemManual.IsEnabled = true;
                }
            }

            // Shows the current m_moveCenter in the cut-sheet position text, then redraws the 3D
            // view so the new selection appears.
            txtMousePositionCut.Text = string.Format(_2xSettings.STRING_CD_FORMAT, m_moveCenter.X, m_moveCenter.Y);

            Render(RenderMode.RENDER_SCREEN, viewTdScene, lib3xCamera, false);
        }

        /// <summary>
        /// 対象領域ダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCanvasDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double click on the canvas redraws the cut order through btnCutOrderRedrawClick.
            btnCutOrderRedrawClick();
        }
        #endregion
        #endregion
    }
}
