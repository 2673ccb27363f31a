#region using ...
using App.Strings;
using Fluent;
using System.Collections.Generic;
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
    }
}
