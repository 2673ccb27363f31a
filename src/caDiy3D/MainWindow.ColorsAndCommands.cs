/*
 * Handles the main editing window's ribbon and panel commands. They re-orient selected scene
 * objects and apply object, line, screw, picture-foreground and layer colours. They also open
 * calculator, estimate, manual and error-log windows, run undo and redo, and accept dropped
 * project files. Most handlers read the selection from m_SelectedObjects and change properties on
 * each SceneObject. They then call CommitModelState(false) to record the change and
 * Render(RenderMode.RENDER_SCREEN, m_Objects, Scene) to redraw. Colour handlers share gallery
 * objects whose ObjectColor holds the chosen colour, and pick the gallery or target by comparing
 * the sender's Name with StringTable names. Layer colour changes go through lbLayer's selected
 * item and end with MarkFileModified instead of CommitModelState.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Shapes;
using OpenTK;
using System.Windows.Input;
using OpenTK.Platform;
using System.Windows.Threading;
using System.Diagnostics;
using Fluent;

using System.Security.Cryptography;
using System.Printing;
using System.Management;
using System.Windows.Markup;
using System.Windows.Media.Effects;
using System.ServiceModel;
using System.Collections.ObjectModel;
using System.Linq;
using App.Strings;

namespace caDiy3D
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : RibbonWindow
    {
        #region のイベント処理
        /// <summary>
        /// 向きのリセット
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnLayObjectsFlatClick(object sender, RoutedEventArgs e)
        {
            // M is reassigned before every use below; it only ever holds the rotation matrix built
            // from the current object's quaternion.
            Matrix4d M = new Matrix4d();

            // Each selected object is reset to its type's rest orientation. Unless
            // Option.ManiLocate is 1, its Location is then shifted so that a chosen point on the
            // object's local Z axis keeps its position across the rotation change.
            foreach (SceneObject o in m_SelectedObjects)
            {
                // Loc is the pivot in the object's local frame, and Offset is that pivot rotated
                // by the old orientation. Both stay zero for the types excluded below, which
                // leaves their Location unchanged.
                Vector3d Loc = new Vector3d();
                Vector3d Offset = new Vector3d();
                ModelType TargetModelType;
                // For a ModelSource, every type decision below uses OriginalModelType; any other
                // object uses its own ModelType.
                ModelSource modelSource = o as ModelSource;
                if (modelSource == null)
                {
                    TargetModelType = o.ModelType;
                }
                else
                {
                    TargetModelType = modelSource.OriginalModelType;
                }

                // Dimensions, protractors and screws get no pivot. With ManiLocate 1 all pivot
                // work is skipped, so the object simply turns about its own origin.
                if (TargetModelType != ModelType.eModelTypeDimension 
                    && TargetModelType != ModelType.eModelTypeProtractor
                    && TargetModelType != ModelType.eModelTypeScrew
                    && Option.ManiLocate != 1
                    )

                {
                    // ManiLocate 0 pivots on the point half the Z size along local +Z, and 2 on
                    // the matching point along −Z. Any other value leaves Loc at zero, so the
                    // object keeps its Location.
                    if (Option.ManiLocate == 0)
                    {
                        Loc.Z = o.Size.Z / 2.0f;
                    }
                    if (Option.ManiLocate == 2)
                    {
                        Loc.Z = -1 * o.Size.Z / 2.0f;
                    }

                    // The float quaternion is copied into a Quaterniond so the pivot is rotated in
                    // double precision. Offset is the pivot under the orientation the object had
                    // before this click.
                    M = Matrix4d.CreateFromQuaternion(new Quaterniond(o.Quaternion.X, o.Quaternion.Y, o.Quaternion.Z, o.Quaternion.W));
                    Offset = Vector3d.Transform(Loc, M);
                }

                // Round boards rest a quarter turn about X and pictures a quarter turn about −Y.
                // Every other type returns to the identity quaternion (0,0,0,1).
                if (TargetModelType == ModelType.eModelTypeRoundBoard)
                {
                    Vector3 axis = new Vector3(1.0f, 0.0f, 0.0f);
                    o.Quaternion = Quaternion.FromAxisAngle(axis, MathHelper.PiOver2);
                }
                else if (TargetModelType == ModelType.eModelTypePicture)
                {
                    Vector3 axis = new Vector3(0.0f, -1.0f, 0.0f);
                    o.Quaternion = Quaternion.FromAxisAngle(axis, MathHelper.PiOver2);
                }
                else
                {
                    o.Quaternion = new Quaternion(0.0f, 0.0f, 0.0f, 1.0f);
                }

                // Loc becomes the same pivot under the new orientation; adding Offset and
                // subtracting Loc keeps that pivot fixed. Example: ManiLocate 0, Z size 10, an
                // ordinary object already at identity gives Offset = (0,0,5) and new Loc =
                // (0,0,5), so Location is unchanged.
                if (Option.ManiLocate != 1)
                {
                    M = Matrix4d.CreateFromQuaternion(new Quaterniond(o.Quaternion.X, o.Quaternion.Y, o.Quaternion.Z, o.Quaternion.W));
                    Loc = Vector3d.Transform(Loc, M);

                    Vector3 NewLmn = new Vector3();

                    NewLmn.X = (float)(o.Location.X + Offset.X - Loc.X);
                    NewLmn.Y = (float)(o.Location.Y + Offset.Y - Loc.Y);
                    NewLmn.Z = (float)(o.Location.Z + Offset.Z - Loc.Z);

                    o.Location = NewLmn;
                }

            }

            // One CommitModelState after the loop records all reoriented objects together, and the
            // scene is redrawn once at the end.
            CommitModelState(false);

            // The sound plays once per click, however many objects were selected, including none.
            m_SoundPlayer.Play(SoundType.SoundTypeWind);

            Render(RenderMode.RENDER_SCREEN, m_Objects, Scene);
        }



        /// <summary>
        /// 左回転
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnRotateCcwClick(object sender, RoutedEventArgs e)
        {
            // A fresh ViewCamera is built over Scene for each click; OrthoRotCCW changes its
            // orthographic view and ViewScroll applies it to the display.
            ViewCamera ContCamera3D = new ViewCamera(Scene);
            ContCamera3D.OrthoRotCCW();
            ViewScroll(ContCamera3D);
        }

        /// <summary>
        /// 右回転
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnRotateCwClick(object sender, RoutedEventArgs e)
        {
            // Same flow as the counter-clockwise handler, using OrthoRotCW.
            ViewCamera ContCamera3D = new ViewCamera(Scene);
            ContCamera3D.OrthoRotCW();
            ViewScroll(ContCamera3D);
        }


        /// <summary>
        /// 色
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnApplyColorClick(object sender, RoutedEventArgs e)
        {
            // Reapplies whatever colour the object gallery currently holds in ObjectColor.
            ApplyObjectColor();
        }


        /// <summary>
        /// カラー設定候補のスタンダードカラーセレクト押下
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnSetDefaultObjectColorClick(object sender, RoutedEventArgs e)
        {
            // Resets the gallery to a fixed RGB default before applying it to the selection.
            m_ObjectColorGallary.ObjectColor = Color.FromRgb(255, 255, 204);
            ApplyObjectColor();
        }

        /// <summary>
        /// カラー設定候補のスタンダードカラー押下
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnApplySelectedObjectColorClick(object sender, RoutedEventArgs e)
        {
            // Copies the gallery's highlighted SelectedColor into ObjectColor, which is the value
            // ApplyObjectColor reads.
            m_ObjectColorGallary.ObjectColor = m_ObjectColorGallary.SelectedColor;
            ApplyObjectColor();
        }

        /// <summary>
        /// オブジェクトカラーのギャラリーで色が選択された
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnObjectColorGallerySelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Returns when the sender isn't a Gallery, nothing is selected (SelectedIndex −1) or
            // the selected item isn't a Rectangle swatch.
            Gallery g = sender as Gallery;
            if (null == g) { return; }
            if (g.SelectedIndex < 0) { return; }
            Rectangle r = g.SelectedItem as Rectangle;
            if (null == r) { return; }
            // The swatch fill must be a SolidColorBrush, since the explicit cast throws otherwise.
            // Only R, G and B are kept, so the stored colour is fully opaque.
            SolidColorBrush swatchBrush = (SolidColorBrush)r.Fill;
            m_ObjectColorGallary.ObjectColor = Color.FromRgb(swatchBrush.Color.R, swatchBrush.Color.G, swatchBrush.Color.B);
            ApplyObjectColor();


        }

        /// <summary>
        /// オブジェクトカラーをダイアログで選ぶ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnObjectColorDialogClick(object sender, RoutedEventArgs e)
        {
            // ShowColorDialog returns true only when a colour was accepted, so cancelling leaves
            // the selection untouched.
            if (m_ObjectColorGallary.ShowColorDialog(sender, e))
            {
                ApplyObjectColor();
            }
        }

        /// <summary>
        /// 選択中のオブジェクトにカラーを設定
        /// </summary>
        private void ApplyObjectColor()
        {
            // The three swatches are updated before the empty-selection check, so the chosen
            // colour shows in the UI even when nothing is selected.
            Color c = m_ObjectColorGallary.ObjectColor;
            rectObjectColor.Fill = new SolidColorBrush(Color.FromRgb(c.R, c.G, c.B));
            rectObjectColorOnMenu.Fill = new SolidColorBrush(Color.FromRgb(c.R, c.G, c.B));
            rectObjectColorOnPanel.Fill = new SolidColorBrush(Color.FromRgb(c.R, c.G, c.B));
            // WPF bytes are scaled to OpenTK's 0–1 floats with alpha fixed at 1. For example, R
            // 255 becomes 1.0 and 51 becomes 0.2.
            OpenTK.Graphics.Color4 diffuse = new OpenTK.Graphics.Color4(c.R / 255.0f, c.G / 255.0f, c.B / 255.0f, 1);

            if (m_SelectedObjects.Count == 0) { return; }

            foreach (SceneObject o in m_SelectedObjects)
            {
                // Each object gets the diffuse colour and is deselected; pictures also take the
                // colour as BackColor and have TextureChange set.
                o.Diffuse = diffuse;
                o.Selected = false;
                if (o.ModelType == ModelType.eModelTypePicture)
                {
                    PictureModel p = (PictureModel)o;
                    // BackColor takes its alpha from the gallery colour, unlike Diffuse, whose
                    // alpha is always 1.
                    p.BackColor = System.Drawing.Color.FromArgb(c.A, c.R, c.G, c.B);
                    p.TextureChange = true;
                }
            }

            // Applying a colour ends the selection: the list is emptied, RefreshSelection(true)
            // updates the selection display, and the change is committed and redrawn.
            m_SelectedObjects.Clear();

            RefreshSelection(true);

            CommitModelState(false);

            Render(RenderMode.RENDER_SCREEN, m_Objects, Scene);
        }

        /// <summary>
        /// カラー設定
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnResetLineColorClick(object sender, RoutedEventArgs e)
        {
            // The sender must be a Fluent.MenuItem, otherwise 'as' yields null and reading Name
            // throws. The line-colour reset item resets the line gallery and any other item resets
            // the screw gallery, both to the same fixed RGB.
            if ((sender as Fluent.MenuItem).Name == StringTable.LineColorResetMenuName())
            {

                // LineColor設定
                m_LineColorGallary.ObjectColor = Color.FromRgb(51, 51, 51);
                // ApplyLineColor paints every selected line-coloured object, whichever gallery
                // supplied the colour.
                ApplyLineColor(m_LineColorGallary.ObjectColor);
            }
            else
            {
                m_ScrewColorGallary.ObjectColor = Color.FromRgb(51, 51, 51);
                ApplyLineColor(m_ScrewColorGallary.ObjectColor);
            }
        }




        /// <summary>
        /// カラー設定
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnApplyLineColorClick(object sender, RoutedEventArgs e)
        {

            // Same name test as the reset handler: the line-colour apply item takes the line
            // gallery's SelectedColor, and any other item takes the screw gallery's.
            if ((sender as Fluent.MenuItem).Name == StringTable.LineColorApplyMenuName())
            {
                // LineColor設定
                m_LineColorGallary.ObjectColor = m_LineColorGallary.SelectedColor;
                ApplyLineColor(m_LineColorGallary.ObjectColor);
            }
            else
            {
                m_ScrewColorGallary.ObjectColor = m_ScrewColorGallary.SelectedColor;
                ApplyLineColor(m_ScrewColorGallary.ObjectColor);
            }
        }

        /// <summary>
        /// カラー設定
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnLineColorGallerySelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A layer row's own colour list has already set its colour; it is applied like the layer galleries.
            LayerListItem layerItem = sender as LayerListItem;
            // A LayerListItem sender skips all gallery checks; its current LayerColor brush must
            // be a SolidColorBrush for the cast to succeed.
            if (layerItem != null) { ApplyLayerColor(((SolidColorBrush)layerItem.LayerColor).Color); return; }
            Gallery g = sender as Gallery;
            if (null == g) { return; }
            if (g.SelectedIndex < 0) { return; }
            Rectangle r = g.SelectedItem as Rectangle;
            if (null == r) { return; }
            SolidColorBrush swatchBrush = (SolidColorBrush)r.Fill;
            // The gallery's Name picks the target: three line-colour, three screw-colour, three
            // layer-colour and three picture-foreground galleries. A name outside these twelve
            // does nothing.
            if (
                (g.Name == StringTable.LineColorGalleryName1()) ||
                (g.Name == StringTable.LineColorGalleryName2()) ||
                (g.Name == StringTable.LineColorGalleryName3()))
            {
                // LineColor
                m_LineColorGallary.ObjectColor = Color.FromRgb(swatchBrush.Color.R, swatchBrush.Color.G, swatchBrush.Color.B);
                ApplyLineColor(m_LineColorGallary.ObjectColor);
            }
            else
            if (
                (g.Name == StringTable.ScrewColorGalleryName1()) ||
                (g.Name == StringTable.ScrewColorGalleryName2()) ||
                (g.Name == StringTable.ScrewColorGalleryName3()))
            {
                // Screw colours are stored in their own gallery but applied through the same
                // ApplyLineColor as line colours.
                m_ScrewColorGallary.ObjectColor = Color.FromRgb(swatchBrush.Color.R, swatchBrush.Color.G, swatchBrush.Color.B);
                ApplyLineColor(m_ScrewColorGallary.ObjectColor);
            }
            else
                if (
                (g.Name == StringTable.LayerColorGalleryName1()) ||// 木色
                (g.Name == StringTable.LayerColorGalleryName2()) ||
                (g.Name == StringTable.LayerColorGalleryName3()))
            {
                // Layer colours go straight to the selected layer and are not stored in any of the
                // shared galleries.
                ApplyLayerColor(Color.FromRgb(swatchBrush.Color.R, swatchBrush.Color.G, swatchBrush.Color.B));
            }
            else
                if (
                (g.Name == StringTable.ForeColorGalleryName1()) ||
                (g.Name == StringTable.ForeColorGalleryName2()) ||
                (g.Name == StringTable.ForeColorGalleryName3()))
            {
                // The foreground colour is stored in the picture gallery first;
                // ApplyPictureForeColor then also sets that gallery's SelectedColor.
                m_PictureForeColorGallary.ObjectColor = Color.FromRgb(swatchBrush.Color.R, swatchBrush.Color.G, swatchBrush.Color.B);
                ApplyPictureForeColor(m_PictureForeColorGallary.ObjectColor);
            }
        }


        /// <summary>
        /// カラー設定
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnLineColorMenuClick(object sender, RoutedEventArgs e)
        {
            // The menu item's Name selects one of three dialogs. An unrecognised name does
            // nothing, and a cancelled dialog applies nothing.
            if ((sender as Fluent.MenuItem).Name == StringTable.LineColorDialogMenuName())
            {
                if (m_LineColorGallary.ShowColorDialog(sender, e))
                {
                    ApplyLineColor(m_LineColorGallary.ObjectColor);
                }
            }
            else if ((sender as Fluent.MenuItem).Name == StringTable.ScrewColorDialogMenuName())
            {
                if (m_ScrewColorGallary.ShowColorDialog(sender, e))
                {
                    ApplyLineColor(m_ScrewColorGallary.ObjectColor);
                }
            }
            else if ((sender as Fluent.MenuItem).Name == StringTable.ForeColorDialogMenuName())
            {
                if (m_PictureForeColorGallary.ShowColorDialog(sender, e))
                {
                    ApplyPictureForeColor(m_PictureForeColorGallary.ObjectColor);
                }
            }
        }

        /// <summary>
        /// カラー設定
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnLayerFolderColorClick(object sender, RoutedEventArgs e)

        {
            // Only a LayerListItem sender is handled. The colour comes from that item's own
            // FolderColorGallary, but ApplyLayerColor writes it to whichever item lbLayer has
            // selected.
            LayerListItem l = sender as LayerListItem;
            if (null == l) { return; }

            if (l.FolderColorGallary.ShowColorDialog(sender, e))
            {
                ApplyLayerColor(l.FolderColorGallary.ObjectColor);
            }
        }

        /// <summary>
        /// レイヤーリストの項目が操作されました。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnLayerItemChanged(object sender, EventArgs e)
        {
            // Lets a control nested inside a layer row make that row the list's selection.
            SelectLayerListItemFor(sender);
        }

        /// <summary>
        /// 送信元を含むレイヤーリストの項目を選択します。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        private void SelectLayerListItemFor(object sender)
        {
            // The sender must be a DependencyObject or the cast throws. From it, the loop climbs
            // the visual tree until it reaches a LayerListItem or GetParent returns null past the
            // root.
            DependencyObject selected_item = (DependencyObject)sender;

            LayerListItem t_LayerListItem = selected_item as LayerListItem;

            while ((selected_item != null) && (t_LayerListItem == null))
            {

                selected_item = VisualTreeHelper.GetParent(selected_item);

                t_LayerListItem = selected_item as LayerListItem;

                if (t_LayerListItem != null)
                {
                    break;
                }
            }

            // The found row is matched against lbLayer.Items by Equals, and its index becomes
            // SelectedIndex. If no ancestor is a row, or the row isn't in the list, the selection
            // stays as it was.
            if (t_LayerListItem != null)
            {
                for (int i = 0; i < lbLayer.Items.Count; i++)
                {
                    LayerListItem t_LayerItem = lbLayer.Items[i] as LayerListItem;
                    if (t_LayerItem != null)
                    {
                        if (t_LayerItem.Equals(t_LayerListItem))
                        {
                            lbLayer.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 写真の前景色設定
        /// </summary>
        /// <param name="i_SelectedColor">選択された色</param>
        private void ApplyPictureForeColor(Color i_SelectedColor)
        {
            // blnIsRedrow records whether any picture actually changed, so an unchanged selection
            // doesn't commit.
            bool blnIsRedrow = false;

            if (m_SelectedObjects == null) { return; }

            Color c = i_SelectedColor;
            // The swatch and the gallery's SelectedColor update whenever the selection list
            // exists, even if no picture is selected.
            rectForeColor.Fill = new SolidColorBrush(Color.FromRgb(c.R, c.G, c.B));
            m_PictureForeColorGallary.SelectedColor = i_SelectedColor;
            foreach (SceneObject o in m_SelectedObjects)
            {
                // Only pictures whose ForeColor differs from the new ARGB value are changed and
                // flagged with TextureChange; every other model type is skipped.
                if (o.ModelType == ModelType.eModelTypePicture)
                {
                    PictureModel p = (PictureModel)o;
                    if (p.ForeColor != System.Drawing.Color.FromArgb(c.A, c.R, c.G, c.B))
                    {
                        p.ForeColor = System.Drawing.Color.FromArgb(c.A, c.R, c.G, c.B);
                        p.TextureChange = true;
                        blnIsRedrow = true;
                    }
                }
            }

            // A commit happens only on a real change, but the scene is redrawn in every case that
            // gets this far.
            if (blnIsRedrow == true)
            {
                CommitModelState(false);
            }

            Render(RenderMode.RENDER_SCREEN, m_Objects, Scene);
        }

        /// <summary>
        /// カラー設定
        /// </summary>
        /// <param name="i_SelectedColor">選択された色</param>
        private void ApplyLineColor(Color i_SelectedColor)
        {

            // A null selection list returns before any swatch is touched and before any redraw.
            if (m_SelectedObjects == null) { return; }

            bool blnIsRedrow = false;

            // The finally block runs after the loop's return and also if something inside throws,
            // so the commit check and redraw always happen once.
            try
            {
                foreach (SceneObject o in m_SelectedObjects)
                {
                    ArrowComment c = o as ArrowComment;
                    _2xDimension d = o as _2xDimension;
                    _2xProtractor p = o as _2xProtractor;
                    ScrewObject s = o as ScrewObject;
                    // These four swatches are set inside the loop, so they change only when at
                    // least one object is selected. After this call the line and screw swatches
                    // always show the same colour.
                    rectLineColor.Fill = new SolidColorBrush(Color.FromRgb(i_SelectedColor.R, i_SelectedColor.G, i_SelectedColor.B));
                    rectLineColorOnMenu.Fill = new SolidColorBrush(Color.FromRgb(i_SelectedColor.R, i_SelectedColor.G, i_SelectedColor.B));
                    rectScrewColor.Fill = new SolidColorBrush(Color.FromRgb(i_SelectedColor.R, i_SelectedColor.G, i_SelectedColor.B));
                    rectScrewColorOnMenu.Fill = new SolidColorBrush(Color.FromRgb(i_SelectedColor.R, i_SelectedColor.G, i_SelectedColor.B));


                    // Each object is tested against the dimension, protractor, arrow-comment and
                    // screw types. Every match gets a LineColor scaled to 0–1 with alpha 1 (byte
                    // 51 gives 0.2), and other objects are left as they are.
                    if (null != d)
                    {
                        d.LineColor = new OpenTK.Graphics.Color4(i_SelectedColor.R / 255.0f, i_SelectedColor.G / 255.0f, i_SelectedColor.B / 255.0f, 1);
                        blnIsRedrow = true;
                    }
                    if (null != p)
                    {
                        p.LineColor = new OpenTK.Graphics.Color4(i_SelectedColor.R / 255.0f, i_SelectedColor.G / 255.0f, i_SelectedColor.B / 255.0f, 1);
                        blnIsRedrow = true;
                    }
                    if (null != c)
                    {
                        c.LineColor = new OpenTK.Graphics.Color4(i_SelectedColor.R / 255.0f, i_SelectedColor.G / 255.0f, i_SelectedColor.B / 255.0f, 1);
                        blnIsRedrow = true;
                    }
                    if (null != s)
                    {
                        s.LineColor = new OpenTK.Graphics.Color4(i_SelectedColor.R / 255.0f, i_SelectedColor.G / 255.0f, i_SelectedColor.B / 255.0f, 1);
                        blnIsRedrow = true;
                    }
                }
                return;
            }
            finally
            {
                if (blnIsRedrow == true)
                {
                    CommitModelState(false);
                }
                Render(RenderMode.RENDER_SCREEN, m_Objects, Scene);

            }

        }

        /// <summary>
        /// カラー設定
        /// </summary>
        /// <param name="i_SelectedColor">選択された色</param>
        private void ApplyLayerColor(Color i_SelectedColor)
        {

            // Nothing happens unless lbLayer has a selected LayerListItem.
            LayerListItem l = lbLayer.SelectedItem as LayerListItem;
            if (null != l)
            {
                // The layer brush is built from R, G and B only, so it is opaque.
                SolidColorBrush layerBrush = new SolidColorBrush(Color.FromRgb(i_SelectedColor.R, i_SelectedColor.G, i_SelectedColor.B));

                l.LayerColor = layerBrush;

                // SceneEditor.LayerColorChange is called after LayerColor is set, so it sees the
                // new brush; the scene is then redrawn and the file flagged as modified.
                SceneEditor.LayerColorChange();

                Render(RenderMode.RENDER_SCREEN, m_Objects, Scene);

                MarkFileModified();
            }

        }


        /// <summary>
        /// 計算機を開く
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnCalculatorButtonClick(object sender, RoutedEventArgs e)
        {
            // Each calculator button's Name selects the text box to fill, the key handler that
            // will process it, and the window title from a label's Content. The checks are
            // separate ifs, so the last matching name wins.
            Fluent.Button b = sender as Fluent.Button;
            System.Windows.Controls.TextBox t = null;
            System.Windows.Input.KeyEventHandler h = null;
            string title = "";
            if (b.Name == StringTable.CalcButtonSideDimW())
            {
                t = txtBoxSideDimW;
                h = new System.Windows.Input.KeyEventHandler(OnPositionBoxKeyDown);
                title = CalcHwd.Content.ToString();
            }
            if (b.Name == StringTable.CalcButtonSideDimHD())
            {
                t = txtBoxSideDimHD;
                h = new System.Windows.Input.KeyEventHandler(OnPositionBoxKeyDown);
                title = CalcLwd.Content.ToString();
            }
            if (b.Name == StringTable.CalcButtonSideDimDD())
            {
                t = txtBoxSideDimDD;
                h = new System.Windows.Input.KeyEventHandler(OnPositionBoxKeyDown);
                title = CalcWdd.Content.ToString();
            }
            if (b.Name == StringTable.CalcButtonSidePrtD())
            {
                t = txtBoxSidePrtD;
                h = new System.Windows.Input.KeyEventHandler(OnAabbInputKeyDown);
                title = CalcHwp.Content.ToString();
            }
            if (b.Name == StringTable.CalcButtonSidePrtH())
            {
                t = txtBoxSidePrtH;
                h = new System.Windows.Input.KeyEventHandler(OnAabbInputKeyDown);
                title = CalcLwp.Content.ToString();
            }
            if (b.Name == StringTable.CalcButtonSidePrtW())
            {
                t = txtBoxSidePrtW;
                h = new System.Windows.Input.KeyEventHandler(OnAabbInputKeyDown);
                title = CalcWdp.Content.ToString();
            }
            if (b.Name == StringTable.CalcButtonTopDimW())
            {
                t = txtBoxTopDimW;
                h = new System.Windows.Input.KeyEventHandler(OnLengthBoxKeyDown);
                title = CalcHwtp.Content.ToString();
            }
            if (b.Name == StringTable.CalcButtonTopDimH())
            {
                t = txtBoxTopDimH;
                h = new System.Windows.Input.KeyEventHandler(OnLengthBoxKeyDown);
                title = CalcLwtp.Content.ToString();
            }
            if (b.Name == StringTable.CalcButtonTopDimD())
            {
                t = txtBoxTopDimD;
                h = new System.Windows.Input.KeyEventHandler(OnLengthBoxKeyDown);
                title = CalcWdtp.Content.ToString();
            }
            if (b.Name == StringTable.CalcButtonFtDimW())
            {
                t = txtBoxFtDimW;
                h = new System.Windows.Input.KeyEventHandler(OnLengthBoxKeyDown);
                title = CalcHwt.Content.ToString();
            }
            if (b.Name == StringTable.CalcButtonFtDimH())
            {
                t = txtBoxFtDimH;
                h = new System.Windows.Input.KeyEventHandler(OnCutAngleKeyDown);
                title = CalcLwt.Content.ToString();
            }
            if (b.Name == StringTable.CalcButtonFtDimD())
            {
                t = txtBoxFtDimD;
                h = new System.Windows.Input.KeyEventHandler(OnCutAngleKeyDown);
                title = CalcWdt.Content.ToString();
            }
            if (b.Name == StringTable.CalcButtonFtPrtReferenceW())
            {
                t = txtBoxFtPrtReferenceW;
                h = new System.Windows.Input.KeyEventHandler(OnCutAngleKeyDown);
                title = CalcHwpo.Content.ToString();
            }
            if (b.Name == StringTable.CalcButtonFtPrtReferenceH())
            {
                t = txtBoxFtPrtReferenceH;
                h = new System.Windows.Input.KeyEventHandler(OnCutAngleKeyDown);
                title = CalcLwpo.Content.ToString();
            }
            if (b.Name == StringTable.CalcButtonFtPrtReferenceD())
            {
                t = txtBoxFtPrtReferenceD;
                h = new System.Windows.Input.KeyEventHandler(OnCommentKeyDown);
                title = CalcWdpo.Content.ToString();
            }
            if (b.Name == StringTable.CalcButtonPlateMagnificationTopSH())
            {
                t = txgPlateMagnificationTopSH;
                h = new System.Windows.Input.KeyEventHandler(OnCommentKeyDown);
                title = CalcHwpm.Content.ToString();
            }
            if (b.Name == StringTable.CalcButtonPlateMagnificationTopSD())
            {
                t = txtPlateMagnificationTopSD;
                h = new System.Windows.Input.KeyEventHandler(OnCommentKeyDown);
                title = CalcLwpm.Content.ToString();
            }
            if (b.Name == StringTable.CalcButtonPlateMagnificationSideSH())
            {
                t = txtPlateMagnificationSideSH;
                h = new System.Windows.Input.KeyEventHandler(OnCommentKeyDown);
                title = CalcWdpm.Content.ToString();
            }


            // If no name matched, t is still null and reading t.Text throws. Otherwise v starts at
            // 0 and is filled from the box's text by UnitConverter.GetText2Float.
            float v = 0;
            UnitConverter.GetText2Float(t.Text, ref v);

            //ボタンのようにウィンドウを表示する
            Point p = b.PointToScreen(new Point(0, 0));

            // The screen point is divided by m_sys, moved by the button's size, and Left is pulled
            // back by the window's width, so its top-right corner meets the button's bottom-right
            // corner. Example: button at (400,100), size 30×20, m_sys (1,1) gives p = (430,120),
            // Left 220, Top 120.
            p.X /= m_sys.X;
            p.Y /= m_sys.Y;

            p.X += b.Width;
            p.Y += b.Height;

            // A new Calculator is created on every click and opened with the box's current value.
            CalculatorWindow = new Calculator();
            CalculatorWindow.WindowStyle = WindowStyle.ToolWindow;
            CalculatorWindow.Title = title;
            CalculatorWindow.Width = 210;
            CalculatorWindow.Left = p.X - CalculatorWindow.Width;
            CalculatorWindow.Top = p.Y;
            CalculatorWindow.numTxtBox.Value = (decimal)v;

            // Owner keeps the tool window tied to the main window; ShowDialog blocks until it
            // closes.
            CalculatorWindow.Owner = this;

            //モーダル（ダイアログ）として表示する
            bool? res = CalculatorWindow.ShowDialog();
            // Only an accepted dialog with a non-null value changes the box; a cancel or an empty
            // value leaves its text as it was.
            if (res == true)
            {
                if (CalculatorWindow.numTxtBox.Value != null)
                {

                    // 小数号桁表示かMM表示か
                    if (b.Name == StringTable.CalcMillimeterButtonName())
                    {
                        t.Text = CalculatorWindow.numTxtBox.Value.ToString() + StringTable.MillimeterUnit();
                    }
                    else
                    {
                        t.Text = CalculatorWindow.numTxtBox.Value.ToString();
                    }
                    // The box is focused and the chosen handler is called with a synthetic Enter
                    // key event, so the value is processed as if the user had typed it and pressed
                    // Enter.
                    t.Focus();
                    h(t, new KeyEventArgs(Keyboard.PrimaryDevice, Keyboard.PrimaryDevice.ActiveSource, 0, Key.Enter));
                }
            }

        }

        /// <summary>
        /// アナログ計算機を開く
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnCalculatorOpenClick(object sender, RoutedEventArgs e)
        {
            // Calculator.Instance is one shared window, configured here with its main panel
            // collapsed to zero height and hidden.
            Calculator CaltorWindow = Calculator.Instance;

            CaltorWindow.WindowStyle = WindowStyle.ToolWindow;
            CaltorWindow.Width = 300;
            CaltorWindow.mainPanel.Height = 0;
            CaltorWindow.mainPanel.Visibility = Visibility.Hidden;

            CaltorWindow.Owner = this;
            //中央に配置する
            CaltorWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // Show returns at once, so the main window stays usable while the calculator is open.
            CaltorWindow.Show();

        }
        /// <summary>
        /// 集約を表示する
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnAggregateObjectsClick(object sender, RoutedEventArgs e)
        {
            // Builds the estimate table: eligible objects are grouped by equal CommentText,
            // StandardSize and Dummy flag. Each group becomes one row with its count and rounded
            // price, and the rows' prices are summed into the total.
            var ObjectAggregateWindow = new ObjectAggregateWindow();
            List<SceneObject> m_CopiedObjects = new List<SceneObject>();
            List<SceneObject> m_CopiedObjects2 = new List<SceneObject>();
            ObservableCollection<AggregateItem> aggregateItems = new ObservableCollection<AggregateItem>();

            List<AggregateItem> aggregatelist = new List<AggregateItem>();

            // Dimensions, protractors, comments, screws, pictures and objects flagged NoAggregated
            // are never priced.
            foreach (SceneObject o in m_Objects)
            {
                //寸法、分度器以外
                if (o.ModelType != ModelType.eModelTypeDimension &&
                    o.ModelType != ModelType.eModelTypeProtractor &&
                    o.ModelType != ModelType.eModelTypeComment &&
                    o.ModelType != ModelType.eModelTypeScrew &&
                    o.ModelType != ModelType.eModelTypePicture &&
                    o.NoAggregated == false)
                {
                    m_CopiedObjects.Add(o);
                }
            }

            // num and groupPrice are reset for every group, while summaryPrice accumulates across
            // all groups.
            int num = 0;
            float groupPrice = 0;
            int summaryPrice = 0;
            float Qty = 0;
            float subVol = 0;

            // Each pass removes the first remaining object as the group key and gathers its
            // matches. m_CopiedObjects2 starts as a copy of what is left, drops the matches, then
            // replaces m_CopiedObjects, so the loop ends when every object is grouped. Example: A,
            // B, C with A and C alike gives row {A, C} with Num 2, then row {B} with Num 1.
            while (m_CopiedObjects.Count != 0)
            {
                SceneObject SelectedOBJ = m_CopiedObjects[0];
                m_CopiedObjects.Remove(SelectedOBJ);

                groupPrice = SelectedOBJ.Price;
                num = 1;
                Qty += SelectedOBJ.Size.Z;
                subVol += SelectedOBJ.Size.X * SelectedOBJ.Size.Z;

                m_CopiedObjects2.Clear();

                AggregateItem aggregateItem;

                //リストをコピーして、アイテムを候補から削除し、リストが無くなるまでループさせる
                foreach (SceneObject o in m_CopiedObjects)
                {
                    m_CopiedObjects2.Add(o);
                }

                //まずは、同一品名を集める
                foreach (SceneObject o in m_CopiedObjects)
                {
                    // The loop enumerates m_CopiedObjects while removing matches from
                    // m_CopiedObjects2, so the list being enumerated is never modified.
                    if (o.CommentText == SelectedOBJ.CommentText)
                    {
                        if (o.StandardSize.Equals(SelectedOBJ.StandardSize) &&
                            o.Dummy == SelectedOBJ.Dummy)
                        {
                            m_CopiedObjects2.Remove(o);
                            groupPrice += o.Price;
                            Qty += o.Size.Z;
                            subVol += o.Size.X * SelectedOBJ.Size.Z;
                            num += 1;
                        }
                    }
                }

                //リストを作成して集約テーブルのリストに追加
                aggregateItem = new AggregateItem();

                // Thickness, width and length come from StandardSize Y, X and Z of the group's
                // first object, formatted by UnitConverter.f2mmStrFull.
                aggregateItem.Aggregated = true;
                aggregateItem.Text = SelectedOBJ.CommentText;
                aggregateItem.Tickness = UnitConverter.f2mmStrFull(SelectedOBJ.StandardSize.Y);
                aggregateItem.Width = UnitConverter.f2mmStrFull(SelectedOBJ.StandardSize.X);
                aggregateItem.Length = UnitConverter.f2mmStrFull(SelectedOBJ.StandardSize.Z);
                aggregateItem.Num = num;
                // The unit price is divided and multiplied by 10 in float before the cast, so it
                // is only truncated: 1234.7 becomes 1234.
                aggregateItem.UnitPrice = string.Format(StringTable.PriceFormat(), (int)(SelectedOBJ.UnitPrice / 10.0f * 10.0f));

                // Here the cast applies to groupPrice first, then integer division drops the last
                // digit: 1234.7 → 1234 → 123 → 1230.
                aggregateItem.PriceText = string.Format(StringTable.PriceFormat(), (int)groupPrice / 10 * 10);

                aggregateItem.Price = (int)groupPrice / 10 * 10;
                // A dummy group gets the dummy comment from resources; other rows leave Comment
                // unset.
                if (SelectedOBJ.Dummy == true)
                {
                    aggregateItem.Comment = caDiy3D.Properties.Resources.mainWndDummy;
                }
                // The total adds the already rounded group prices, so it always equals the sum of
                // the Price column.
                summaryPrice = summaryPrice + (int)groupPrice / 10 * 10;
                aggregateItems.Add(aggregateItem);
                aggregatelist.Add(aggregateItem);
                m_CopiedObjects.Clear();
                foreach (SceneObject o in m_CopiedObjects2)
                {
                    m_CopiedObjects.Add(o);
                }

            }

            //合計金額の表示部にバインド
            ObjectAggregateWindow.lblTotalPrice.Content = string.Format(CultureResources.JapanCulture, StringTable.PriceFormat(),
                  summaryPrice);


            // The grid is bound to aggregatelist, which holds the same items in the same order as
            // aggregateItems.
            ObjectAggregateWindow.dataGridAggregateObject.ItemsSource = aggregatelist;

            // With Owner set and CenterOwner chosen, the estimate opens modally, centred over the
            // main window.
            ObjectAggregateWindow.Owner = this;

            ///アプリケーションのオーナーの中央に配置する。
            ObjectAggregateWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            ObjectAggregateWindow.ShowDialog();
        }

        /// <summary>
        /// 見積から除外するとsquareが表示変化する
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnNoAggregateToggleClick(object sender, RoutedEventArgs e)
        {
            bool blnIsRedrow = false;

            // A three-state toggle can report null; forcing it to false keeps the (bool) casts
            // below from throwing.
            if (btgButtonPriceExceptFromEstimation_Square.IsChecked == null)
            {
                btgButtonPriceExceptFromEstimation_Square.IsChecked = false;
            }

            if (m_SelectedObjects == null) { return; }

            // Only the types the estimate counts get NoAggregated set to the toggle's state. The
            // change is committed only when some object actually changed, and no redraw is
            // triggered here.
            foreach (SceneObject o in m_SelectedObjects)
            {
                if (o.ModelType != ModelType.eModelTypeDimension
                    && o.ModelType != ModelType.eModelTypeProtractor
                    && o.ModelType != ModelType.eModelTypeComment
                    && o.ModelType != ModelType.eModelTypeScrew
                    && o.ModelType != ModelType.eModelTypePicture
                    )
                {
                    if (o.NoAggregated != (bool)btgButtonPriceExceptFromEstimation_Square.IsChecked)
                    {
                        o.NoAggregated = (bool)btgButtonPriceExceptFromEstimation_Square.IsChecked;
                        blnIsRedrow = true;
                    }
                }
            }

            if (blnIsRedrow == true)
            {
                CommitModelState(false);
            }
        }


        /// <summary>
        /// 背景色変更
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnBackgroundModeClick(object sender, RoutedEventArgs e)
        {
            // The first checked button sets the mode; if none is checked the mode stays as it was,
            // but the scene is still redrawn.
            if (btgBackgroundColor1.IsChecked == true)
            {
                SceneSetting.SceneBackgroundMode = BackgroundMode.e_Background1;
            }
            else if (btgBackgroundColor2.IsChecked == true)
            {
                SceneSetting.SceneBackgroundMode = BackgroundMode.e_Background2;
            }
            else if (btgBackgroundColor3.IsChecked == true)
            {
                SceneSetting.SceneBackgroundMode = BackgroundMode.e_Background3;
            }

            Render(RenderMode.RENDER_SCREEN, m_Objects, Scene);
        }

        /// <summary>
        /// マニュアルを開く
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnOpenManualClick(object sender, RoutedEventArgs e)
        {
            // The culture-specific manual path is appended to the executable's directory by plain
            // string concatenation, so the suffix must carry its own separator.
            string online_url = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            if (((Application.Current as App)).curCulture.Equals(CultureResources.JapanCulture))
            {
                online_url += StringTable.ManualPathJapanese();
            }
            else
            {
                online_url += StringTable.ManualPathEnglish();
            }

            // StringTable.ManualLauncher names the program started, with the built manual path as
            // its argument.
            System.Diagnostics.Process.Start(StringTable.ManualLauncher(), online_url);
        }

        /// <summary>
        /// エラーログビューアを使ってログを見られるよに
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnOpenErrorLogClick(object sender, RoutedEventArgs e)
        {
            App app = App.Current as App;

            // The log name is the executable's file name without extension. The viewer opens
            // modeless in the app's current culture and is kept in errLogMainWindow.
            string logName = System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);

            errLogMainWindow = new caDIY3D_ErrorLog.MainWindow(logName, app.curCulture);

            errLogMainWindow.Owner = this;
            errLogMainWindow.Show();
        }

        /// <summary>
        /// Undo
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnUndoClick(object sender, RoutedEventArgs e)
        {
            // Pop restores m_Objects and m_SelectedObjects from the undo history. The selection
            // display, view, title, machiModel location (from Option.Location) and layer text
            // colours are then brought in line with the restored state.
            if (m_UndoRedo.IsUndoPossible() == true)
            {
                m_UndoRedo.Pop(m_Objects, m_SelectedObjects);

                RefreshSelection(true);

                Render(RenderMode.RENDER_SCREEN, m_Objects, Scene);

                UpdateWindowTitle(m_FileName);

                machiModel.Location = Option.Location;

                UpdateLayerTextColors();

                // After an undo a redo is always possible; the undo button is disabled once no
                // undo step remains.
                btgButtonRedo.IsEnabled = true;

                if (m_UndoRedo.IsUndoPossible() == false)
                {
                    btgButtonUndo.IsEnabled = false;
                }

            }




        }

        /// <summary>
        /// リドゥ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnRedoClick(object sender, RoutedEventArgs e)
        {
            if (m_UndoRedo.IsRedoPossible() == true)
            {
                // Replays a step in the same way undo restores one. The undo button is re-enabled,
                // and redo is disabled when nothing is left to redo.
                m_UndoRedo.Redo(m_Objects, m_SelectedObjects);

                RefreshSelection(true);

                Render(RenderMode.RENDER_SCREEN, m_Objects, Scene);

                UpdateWindowTitle(m_FileName);

                machiModel.Location = Option.Location;

                btgButtonUndo.IsEnabled = true;

                if (m_UndoRedo.IsRedoPossible() == false)
                {
                    btgButtonRedo.IsEnabled = false;
                }
            }
        }


        /// <summary>
        /// レイヤーカラーのリセット
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnResetLayerColorClick(object sender, RoutedEventArgs e)
        {
            // Every layer takes its colour from the layer colour sequence again, in list order
            // from the first colour.
            layerColorIndex = -1;
            // OfType skips any list entry that isn't a LayerListItem, and each row takes the next
            // brush from NextBrush in list order.
            foreach (LayerListItem layer in lbLayer.Items.OfType<LayerListItem>())
            {
                layer.LayerColor = NextBrush();
            }
            // As in ApplyLayerColor, the scene is told about the new colours, redrawn, and the
            // file flagged as modified.
            SceneEditor.LayerColorChange();
            Render(RenderMode.RENDER_SCREEN, m_Objects, Scene);
            MarkFileModified();
        }


        /// <summary>
        /// 簡易マニュアルを開く
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void OnOpenHelpPdfClick(object sender, RoutedEventArgs e)
        {
            // The default help PDF sits in the software root folder. Outside the Japanese culture,
            // the English PDF replaces it only if that file exists.
            string Manual_PDF = System.IO.Path.Combine(ModelUtility.getSoftRootFolder(), StringTable.HelpPdfFileName());
            if (!((Application.Current as App).curCulture.Equals(CultureResources.JapanCulture)))
            {
                string EngManual_PDF = System.IO.Path.Combine(ModelUtility.getSoftRootFolder(), StringTable.HelpPdfFileNameEnglish());
                if (File.Exists(EngManual_PDF))
                {
                    Manual_PDF = EngManual_PDF;
                }
            }
            bool hasFileOpenned = false;
            // Process.Start opens the PDF with its associated program. A missing file or any
            // exception from the start leaves hasFileOpenned false, and the failure message is
            // shown.
            try
            {
                if (File.Exists(Manual_PDF))
                {
                    System.Diagnostics.Process.Start(Manual_PDF);
                    hasFileOpenned = true;
                }
            }
            catch
            {
            }

            if (hasFileOpenned == false)
            {
                MessageBox.Show(string.Format(caDiy3D.Properties.Resources.mainrbnButtonHelpPDFOpenFailedMsg), caDiy3D.Properties.Resources.mainmsgTtlConf,
                      MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        #endregion
        /// <summary>
        /// Sets the drag effect while files are over the window: Copy when at least one file has
        /// the project extension, None otherwise. While m_SubWindow or m_WaitWindow is open, it
        /// returns without setting Effects or Handled.
        /// </summary>
        private void OnFileDragOver(object sender, DragEventArgs e)
        {
            // ファイルかチェック
            if (m_SubWindow != null || m_WaitWindow != null) { return; }
            // Drops are accepted only in figure mode; in any other mode the effect is None and the
            // event is marked handled.
            if (false == List3D.IsFigureMode)
            {
                e.Effects = DragDropEffects.None;
                e.Handled = true;
                return;
            }


            //ファイルのとき引数のデータ取得する
            string[] fn = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false);

            // The effect starts at None. GetExtension includes the leading dot, and string == is
            // an exact, case-sensitive comparison.
            e.Effects = DragDropEffects.None;
            if (fn != null)
            {
                foreach (string FileName in fn)
                {
                    if (System.IO.Path.GetExtension(FileName) == StringTable.ProjectFileExtension())
                    {
                        e.Effects = System.Windows.DragDropEffects.Copy;
                        break;
                    }
                }
            }
            e.Handled = true;

        }

        /// <summary>
        /// Handles only the first dropped file with the project extension, after the user confirms.
        /// On OK the path goes to Mediater.RemoteMessage.Text and FileLoadSpeferDo is set, so
        /// loading is left to the code that reads them.
        /// </summary>
        private void OnFileDrop(object sender, System.Windows.DragEventArgs e)
        {
            if (false == List3D.IsFigureMode)
            {
                return;
            }

            string[] fn = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false);

            if (fn != null)
            {
                foreach (string FileName in fn)
                {
                    if (System.IO.Path.GetExtension(FileName) == StringTable.ProjectFileExtension())
                    {
                        // Activate brings the main window forward before the confirmation box. The
                        // loop breaks after the first project file whether the user chose OK or
                        // Cancel.
                        this.Activate();
                        if (MessageBox.Show(string.Format(caDiy3D.Properties.Resources.mainmsgDropAdd, System.IO.Path.GetFileNameWithoutExtension(FileName)), caDiy3D.Properties.Resources.mainmsgTtlConf,
                            MessageBoxButton.OKCancel, MessageBoxImage.Asterisk) == MessageBoxResult.OK)
                        {
                            Mediater.RemoteMessage.Text = FileName;
                            //データをファイルのとき
                            FileLoadSpeferDo = true;
                        }
                        break;
                    }
                }
            }
        }






    }

}
