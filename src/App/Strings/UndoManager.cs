/*
 * Keeps an undo/redo history of a 3D scene as deep copies of its object list and its selection.
 * Each SceneSnapshot clones the objects it is given and keeps their UniqueID. It records which
 * clones were selected by matching references against the selection list, and on restore it clones
 * them again into the caller's lists and marks the selected ones. UndoManager treats the top of
 * its undo list as the current scene: undo moves that top into the redo list and restores the
 * snapshot beneath it, and redo restores the newest redo entry and pushes it back as a new undo
 * entry. Objects being discarded get FinalizeGL first, and Edited records whether anything changed
 * since the last Clear.
 */
using System.Collections.Generic;

namespace App.Strings
{
    #region 유지 보수 관련 클래스
    internal class SceneSnapshot
    {
        /// <summary>
        /// Cloned copies of the scene objects; every selected clone is also in Select as the same
        /// reference.
        /// </summary>
        private List<caDiy3D.SceneObject> Scene;
        private List<caDiy3D.SceneObject> Select;
        public SceneSnapshot()
        {
            Scene = new List<caDiy3D.SceneObject>();
            Select = new List<caDiy3D.SceneObject>();
        }
        /// <summary>
        /// Builds the copy through Push from the other snapshot's stored clones; UndoManager.Pop
        /// relies on this to put a copy on the redo list before it clears the original.
        /// </summary>
        public SceneSnapshot(SceneSnapshot item)
        {
            Scene = new List<caDiy3D.SceneObject>();
            Select = new List<caDiy3D.SceneObject>();
            Push(item.Scene, item.Select);
        }
        /// <summary>
        /// The snapshot owns its clones, so their GL resources are released here before the lists
        /// are emptied.
        /// </summary>
        public void Clear()
        {
            foreach (caDiy3D.SceneObject obj in Scene)
                obj.FinalizeGL();
            foreach (caDiy3D.SceneObject obj in Select)
                obj.FinalizeGL();

            Scene.Clear();
            Select.Clear();
        }
        public void Push(List<caDiy3D.SceneObject> scene, List<caDiy3D.SceneObject> select)
        {
            // Any earlier contents are released first, so a snapshot can be filled again.
            Clear();
            caDiy3D.SceneObject obj = null;
            foreach (caDiy3D.SceneObject sceneObject in scene)
            {
                sceneObject.Clone(ref obj);
                // The clone keeps the source's UniqueID, so an object keeps its identity across
                // undo and redo.
                obj.UniqueID = sceneObject.UniqueID;
                foreach (caDiy3D.SceneObject s in select)
                {
                    // Selection is matched by reference against the live objects, and the clone
                    // itself goes into Select, so Select holds the same instances as Scene.
                    if (sceneObject == s)
                        Select.Add(obj);
                }

                Scene.Add(obj);
            }
        }
        /// <summary>
        /// Replaces the caller's lists with fresh clones of the stored state; the stored clones
        /// stay with the snapshot, so it can be restored again.
        /// </summary>
        public void Pop(List<caDiy3D.SceneObject> scene, List<caDiy3D.SceneObject> select)
        {
            foreach (caDiy3D.SceneObject obj in scene)
                obj.FinalizeGL();
            foreach (caDiy3D.SceneObject obj in select)
                obj.FinalizeGL();

            scene.Clear();
            select.Clear();

            caDiy3D.SceneObject new_obj = null;
            foreach (caDiy3D.SceneObject sceneObject in this.Scene)
            {
                sceneObject.Clone(ref new_obj);
                new_obj.UniqueID = sceneObject.UniqueID;
                foreach (caDiy3D.SceneObject s in this.Select)
                {
                    // Comparing references works because Push stored the very same clone in both
                    // lists.
                    if (sceneObject == s)
                    {
                        // Selected is set only on restore; Push does not read it.
                        new_obj.Selected = true;
                        select.Add(new_obj);
                    }
                }

                scene.Add(new_obj);
            }
        }
    }
    internal class UndoManager
    {
        /// <summary>
        /// Oldest entry first; the last entry is taken as the current scene and the one below it as
        /// the undo target.
        /// </summary>
        private List<SceneSnapshot> undoStack;
        private List<SceneSnapshot> redoStack;
        /// <summary>
        /// Set only by Redo, for the length of its own call to Push, so that this Push keeps the
        /// redo list.
        /// </summary>
        private bool isRedoing;
        private bool Edit;
        public bool Edited { get { return Edit; } set { Edit = value; } }
        public UndoManager()
        {
            this.undoStack = new List<SceneSnapshot>();
            this.redoStack = new List<SceneSnapshot>();
            this.isRedoing = false;
            this.Edit = false;
        }
        public void Push(List<caDiy3D.SceneObject> Scene, List<caDiy3D.SceneObject> Select)
        {
            // Once 21 entries exist, the oldest is released and removed before adding, so the list
            // peaks at 21 entries.
            if (this.undoStack.Count > 20)
            {
                SceneSnapshot first_item = this.undoStack[0];
                first_item.Clear();
                this.undoStack.Remove(first_item);
            }

            SceneSnapshot snapshot = new SceneSnapshot();
            snapshot.Push(Scene, Select);
            this.undoStack.Add(snapshot);

            // A new edit makes the redo entries unreachable, so they are released; a Push made
            // from Redo skips this.
            if (!this.isRedoing)
            {
                foreach (SceneSnapshot redoItem in this.redoStack)
                    redoItem.Clear();
                this.redoStack.Clear();
            }
            this.isRedoing = false;
            this.Edit = true;
        }
        public void Pop(List<caDiy3D.SceneObject> Scene, List<caDiy3D.SceneObject> Select)
        {
            // The bottom entry is the baseline and is never undone, so with one entry or none
            // nothing changes.
            if (undoStack.Count <= 1)
                return;

            foreach (caDiy3D.SceneObject obj in Scene)
                obj.FinalizeGL();
            foreach (caDiy3D.SceneObject obj in Select)
                obj.FinalizeGL();

            Scene.Clear();
            Select.Clear();

            SceneSnapshot item;
            item = undoStack[undoStack.Count - 1];
            // A copy goes to the redo list because the top entry itself is cleared and removed
            // next.
            redoStack.Add(new SceneSnapshot(item));
            item.Clear();
            undoStack.Remove(item);

            // The entry that is now on top is shown and stays on the undo list as the new current
            // state.
            item = undoStack[undoStack.Count - 1];
            item.Pop(Scene, Select);
            this.Edit = true;
        }
        public void Redo(List<caDiy3D.SceneObject> Scene, List<caDiy3D.SceneObject> Select)
        {
            if (redoStack.Count < 1)
                return;

            foreach (caDiy3D.SceneObject obj in Scene)
                obj.FinalizeGL();
            foreach (caDiy3D.SceneObject obj in Select)
                obj.FinalizeGL();

            Scene.Clear();
            Select.Clear();

            SceneSnapshot item = null;
            item = redoStack[redoStack.Count - 1];
            item.Pop(Scene, Select);
            // Push then records the restored state as the new undo top; the flag keeps it from
            // wiping the remaining redo entries.
            this.isRedoing = true;
            Push(Scene, Select);
            // Its state now lives in the new undo snapshot, so this entry's clones can be
            // released.
            item.Clear();

            redoStack.Remove(item);
            this.Edit = true;
        }
        public void Clear()
        {
            foreach (SceneSnapshot item in undoStack)
                item.Clear();
            foreach (SceneSnapshot item in redoStack)
                item.Clear();

            undoStack.Clear();
            redoStack.Clear();

            // Only Clear resets the flag; Push, Pop, Redo and a non-null Delete all set it.
            this.Edit = false;
        }
        /// <summary>
        /// 物体を消した: the snapshots hold clones, so the deleted object itself needs no release here;
        /// the scene now differs from the file until the next Push records it.
        /// </summary>
        public void Delete(caDiy3D.SceneObject obj)
        {
            // A null object leaves the flag as it was.
            if (obj != null) this.Edit = true;
        }
        public bool IsUndoPossible()
        {
            // Matches the guard in Pop: two entries are needed because the bottom one is the
            // baseline.
            return undoStack.Count > 1;
        }
        public bool IsRedoPossible()
        {
            // Any redo entry can be restored.
            return redoStack.Count != 0;
        }
    }
    #endregion


}
