/*
 * Handles the parts panel of the main window. A user part is registered as a BooleanModel and
 * filed into a named material group. Picking a standard material rebuilds the preview object
 * m_oProductObject or swaps the selected scene parts for copies of it. Colour, transparency,
 * shine, scale and placement are applied to that preview object. Material items can be dragged
 * between group expanders. A mouse-down records the start point, and moving past the system drag
 * distance starts DragDrop.DoDragDrop. DragOver handlers move a zero-size placeholder,
 * dummyMatItem, and the drop puts the item where the placeholder is. History entries are built
 * from the current selection, and saved history is paired with standard tree children by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;

using OpenTK;
using OpenTK.Platform;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System.Windows.Markup;
using Net3dBool;
using App.Strings;

namespace caDiy3D
{
    public partial class MainWindow : Fluent.RibbonWindow
    {
        /// <summary>
        /// Standardパーツ登録クリックボタンのイベント
        /// </summary>
        /// <param name="sender">発行者</param>
        /// <param name="e">イベント</param>
        private void OnAddModelClick(object sender, RoutedEventArgs e)
        {
            // strMessage stays empty unless a check fails, so the empty string later means all
            // input passed. txtbox records which box gets focus.
            string strMessage = "";
            // txtbox is only set together with a message, so it is never null when the error
            // branch below uses it.
            TextBox txtbox = null;
            // These start at zero and are overwritten by TryParse. They are only used once all
            // three checks have passed.
            float specificGravity = 0.0f;
            float unitPrice = 0.0f;
            // The name is trimmed, so a name of only spaces counts as empty and is rejected.
            string name = txtStandardName.Text.Trim();  // 名前

            // 入力情報チェック
            if (name == "")
            {
                // The message is built from the resource format and the label's own caption, so
                // the warning names the field as the user sees it.
                strMessage = string.Format(Properties.Resources.MainWindowStandardmsgEmptyInput, lblStandardName.Content.ToString());
                txtbox = txtStandardName; // 名前テキストボックスにフォーカスをセットする
            }
            else if (!float.TryParse(txtSpecificGravity.Text, out specificGravity) || specificGravity < 0)
            {
                // Specific gravity must parse as a float and must not be negative, while zero is
                // accepted. For example "1.2" passes, but "-1" and "abc" fail. The checks run in
                // order, so only the first failing field is reported.
                strMessage = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt2, lblSpecificGravity.Content.ToString());
                // Focus goes to the specific gravity box so the user can correct the value at
                // once.
                txtbox = txtSpecificGravity; // 比重テキストボックスにフォーカスをセットする
            }
            else if (!float.TryParse(txtUnitPrice.Text, out unitPrice) || unitPrice < 0)
            {
                // Unit price follows the same rule and uses the same message format with its own
                // label, so "0" passes and "-5" fails.
                strMessage = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt2, lblUnitPrice.Content.ToString());
                // Focus goes to the unit price box for the correction.
                txtbox = txtUnitPrice; // 単価テキストボックスにフォーカスをセットする
            }

            // 情報チェックエラーメッセージ表示
            if (strMessage != "")
            {
                // The whole text of the bad box is focused and selected, so typing replaces it.
                txtbox.Focus();
                txtbox.SelectionStart = 0;
                txtbox.SelectionLength = txtbox.Text.Length;
                // After the warning the handler returns before anything is built, so a failed
                // check leaves the preview object and the material list unchanged.
                MessageBox.Show(strMessage, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            //変数宣言
            BooleanModel newPart = new BooleanModel(m_oProductObject as ModelObject);

            // newPart is a BooleanModel built from the current preview object. Its name, gravity
            // and price are assigned before SetWeightPrice and SetSurfaceArea_AABB run.
            newPart.CommentText = name;  // 名前
            newPart.SpecificGravity = specificGravity; // 比重
            newPart.UnitPrice = unitPrice;     // 単価   
            // SetWeightPrice is called only after both gravity and unit price have been set on
            // newPart.
            newPart.SetWeightPrice();
            // Surface area and AABB are computed on newPart, with both flags passed as true.
            newPart.SetSurfaceArea_AABB(true, true);         // 表面積, AABB算出

            // The old preview object's GL resources are released before the field is overwritten.
            // m_oProductObject is then replaced by a fresh BooleanModel copy, so the preview keeps
            // a live object while newPart goes into the list.
            if (m_oProductObject != null)
            {
                // FinalizeGL is skipped when there was no preview object.
                m_oProductObject.FinalizeGL();
            }
            // The new preview object is a separate BooleanModel built from the old one. newPart is
            // not reused as the preview.
            m_oProductObject = new BooleanModel(m_oProductObject);
            // Userimage_Lists.Tag carries the chosen image path. When that file does not exist,
            // the string is stored unchanged as the part's image path.
            string imagePath = Userimage_Lists.Tag.ToString();                    // 画像パス

            // An existing image is copied into the per-user material folder, and the entry then
            // points at the copy instead of the source file.
            if (System.IO.File.Exists(imagePath) == true)
            {
                // The folder is the parent of UserAppDataPath joined with
                // StringTable.MaterialFolderPath(), and it is created on first use.
                string matBaseFolderPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.UserAppDataPath) + StringTable.MaterialFolderPath();                 // フォルダーパス
                if (System.IO.Directory.Exists(matBaseFolderPath) == false)
                {
                    // CreateDirectory is reached only when the folder is missing.
                    System.IO.Directory.CreateDirectory(matBaseFolderPath);
                }
                // The target keeps the source file name inside the material folder.
                string copyFilePath = matBaseFolderPath + StringTable.DirectorySeparator() + System.IO.Path.GetFileName(imagePath);                    // ファイルパス
                // CheckCopyFilePath may rewrite the target path through ref before the copy.
                // File.Copy with overwrite true then replaces any file already at the final path.
                CheckCopyFilePath(ref copyFilePath);
                System.IO.File.Copy(imagePath, copyFilePath, true);                            // ファイルコピー
                // From here on, imagePath refers to the copied file.
                imagePath = copyFilePath;
            }

            // The import entry wraps newPart and carries the image path into CreatePolygonItem.
            _2xStandardInportModel standardEntry = new _2xStandardInportModel(newPart);
            standardEntry.ImagePath = imagePath;

            // CreatePolygonItem produces the list item that is placed into a material group below.
            var item = CreatePolygonItem(standardEntry);                  // 材料ツリー追加(Polygon)

            // The group is chosen by exact, case-sensitive equality between materialName.Text and
            // each expander's header title. The first match is expanded and receives the item.
            string groupTitle = materialName.Text;
            WrapPanel panel = null;
            // Every child of m_MaterialExpanderWrap is cast to Expander, with its header as
            // EditableTitleGrid and its content as WrapPanel. The loop breaks on the first match.
            foreach (Expander expander in m_MaterialExpanderWrap.Children)
            {
                if (((EditableTitleGrid)expander.Header).Title == groupTitle)
                {
                    expander.IsExpanded = true;
                    panel = (WrapPanel)expander.Content;
                    break;
                }
            }
            // With no matching title, a new group expander is created under that title. It is
            // registered with AddMaterialGarally, appended after the existing groups and scrolled
            // into view.
            if (panel == null)
            {
                panel = new WrapPanel();
                // CreateMaterialGroupExpander receives the panel by ref, so the item is added to
                // whichever panel the new expander ends up holding.
                Expander newExpander = CreateMaterialGroupExpander(groupTitle, ref panel);
                EditableTitleGrid expanderHeader = (EditableTitleGrid)newExpander.Header;
                // The new header is registered with the material gallery before the item itself is
                // registered on its own.
                AddMaterialGarally(ModelType.eModelTypePolygon, expanderHeader, null);
                m_MaterialExpanderWrap.Children.Add(newExpander);
                newExpander.BringIntoView();
            }
            // The item goes to the end of the group's panel and is then registered with the
            // gallery as a polygon item.
            panel.Children.Add(item);
            AddMaterialGarally(ModelType.eModelTypePolygon, null, item);
            // Setting IsChecked makes the new item the checked one, which FindCheckedItem looks
            // for elsewhere.
            item.IsChecked = true;
            item.BringIntoView();

            // The entry panel is hidden and stageChange marks the material list as needing a save.
            standardPartsEntryPanel.Visibility = Visibility.Collapsed;
            // stageChange is set only after a successful registration. The validation return above
            // leaves it as it was.
            stageChange = true;
        }

        /// <summary>
        /// リセットボタンのイベント
        /// </summary>
        /// <param name="sender">発行者</param>
        /// <param name="e">イベント</param>
        private void OnScaleSettingClick(object sender, RoutedEventArgs e)
        {
            // Both the scale and the placement buttons call the same method, so either one
            // reapplies both the scale and the centred position.
            ApplyScaleAndLocation();
        }

        /// <summary>
        /// リセットボタンのイベント
        /// </summary>
        /// <param name="sender">発行者</param>
        /// <param name="e">イベント</param>
        private void OnPlacementSettingClick(object sender, RoutedEventArgs e)
        {
            // This is the same call as the scale button, with no placement-only variant.
            ApplyScaleAndLocation();
        }

        /// <summary>
        /// サイズ変更を元に戻す
        /// </summary>
        private void ApplyScaleAndLocation()
        {
            // プロダクトオブジェクトが無い
            if (!(m_oProductObject is BooleanModel))
            {
                // Only a BooleanModel preview object can be scaled here. A null or any other type
                // returns with no change.
                return;
            }

            // ラジオボタン取得
            float scaleRatio = 1.0f;
            // The defaults 1.0 and axis 1 stay only when no radio button is checked. A checked
            // button whose Tag does not parse yields 0, because TryParse writes 0 when it fails.
            int axis = 1;

            // Every child of the ratio grid is cast to RadioButton. The first checked one's Tag
            // supplies the ratio.
            foreach (RadioButton btn in grdPolygonAspectRatioSetting.Children)
            {
                if (btn.IsChecked == true)
                {
                    // The Tag text is read as a float.
                    float.TryParse(btn.Tag.ToString(), out scaleRatio);
                    break;
                }
            }
            // After both loops, ModelScaleAxisChange scales along the chosen axis. The model is
            // then moved to the view centre in X and Z, with Y set to half its height plus 0.1.
            // For example, height 40 gives Y = 20.1, so the base sits just above the floor.
            foreach (RadioButton btn in grdPolygonAspectAxisSetting.Children)
            {
                if (btn.IsChecked == true)
                {
                    // The axis Tag is read as an integer and passed unchanged to
                    // ModelScaleAxisChange.
                    int.TryParse(btn.Tag.ToString(), out axis);
                    break;
                }
            }

            // スケール調整
            (m_oProductObject as BooleanModel).ModelScaleAxisChange(scaleRatio, axis);

            // 中央に移動
            m_oProductObject.Location = new Vector3((float)m_pPerspectiveWindow.vCenter.X, m_oProductObject.Size.Y / 2.0f + 0.1f, (float)m_pPerspectiveWindow.vCenter.Z);
        }

        /// <summary>
        /// 材料色 色設定ボタンクリックイベント
        /// </summary>
        /// <param name="sender">発行者</param>
        /// <param name="e">イベント</param>
        private void OnPickColorClick(object sender, RoutedEventArgs e)
        {
            // When ShowColorDialog returns false, nothing is applied. Otherwise the gallery's
            // ObjectColor is passed on as the new colour.
            if (!m_StandardPolygonColorGallary.ShowColorDialog(sender, e))
                return;

            // The chosen colour goes through ApplyObjectColor, as a gallery swatch does.
            ApplyObjectColor(m_StandardPolygonColorGallary.ObjectColor);
        }

        /// <summary>
        /// 材料色 ギャラリークリックイベント
        /// </summary>
        /// <param name="sender">発行者</param>
        /// <param name="e">イベント</param>
        private void OnColorGallerySelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A sender that is not a Fluent.Gallery, or a selection index of -1, is ignored.
            Fluent.Gallery gallery = sender as Fluent.Gallery;
            // The handler later sets SelectedItem back to null, which raises this event again with
            // index -1 and is dropped here. Clearing the selection lets the same swatch be picked
            // twice in a row.
            if (gallery == null || gallery.SelectedIndex < 0)
                return;

            // Only Rectangle swatches are handled. Any other selected item type is ignored.
            Rectangle rectangle = gallery.SelectedItem as Rectangle;
            if (rectangle == null)
                return;

            // The swatch fill is cast directly to SolidColorBrush, so a swatch painted with
            // another brush type throws here.
            SolidColorBrush brush = (SolidColorBrush)rectangle.Fill;

            // Only R, G and B are taken from the swatch, so its alpha never reaches the model's
            // transparency.
            ApplyObjectColor(Color.FromRgb(brush.Color.R, brush.Color.G, brush.Color.B));

            // 選択リセット
            gallery.SelectedItem = null;
        }

        /// <summary>
        /// 材料色を設定する
        /// </summary>
        /// <param name="color">色</param>
        private void ApplyObjectColor(Color color)
        {
            // The stored colour and the swatch preview are updated even when there is no preview
            // object. That way the choice still shows in the panel.
            m_StandardPolygonColorGallary.ObjectColor = color;
            // The preview swatch is given an opaque brush built from the RGB parts.
            StandardPolygonColor.Fill = new SolidColorBrush(Color.FromRgb(color.R, color.G, color.B));
            if (m_oProductObject == null)
                return;
            // Bytes 0–255 become floats 0–1, so 255 gives 1.0 and 128 gives about 0.502. The
            // model's current alpha is kept, so a transparency already set survives a colour
            // change.
            m_oProductObject.Diffuse = new Color4(color.R / 255.0f, color.G / 255.0f, color.B / 255.0f, m_oProductObject.Diffuse.A);
        }

        /// <summary>
        /// Standard 透過度の調整
        /// </summary>
        /// <param name="sender">発行者</param>
        /// <param name="e">イベント</param>
        private void OnTransparencySliderChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The slider value is truncated to a whole percent and becomes alpha = 1 - value /
            // 100. A value of 30 gives 0.7, and 0 stays fully opaque. With no part shown (an
            // empty kind chosen) there is nothing to change.
            if (m_oProductObject == null)
                return;
            int newVal = (int)isStandardSliderTransparent.Value;
            WrapPanel grid = new WrapPanel();
            ModelListItem_Polygon ListItemPolygon = (ModelListItem_Polygon)FindCheckedItem(m_MaterialExpanderWrap, ref grid, ModelListItemType.eTypePolygon);
            // Only the alpha channel is rebuilt here. The RGB set by ApplyObjectColor is carried
            // over unchanged.
            m_oProductObject.Diffuse = new Color4(m_oProductObject.Diffuse.R, m_oProductObject.Diffuse.G, m_oProductObject.Diffuse.B, 1.0f - newVal * 0.01f);
        }

        /// <summary>
        /// Standard すり減りの調整
        /// </summary>
        /// <param name="sender">発行者</param>
        /// <param name="e">イベント</param>
        private void OnSpecularSliderChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // With no preview object the slider change is dropped, and the value is not stored
            // anywhere else.
            if (m_oProductObject == null)
                return;
            // The truncated slider value is scaled by 0.01, so 50 gives a Specular of 0.5 and 0
            // gives 0.
            int newVal = (int)isStandardSliderSpecular.Value;
            WrapPanel grid = new WrapPanel();
            ModelListItem_Polygon ListItemPolygon = (ModelListItem_Polygon)FindCheckedItem(m_MaterialExpanderWrap, ref grid, ModelListItemType.eTypePolygon);
            // Specular is set on the preview object only. Scene objects already placed keep their
            // own value.
            m_oProductObject.Specular = newVal * 0.01f;
        }

        /// <summary>
        /// 選択中の規格材から製品オブジェクトを作り直す
        /// </summary>
        private void ReplaceObjectFromStandard()
        {
            // Without a standard material panel nothing is rebuilt, and the current preview object
            // is kept.
            if (stackPanelStandard == null)
            {
                return;
            }

            // A zero-valued quaternion means "no rotation to restore". The later check compares
            // against the same default value.
            OpenTK.Quaternion orgQuaternion = new OpenTK.Quaternion();
            ModelType orgModelType = ModelType.eModelTypeLumber;
            // The old rotation and model type are captured only when the tab header is the
            // add-object text. In the other mode the selected scene parts are replaced instead.
            if (TabStandard.Header == Properties.Resources.mainmenuTISetAddObj)
            {
                // With no preview object, the zero default stays and nothing is restored later.
                orgQuaternion = m_oProductObject == null ? new Quaternion() : m_oProductObject.Quaternion;
                orgModelType = m_oProductObject == null ? ModelType.eModelTypeLumber : m_oProductObject.ModelType;
            }

            // The old preview's GL resources are released before the field points at the new
            // object.
            if (m_oProductObject != null)
            {
                // モデルの破棄
                m_oProductObject.FinalizeGL();
            }

            // The model class follows the standard type. Pine board and plywood both create
            // BoardModel, and an unknown type falls back to LumberModel.
            switch (stackPanelStandard.StandardType)
            {
                case StandardType.eStandardTypeLumber:     // 集成材
                    m_oProductObject = new LumberModel();
                    break;
                case StandardType.eStandardTypePineBoard:  // 松板
                    m_oProductObject = new BoardModel();
                    break;
                case StandardType.eStandardTypePlywood:   // 合板
                    m_oProductObject = new BoardModel();
                    break;
                case StandardType.eStandardTypeCylinder:  // 円柱
                    m_oProductObject = new _2xCylinder();
                    break;
                case StandardType.eStandardTypeRoundBoard: // 丸板
                    m_oProductObject = new _2xRoundBoard();
                    break;
                default:
                    m_oProductObject = new LumberModel();
                    break;
            }

            // 名前と材料色をセットする
            if (stackPanelStandard.TextureNo != 0)
            {
                // TextureNo is 1-based and 0 means no texture. For example, 3 selects
                // m_ntbTextureIds[2].
                m_oProductObject.TextureID = m_ntbTextureIds[stackPanelStandard.TextureNo - 1];
            }
            m_oProductObject.CommentText = stackPanelStandard.Text;           // 名前を入力する
            // Size and StandardSize both take the panel's size, so a fresh preview starts at its
            // standard dimensions.
            m_oProductObject.Size = stackPanelStandard.Size;            // サイズをセットする
            m_oProductObject.StandardSize = stackPanelStandard.Size;    // サイズの初期化値をセットする
            m_oProductObject.SpecificGravity = stackPanelStandard.SpecificGravity;    // 比重をセットする
            m_oProductObject.UnitPrice = stackPanelStandard.UnitPrice;          // 単価をセットする
            // Diffuse comes from the panel, which replaces any colour set earlier through
            // ApplyObjectColor.
            m_oProductObject.Diffuse = stackPanelStandard.Diffuse;    // 材料色をセットする

            // lumberの初期情報追加
            if (TabStandard.Header != Properties.Resources.mainmenuTISetAddObj)
            { 
                // Outside add-object mode, the new material is pushed onto the selected scene
                // objects. The preview is not placed or rendered in this branch.
                RefreshSelectedObjects();                        // 材寸変更処理
            }
            else
            {
                // The old rotation is restored only when it was non-zero and the model type is
                // unchanged. Switching from a board to a cylinder therefore does not carry the old
                // orientation across.
                if (orgQuaternion != new OpenTK.Quaternion() && orgModelType == m_oProductObject.ModelType)
                { 
                    // 選択中の場合は回転情報を残したい
                    m_oProductObject.Quaternion = orgQuaternion;
                }

                // A round board is placed after the restore, so it always gets this rotation. Its
                // height comes from Size.Z, so Z = 18 gives Y = 9.1.
                if (m_oProductObject.ModelType == ModelType.eModelTypeRoundBoard)
                {
                    // 初期状態
                    m_oProductObject.Location = new Vector3((float)m_pPerspectiveWindow.vCenter.X, m_oProductObject.Size.Z / 2.0f + 0.1f, (float)m_pPerspectiveWindow.vCenter.Z);
                    // The rotation is a quarter turn, π/2 about the X axis, which turns the
                    // board's Z extent upright.
                    Vector3 xAxis = new Vector3(1.0f, 0.0f, 0.0f);
                    // This assignment replaces any rotation restored just above.
                    m_oProductObject.Quaternion = Quaternion.FromAxisAngle(xAxis, (float)(Math.PI / 2.0f));
                }
                else
                {
                    // 初期状態
                    m_oProductObject.Location = new Vector3((float)m_pPerspectiveWindow.vCenter.X, m_oProductObject.Size.Y / 2.0f + 0.1f, (float)m_pPerspectiveWindow.vCenter.Z);
                }
                // Only add-object mode redraws here. The other branch redraws inside
                // RefreshSelectedObjects.
                RenderScene(MainWindow.RenderMode.RENDER_SCREEN, m_oObjects, m_pPerspectiveWindow, false);
            }
        }

        /// <summary>
        /// 材寸変更
        /// </summary>
        private void RefreshSelectedObjects()
        {
            // newObject is the template that every replacement part is copied from.
            ModelObject newObject;

            // ModelType is compared by its numeric order. Everything at or below RoundBoard is
            // treated as a standard material and rebuilt from the panel.
            if (m_oProductObject.ModelType <= ModelType.eModelTypeRoundBoard)
            {
                switch (stackPanelStandard.StandardType)
                {
                    case StandardType.eStandardTypeLumber:     // 集成材
                        newObject = new LumberModel(m_oProductObject);
                        break;
                    case StandardType.eStandardTypePineBoard:  // 松板
                        newObject = new BoardModel(m_oProductObject);
                        break;
                    case StandardType.eStandardTypePlywood:   // 合板
                        newObject = new BoardModel(m_oProductObject);
                        // Plywood reuses BoardModel, so its ModelType is set to PlyWood
                        // explicitly. The switch below and the cut-data check read this type.
                        newObject.ModelType = ModelType.eModelTypePlyWood;
                        break;
                    case StandardType.eStandardTypeCylinder:  // 円柱
                        newObject = new _2xCylinder(m_oProductObject);
                        break;
                    case StandardType.eStandardTypeRoundBoard: // 丸板
                        newObject = new _2xRoundBoard(m_oProductObject);
                        break;
                    default:
                        newObject = new LumberModel(m_oProductObject);
                        break;
                }

                Vector3 vSize = stackPanelStandard.Size;
                newObject.StandardSize = stackPanelStandard.Size;
                newObject.SpecificGravity = stackPanelStandard.SpecificGravity;
                newObject.UnitPrice = stackPanelStandard.UnitPrice;
                newObject.CommentText = stackPanelStandard.Text;       // 名前を入力する
                // The texture is looked up 1-based, as in ReplaceObjectFromStandard. When
                // TextureNo is 0, whatever TextureID the copy inherited is kept.
                if (stackPanelStandard.TextureNo != 0)
                {
                    newObject.TextureID = m_ntbTextureIds[stackPanelStandard.TextureNo - 1];
                }
            }
            else if (m_oProductObject.ModelType == ModelType.eModelTypeDiyMaterial)
            {
                // The wire mesh test comes first. A _2xWireMesh is also handled under the DIY
                // material type, and testing it second would rebuild it as a plain _2xDiyMaterial.
                if (m_oProductObject is _2xWireMesh)
                {
                    newObject = new _2xWireMesh(m_oProductObject);
                }
                else
                {
                    newObject = new _2xDiyMaterial(m_oProductObject);
                }
                // The DIY template takes the current layer, not the preview's layer.
                newObject.Layer = GetCurrentLayer();
            }
            else if (m_oProductObject.ModelType == ModelType.eModelTypePolygon)
            {
                newObject = new PolygonModel(m_oProductObject);
                // Polygon and boolean templates have their texture cleared to 0.
                newObject.TextureID = 0;
            }
            else if (m_oProductObject.ModelType == ModelType.eModelTypeBoolean)
            {
                newObject = new BooleanModel(m_oProductObject);
                newObject.TextureID = 0;
            }
            else
            {
                // Any other model type replaces nothing, and no redraw or history entry follows.
                return;
            }

            // The template is reset to the normal draw style before it is copied.
            newObject.Style = ModelDrawStyle.eStyleNormal;

            // 選択オブジェクトを削除する
            for (int n = m_oObjects.Count - 1; n >= 0; n--)
            {
                // The loop runs from the end so RemoveAt does not shift entries that have not been
                // visited yet. Only the parts that are replaced below go; selected annotations stay.
                if (m_oObjects[n].Selected == true && m_oObjects[n].ModelType <= ModelType.eModelTypeBoolean)
                {
                    // Selected objects are removed from the scene list here. Their placement data
                    // is still read from selectObjectList below.
                    m_oObjects.RemoveAt(n);
                }
            }

            // 選択オブジェクトに新しく材料を入れる
            for (int n = 0; n < selectObjectList.Count; n++)
            {
                // addObject starts as a plain ModelObject. It stays so only if newObject's type
                // matches none of the cases.
                ModelObject addObject = new ModelObject();

                // A fresh copy is made for every selected entry, so each scene object owns its own
                // instance of the template.
                switch (newObject.ModelType)
                {
                    case ModelType.eModelTypeLumber:
                        addObject = new LumberModel(newObject);
                        break;
                    case ModelType.eModelTypePineBoard:
                    case ModelType.eModelTypePlyWood:
                        addObject = new BoardModel(newObject);
                        break;
                    case ModelType.eModelTypeCylinder:
                        addObject = new _2xCylinder(newObject);
                        break;
                    case ModelType.eModelTypeRoundBoard:
                        addObject = new _2xRoundBoard(newObject);
                        break;
                    case ModelType.eModelTypeDiyMaterial:
                        if (newObject is _2xWireMesh)
                        {
                            addObject = new _2xWireMesh(newObject);
                        }
                        else
                        {
                            addObject = new _2xDiyMaterial(newObject);
                        }
                        break;
                    case ModelType.eModelTypePolygon:
                        addObject = new PolygonModel(newObject);
                        break;
                    case ModelType.eModelTypeBoolean:
                        addObject = new BooleanModel(newObject);
                        break;
                }
                // Each previous selection entry is replaced one-for-one, using the same condition
                // as the removal loop. Entries that were not removed get no replacement.
                SceneObject orgObject = selectObjectList[n];

                // 寸法を合わせる
                if (orgObject.Selected == true && orgObject.ModelType <= ModelType.eModelTypeBoolean)
                {
                    if (addObject.ModelType < ModelType.eModelTypePolygon)
                    {
                        // Below the polygon type, the original's Size.Z is passed as the length
                        // for index 2. A replaced part 900 long keeps length 900 and takes only
                        // its other sizes from the standard.
                        addObject.SetLength(orgObject.Size.Z, 2);
                    }
                    // Location, rotation, layer, group and UniqueID are copied, so the new part
                    // takes both the old one's place and its identity.
                    addObject.Location = orgObject.Location;
                    addObject.Quaternion = orgObject.Quaternion;
                    addObject.Layer = orgObject.Layer;
                    addObject.GroupID = orgObject.GroupID;
                    addObject.UniqueID = orgObject.UniqueID;

                    // 切断情報はlumberとboardの間のみ入れ込む
                    if ((addObject.ModelType <= ModelType.eModelTypePlyWood)
                        && (orgObject.ModelType <= ModelType.eModelTypePlyWood))
                    {
                        // Cut angles and corner rounding move across only when both old and new
                        // types are at or below PlyWood, which means between lumber and board
                        // parts.
                        orgObject.CutAngles.CopyTo(addObject.CutAngles, 0); // 角度情報
                        orgObject.RoundSizes.CopyTo(addObject.RoundSizes, 0);   // 角丸情報
                        orgObject.RoundModes.CopyTo(addObject.RoundModes, 0);   // 角丸情報
                        // 角丸寸法が材料サイズを超える場合には初期値にリセットする
                        if (addObject.RoundSizes[0] + addObject.RoundSizes[1] > addObject.Size.X)
                        {
                            addObject.RoundSizes[0] = 0;
                            addObject.RoundSizes[1] = 0;
                        }
                        if (addObject.RoundSizes[2] + addObject.RoundSizes[3] > addObject.Size.X)
                        {
                            addObject.RoundSizes[2] = 0;
                            addObject.RoundSizes[3] = 0;
                        }
                        // makeShape rebuilds the geometry after the cut and rounding data change.
                        addObject.makeShape();
                    }
                    else if (addObject.ModelType == ModelType.eModelTypeCylinder || addObject.ModelType == ModelType.eModelTypeRoundBoard)
                    {
                        // The round sizes are copied from any original whose type is at or below
                        // RoundBoard. The two comparisons together admit exactly those types.
                        if (orgObject.ModelType <= ModelType.eModelTypeCylinder || orgObject.ModelType <= ModelType.eModelTypeRoundBoard)
                        {
                            orgObject.RoundSizes.CopyTo(addObject.RoundSizes, 0);   // 角丸情報
                        }
                    }

                    // Each new part is marked selected before it is added, so UpdateSelectionState
                    // sees the replacements as the selection.
                    addObject.Selected = true;
                    // 追加
                    m_oObjects.Add(addObject);
                }
            }

            // 選択を新しい部材に移して再描画
            UpdateSelectionState(true);
            // The redraw runs after the selection is updated.
            RenderScene(MainWindow.RenderMode.RENDER_SCREEN, m_oObjects, m_pPerspectiveWindow, false);
            // 置き換えた部材があれば元に戻せるように記録する
            if (selectObjectList.Any(o => o.ModelType <= ModelType.eModelTypeBoolean))
            {
                // The model state is committed only when the previous selection held at least one
                // part type, that is, at or below Boolean.
                CommitModelState(false);
            }
        }

        /// <summary>
        /// MouseLeftButtonDownのイベント
        /// </summary>
        /// <param name="sender">発行者</param>
        /// <param name="e">イベント引数</param>
        private void OnItemMouseDown(object sender, MouseButtonEventArgs e)
        {
            // リストオブジェクトの編集を行っていない場合
            if (BtnMaterialChange.IsChecked == false)
            {
                // Dragging is armed only while BtnMaterialChange is checked. Otherwise the
                // mouse-down on a list item does nothing here.
                return;
            }

            // ドラッグできるように準備する
            sourceModelItem = sender as ModelListItem;
            // The start point is relative to the item. The move handler measures the drag distance
            // from it, and the adorner uses it as its anchor.
            startPoint = e.GetPosition(sourceModelItem);
        }

        /// <summary>
        /// MouseLeftButtonUpのイベント
        /// </summary>
        /// <param name="sender">発行者</param>
        /// <param name="e">イベント引数</param>
        private void OnItemMouseUp(object sender, MouseButtonEventArgs e)
        {
            // ドラッグ準備を解除する
            sourceModelItem = null;
        }

        /// <summary>
        /// MouseMoveのイベント
        /// </summary>
        /// <param name="sender">発行者</param>
        /// <param name="e">イベント引数</param>
        private void CanvasMouseDown(object sender, MouseEventArgs e)
        {
            // リストアイテムの実体
            ModelListItem item = sender as ModelListItem;
            // A drag starts only with the left button held, no drag already running, and the
            // mouse-down recorded on this same item. DoDragDrop blocks, so this guard also keeps
            // the drag from re-entering.
            if (e.LeftButton != MouseButtonState.Pressed || draggingAdornment != null || sourceModelItem != item)
            {
                return;
            }
            Point mousePos = e.GetPosition(item);
            // A move beyond the system minimum drag distance on either axis starts the drag.
            // Smaller moves count as a click.
            if ((Math.Abs(mousePos.X - startPoint.X) > SystemParameters.MinimumHorizontalDragDistance)
                || (Math.Abs(mousePos.Y - startPoint.Y) > SystemParameters.MinimumVerticalDragDistance))
            {
                // AllowDrop is switched on for every group header and item only for the length of
                // the drag.
                foreach (Expander subItem in m_MaterialExpanderWrap.Children)
                {
                    ((EditableTitleGrid)subItem.Header).AllowDrop = true;
                    foreach (ModelListItem exItem in ((WrapPanel)subItem.Content).Children)
                    {
                        exItem.AllowDrop = true;
                    }
                }

                // dummyMatItem is a zero-size, empty placeholder. The DragOver handlers move it to
                // where the item would land, and the drop puts the item at its index.
                dummyMatItem = new ModelListItem();
                dummyMatItem.Width = 0;
                dummyMatItem.Height = 0;
                dummyMatItem.MaterialNameText.Text = "";
                dummyMatItem.VerticalAlignment = VerticalAlignment.Stretch;
                // The adorner layer is taken from m_MaterialListGrid, and the same grid is the
                // base that OnQueryDragContinue measures offsets against.
                AdornerLayer layer = AdornerLayer.GetAdornerLayer(m_MaterialListGrid);
                draggingAdornment = new LayerDragAdorner(m_MaterialListGrid, item, 0.5, startPoint);
                layer.Add(draggingAdornment);

                // DoDragDrop blocks until the item is dropped or the drag is cancelled. The drag
                // handlers and OnQueryDragContinue run during this call, and the code after it is
                // cleanup.
                DragDrop.DoDragDrop(item, item, DragDropEffects.Move);

                dummyMatItem = null;

                // The adorner is removed and the drag fields are cleared, so the next mouse-down
                // starts a fresh drag.
                if (draggingAdornment != null)
                {
                    layer.Remove(draggingAdornment);
                }
                draggingAdornment = null;

                sourceModelItem = null;

                // AllowDrop is turned off again on every group header and item.
                foreach (Expander expander in m_MaterialExpanderWrap.Children)
                {
                    ((EditableTitleGrid)expander.Header).AllowDrop = false;

                    WrapPanel panel = (WrapPanel)expander.Content;
                    foreach (UIElement element in panel.Children)
                    {
                        element.AllowDrop = false;
                        if (element == dummyMatItem) // ダミー材料があったら削除
                        {
                            panel.Children.Remove(element);
                        }
                    }
                }
            }
        }

        private void OnQueryDragContinue(object sender, QueryContinueDragEventArgs e)
        {
            // With no adorner there is nothing to move or scroll.
            if (draggingAdornment == null)
            {
                return;
            }

            // カーソル位置をスクリーン座標系(DPI=96)に変換し、
            // ドラッグアドーナー用の座標も求める
            System.Drawing.Point point = System.Windows.Forms.Cursor.Position;
            // Cursor.Position is in device pixels. TransformFromDevice converts it to WPF units of
            // 1/96 inch, so pixel 300 becomes 200 at 144 DPI.
            System.Windows.Point cursorPixels = new Point(point.X, point.Y);
            System.Windows.Point cursorPoint = PresentationSource.FromVisual(this).CompositionTarget.TransformFromDevice.Transform(cursorPixels);
            // The grid's top-left corner is converted to window-relative coordinates, and the next
            // steps shift it to match the cursor's frame.
            Point gridOrigin = this.PointFromScreen(m_MaterialListGrid.PointToScreen(new Point(0, 0)));

            double overTopOffset = 0.0;
            double overBottomOffset = 0.0;

            // When the window is not maximized, its Left and Top are added. When it is maximized,
            // the monitor bounds divided by m_tDpi are added instead.
            if (this.WindowState != System.Windows.WindowState.Maximized)
            {
                gridOrigin.X += this.Left;
                gridOrigin.Y += this.Top;
            }
            else
            {
                System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(this);
                System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.FromHandle(helper.Handle);

                // フルスクリーンの時はapplicationWindow.X,Y に位置が来るので下記で調整する
                gridOrigin.X += screen.Bounds.X / m_tDpi.X;
                gridOrigin.Y += screen.Bounds.Y / m_tDpi.Y;
            }

            // The adorner offsets are the cursor position minus the grid origin, so the adorner
            // tracks the cursor within the grid.
            draggingAdornment.LeftOffset = cursorPoint.X - gridOrigin.X;
            draggingAdornment.TopOffset = cursorPoint.Y - gridOrigin.Y;

            // Auto-scroll applies only when the wrap panel sits directly in a ScrollViewer. Within
            // 10 of the top the list scrolls up 20, and past 10 from the bottom it scrolls down
            // 20. For example, TopOffset 6 scrolls up once per call.
            ScrollViewer viewer = m_MaterialExpanderWrap.Parent as ScrollViewer;
            overTopOffset = 10;
            overBottomOffset = 20;
            if (viewer != null)
            {
                if (draggingAdornment.TopOffset < overTopOffset)        // 上より出ているかを確認
                {
                    // 0より小さくなることは無いと想定
                    viewer.ScrollToVerticalOffset(viewer.VerticalOffset - overBottomOffset);
                }
                else if (draggingAdornment.TopOffset + draggingAdornment.ActualHeight > viewer.ActualHeight - overTopOffset)        // 下より出ているかを確認
                {
                    // 0より小さくなることは無いと想定
                    viewer.ScrollToVerticalOffset(viewer.VerticalOffset + overBottomOffset);
                }
            }
        }

        private void DropItemOnList(object sender, DragEventArgs e)
        {
            // ドロップ元のmoveMatItem
            ModelListItem moveMatItem = e.Data.GetData(typeof(ModelListItem_Polygon)) as ModelListItem;
            // Dropping an item onto itself does nothing.
            if (sender == moveMatItem) // ドロップ先とドロップ元が同じなら何もしない
            {
                return;
            }

            // 移動とで移動元削除
            {
                // The moved item is removed from whichever panel holds it. Both loops break right
                // after the removal, because that panel's Children collection has just changed.
                bool isEnd = false;
                foreach (Expander extItem in m_MaterialExpanderWrap.Children)
                {
                    WrapPanel panel = (WrapPanel)extItem.Content;
                    foreach (UIElement materialItem in panel.Children)
                    {
                        if (materialItem == moveMatItem)
                        {
                            isEnd = true;
                            panel.Children.Remove(materialItem);
                            break;
                        }
                    }
                    if (isEnd)
                    {
                        break;
                    }
                }
            }

            {
                // The placeholder is located and the item is inserted at its index before the
                // placeholder is removed. For example, with the placeholder at 2, the item goes to
                // 2, the placeholder shifts to 3 and is then removed.
                bool isEnd = false;
                foreach (Expander drExtItem in this.m_MaterialExpanderWrap.Children)
                {
                    WrapPanel dropPanel = (WrapPanel)drExtItem.Content;
                    // The target group's title becomes the item's genre when a matching history
                    // entry exists.
                    String genreName = ((EditableTitleGrid)drExtItem.Header).Title;
                    foreach (UIElement dummyMatItem in dropPanel.Children)
                    {
                        if (dummyMatItem == this.dummyMatItem) // ダミー材料が見つかった位置に挿入する
                        {
                            isEnd = true;

                            // The single-entry dictionaries, keyed 0, let
                            // RefreshPolygonHistoryItems update the one history entry whose
                            // ObjectID matches the moved item.
                            Dictionary<int, HistoryMatListItems> dicHisLists = new Dictionary<int, HistoryMatListItems>();
                            Dictionary<int, ModelListItem_Polygon> dicModelItemLists = new Dictionary<int, ModelListItem_Polygon>();
                            {
                                ModelListItem_Polygon newListItemPolygon = (ModelListItem_Polygon)moveMatItem;
                                // The temporary history item is built only to compute the ObjectID
                                // that is compared against m_aryDeleteObj.
                                HistoryMatListItem_Polygon tmpHistoryList = new HistoryMatListItem_Polygon(newListItemPolygon, false);
                                HistoryMatListItems orgHistoryList = null;
                                foreach (HistoryMatListItems historyItem in this.m_aryDeleteObj)
                                {
                                    if (historyItem.ObjectID == tmpHistoryList.ObjectID)
                                    {
                                        orgHistoryList = historyItem;
                                        break;
                                    }
                                }
                                // Without a matching history entry the genre is left unchanged and
                                // only the list position moves.
                                if (orgHistoryList != null)
                                {
                                    newListItemPolygon.Property.GenreName = genreName;       // ジャンル情報更新
                                    dicHisLists.Add(0, orgHistoryList);
                                    dicModelItemLists.Add(0, newListItemPolygon);
                                    RefreshPolygonHistoryItems(dicHisLists, dicModelItemLists);
                                    moveMatItem = newListItemPolygon;
                                }
                            }
                            dropPanel.Children.Insert(dropPanel.Children.IndexOf(dummyMatItem), moveMatItem);
                            dropPanel.Children.Remove(dummyMatItem);
                            drExtItem.BringIntoView();

                            // DoEvents processes pending UI work, so the item has been laid out in
                            // its new place before BringIntoView runs.
                            ModelUtility.DoEvents();
                            moveMatItem.BringIntoView();
                            // The new order marks the material list as needing a save.
                            stageChange = true; //　保存が必要
                            break;
                        }
                    }
                    if (isEnd)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// DragEnterのイベント
        /// </summary>
        /// <param name="sender">発行者</param>
        /// <param name="e">イベント引数</param>
        private void DragOverItem(object sender, DragEventArgs e)
        {
            // ドロップ元のmoveMatItem
            ModelListItem moveMatItem = e.Data.GetData(typeof(ModelListItem_Polygon)) as ModelListItem;

            // 一度すべてのダミー材料を削除する
            bool isEnd = false;
            // Any existing placeholder is removed first, so at most one placeholder is present in
            // the panels after this loop. The loop breaks once it has found it.
            foreach (Expander extItem in this.m_MaterialExpanderWrap.Children)
            {
                WrapPanel panel = (WrapPanel)extItem.Content;
                foreach (UIElement element in panel.Children)
                {
                    if (element == dummyMatItem)            // ダミー材料を削除
                    {
                        panel.Children.Remove(element);
                        isEnd = true;
                        break;
                    }
                }
                if (isEnd)
                {
                    break;
                }
            }
            // ドロップ先とドロップ元が同じなら何もしない
            if (sender == moveMatItem)
            {
                return;
            }
            // ドロップ先がダミー材料なら何もしない
            if (sender == dummyMatItem)
            {
                return;
            }

            if (moveMatItem != null)
            {
                // The Move effect is set only when the drag data carries a ModelListItem_Polygon.
                e.Effects = DragDropEffects.Move;
            }

            // ダミー材料をドロップ先のパネルを見つけて挿入する
            isEnd = false;
            foreach (Expander exItem in this.m_MaterialExpanderWrap.Children)
            {
                WrapPanel panel = (WrapPanel)exItem.Content;
                // Hovering over a group header expands that group and appends the placeholder at
                // its end.
                if (exItem.Header == sender)                                   // ドロップ先が拡張パネルの場合
                {
                    exItem.IsExpanded = true;			// 拡張オブジェクトを展開する
                    panel.Children.Add(this.dummyMatItem);
                    return;
                }
                else
                {
                    foreach (UIElement element in panel.Children)
                    {
                        if (element == sender)               // ドロップ先が材料パネルの場合
                        {
                            // Within the item's own panel, a target below the moved item gets the
                            // placeholder after it, and any other target gets it before. For
                            // example, with the item at 1, target 3 puts the placeholder at 4,
                            // while target 0 puts it at 0.
                            bool isBottom = false;
                            if (panel == moveMatItem.Parent && panel.Children.IndexOf(element) > panel.Children.IndexOf(moveMatItem))
                            {
                                isBottom = true;
                            }
                            if (isBottom == false)
                            {
                                // The index is read after the earlier removal, so it reflects the
                                // panel without the placeholder.
                                panel.Children.Insert(panel.Children.IndexOf(element), this.dummyMatItem);      // 上に挿入
                            }
                            else
                            {
                                panel.Children.Insert(panel.Children.IndexOf(element) + 1, this.dummyMatItem);  // 下に挿入
                            }
                            isEnd = true;
                            break;
                        }
                    }
                    if (isEnd)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// DragLeaveイベント
        /// </summary>
        /// <param name="sender">発行者</param>
        /// <param name="e">イベント引数</param>
        private void ClearDropPlaceholder(object sender, DragEventArgs e)
        {
            // ドロップ先のdropMatItem
            ModelListItem dropMatItem = sender as ModelListItem;

            // ドロップ元のmoveMatItem
            ModelListItem moveMatItem = e.Data.GetData(typeof(ModelListItem_Polygon)) as ModelListItem;
            // ドロップ先とドロップ元が同じなら何もしない
            if (dropMatItem == moveMatItem)
            {
                // Leaving the dragged item itself keeps the placeholder where it is.
                return;
            }

            // The first placeholder found is removed and the method returns. An item being left
            // and re-entered therefore shows the placeholder again only through DragOver.
            bool isEnd = false;
            // ダミー材料を削除する
            foreach (Expander exItem in this.m_MaterialExpanderWrap.Children)
            {
                WrapPanel wrapPanel = (WrapPanel)exItem.Content;
                foreach (UIElement element in wrapPanel.Children)
                {
                    if (element == dummyMatItem)
                    {
                        // The return right after Remove stops the enumeration of the collection
                        // that has just changed.
                        wrapPanel.Children.Remove(element);
                        isEnd = true;
                        break;
                    }
                }
                if (isEnd)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// TextBoxにフォーカスをセットする
        /// </summary>
        /// <param name="sender">発行者</param>
        /// <param name="e">イベント</param>
        private void CanvasMouseMove(object sender, MouseEventArgs e)
        {
            // Moving the mouse over a TextBox gives it focus, and any other sender is ignored.
            TextBox tb = sender as TextBox;

            if (tb != null)
            {
                // Focusing the box also raises its GotFocus handler, which selects its text.
                tb.Focus();
            }
        }

        /// <summary>
        /// TextBoxのGotFocusイベント
        /// </summary>
        /// <param name="sender">発行者</param>
        /// <param name="e">イベント</param>
        private void OnTextBoxSelectAll(object sender, RoutedEventArgs e)
        {
            // On focus the whole text is selected, so typing replaces the value.
            TextBox tb = sender as TextBox;

            if (tb != null)
            {
                tb.SelectAll();
            }
        }

        /// <summary>
        /// TextBoxのKeyDownイベント
        /// </summary>
        /// <param name="sender">発行者</param>
        /// <param name="e">イベント</param>
        private void OnTextBoxEnterKey(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control and is marked handled, so the key goes no
            // further.
            if (e.Key == Key.Return)
            {
                UIElement uiElement = sender as UIElement;
                if (uiElement != null)
                {
                    uiElement.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// TextBoxのMouseWheelイベント
        /// </summary>
        /// <param name="sender">発行者</param>
        /// <param name="e">イベント</param>
        private void OnTextBoxMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The wheel nudges only integer text by 1 per event, whatever the delta size. For
            // example, "12" with an upward turn becomes "13". Text such as "1.5" fails the parse
            // and stays as it is.
            TextBox tb = sender as TextBox;

            // A zero delta is ignored.
            if (e.Delta == 0)
            {
                return;
            }

            if (tb != null)
            {
                int newVal = 0;

                if (int.TryParse(tb.Text, out newVal))
                {
                    //WheelDeltaは、ホイールをどれだけ回したかを取得するのに使う
                    if (0 < e.Delta)
                    {
                        newVal++;
                    }
                    else
                    {
                        newVal--;
                    }

                    if (e.Delta != 0)
                    {
                        tb.Text = newVal.ToString();
                        // Marking the event handled keeps the surrounding ScrollViewer from
                        // scrolling on the same wheel turn.
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// ポリゴンを複製する
        /// </summary>
        /// <param name="item">材料選択項目クラス</param>
        /// <returns>2xオブジェクト</returns>
        private ModelObject CreatePolygonFromItem(ModelListItem_Polygon item)
        {
            // The method returns null when the mesh cannot be generated.
            ModelObject Object = null;

            // The mesh key is the image's folder name, a separator, ModelName and the mesh
            // files' extension. For example, ...\Mat\chair.png with ModelName "chair" gives Mat\chair
            // plus the extension.
            string fileName = System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(item.ImagePath)) + StringTable.DirectorySeparator() + item.ModelName + (string)Const.D3ISO;

            // GenerateModel returns a handle, and a negative value means no model.
            int nModelHandle = m_oGlobalMesh.GenerateModel(fileName);
            if (nModelHandle < 0)
            {
                return Object;
            }

            // The mesh info for the handle supplies the vertices, size, colour, specular, weight
            // and price copied onto the new model.
            MeshInfoItem meshInfoItem = m_oGlobalMesh.GetItem(nModelHandle);

            // 複製する
            if (meshInfoItem.SnapVertex == null)
            {
                // Without snap vertices the model is built from MeshDiv. Otherwise it is built
                // from the snap and AABB vertices.
                Object = new PolygonModel(fileName, nModelHandle, meshInfoItem.MeshDiv);
            }
            else
            {
                Object = new PolygonModel(fileName, nModelHandle, meshInfoItem.SnapVertex, meshInfoItem.AABBVertex);
            }
            (Object as PolygonModel).CommentText = item.ModelName;
            (Object as PolygonModel).ModelName = fileName;
            (Object as PolygonModel).ListLine = meshInfoItem.EdgeListID;
            (Object as PolygonModel).Size = meshInfoItem.MeshAABB;
            (Object as PolygonModel).StandardSize = meshInfoItem.MeshAABB;
            (Object as PolygonModel).Diffuse = meshInfoItem.MeshColor;
            (Object as PolygonModel).Specular = meshInfoItem.MeshSpecular;
            (Object as PolygonModel).SpecificGravity = meshInfoItem.MeshWeight;
            (Object as PolygonModel).UnitPrice = meshInfoItem.MeshPrice;
            (Object as PolygonModel).TextureID = 0;
            (Object as PolygonModel).Layer = GetCurrentLayer();

            // The result is a new PolygonModel. ModelName holds the mesh key and CommentText holds
            // the item's name, and it is placed on the current layer with texture 0.
            return Object;
        }

        /// <summary>
        /// 選択中の材料を履歴に追加する
        /// </summary>
        private void AddHistoryItemForSelection()
        {
            // 集成材・松板・合板・円柱・丸板の場合
            if (m_oProductObject.ModelType <= ModelType.eModelTypeRoundBoard)
            {
                // Standard types record the tree item selected in the active tree view. A missing
                // view or selection adds nothing.
                TreeView treeview = GetActiveTreeView();                                        // 共通の処理に使われているTreeViewを持ってくる
                if (treeview == null)
                {
                    return;
                }

                StandardTreeViewItem stackpanel = treeview.SelectedItem as StandardTreeViewItem;     // TreeViewの情報を取り出す
                if (stackpanel == null)
                {
                    return;
                }

                _2xStandard object2xStandard = null;
                // For a material node, the first child's property is used, and an empty node adds
                // nothing.
                if (stackpanel.Type == StandardCategoryType.eTypeMaterial)
                {
                    if (stackpanel.Items.Count > 0)
                    {
                        // The property is read from the first child of the material node.
                        object2xStandard = ((StandardTreeViewItem)stackpanel.Items[0]).Property;      // プロパティをコピー
                    }
                }
                else
                {
                    object2xStandard = stackpanel.Property;      // プロパティをコピー
                }

                if (object2xStandard == null)
                {
                    return;
                }

                // The history entry gets double-click and context-menu handlers before
                // PinHistoryItem places it.
                HistoryMatListItem_STD historyListStanard = new HistoryMatListItem_STD(object2xStandard, false);
                historyListStanard.MouseDoubleClick += this.CreateModelFromHistoryItem;
                historyListStanard.contextMenuItemClicked += HistoryItemContextMenuClicked;    // コンテキストメニュー
                PinHistoryItem(historyListStanard);

                return;
            }

            // 拡張材料の場合
            if (m_oProductObject.ModelType == ModelType.eModelTypeDiyMaterial)
            {
                WrapPanel grid = null;
                // DIY materials use the checked item in stackPanelDiyMaterial, and its
                // DiyMatInfoIndex selects the entry in m_aryDiyMaterialInfoList.
                ModelListItem item = FindCheckedItem(stackPanelDiyMaterial, ref grid, ModelListItemType.eTypeDiyMat);

                if (item == null)
                {
                    return;
                }

                ModelListItem_DiyMat DynItem = item as ModelListItem_DiyMat;
                // The list entry is cast to DiyMaterialInfo with a direct cast.
                DiyMaterialInfo info = (DiyMaterialInfo)m_aryDiyMaterialInfoList[DynItem.DiyMatInfoIndex];
                HistoryMatListItem_DiyMat dynamicHistoryList = new HistoryMatListItem_DiyMat(DynItem, info, false);
                dynamicHistoryList.MouseDoubleClick += this.CreateModelFromHistoryItem;
                dynamicHistoryList.contextMenuItemClicked += HistoryItemContextMenuClicked;    // コンテキストメニュー
                PinHistoryItem(dynamicHistoryList);

                return;
            }

            // ポリゴンまたはブールの場合
            if (m_oProductObject.ModelType == ModelType.eModelTypePolygon || m_oProductObject.ModelType == ModelType.eModelTypeBoolean)
            {
                WrapPanel grid = null;
                // Polygon and boolean types use the checked item in the material groups.
                ModelListItem item = FindCheckedItem(m_MaterialExpanderWrap, ref grid, ModelListItemType.eTypePolygon);
                if (item == null)
                {
                    return;
                }

                ModelListItem_Polygon PolygonItem = (ModelListItem_Polygon)item;
                if (PolygonItem == null)
                {
                    return;
                }

                ModelObject polygonObject = null;
                // 製品データの新規登録時 材料上本来のジャンル情報ではないので修正を行う
                if (string.IsNullOrEmpty(PolygonItem.Property.GenreName))
                {
                    // An empty genre is filled from the title of the group whose panel holds the
                    // item. The first matching group wins.
                    foreach (Expander expander in this.m_MaterialExpanderWrap.Children)
                    {
                        WrapPanel panel = (WrapPanel)expander.Content;
                        if (panel.Children.Contains(PolygonItem))
                        {
                            EditableTitleGrid expanderHeader = expander.Header as EditableTitleGrid;
                            PolygonItem.Property.GenreName = expanderHeader.Title;     // ジャンル情報変更
                            break;
                        }
                    }
                }
                // A plain polygon item rebuilds its mesh key through Path.Combine. The name part
                // comes from the image file name without its extension, not from ModelName as in
                // CreatePolygonFromItem.
                if (PolygonItem.Type == ModelListItemType.eTypePolygon)
                {
                    string folderName = System.IO.Path.GetDirectoryName(PolygonItem.ImagePath);
                    string fileName = System.IO.Path.GetFileNameWithoutExtension(PolygonItem.ImagePath);
                    // モデルデータ設定
                    string name = System.IO.Path.Combine(System.IO.Path.GetFileName(folderName), fileName + (string)Const.D3ISO);
                    // A negative handle ends the method without adding a history entry.
                    int nModelHandle = m_oGlobalMesh.GenerateModel(name);
                    if (nModelHandle < 0)
                    {
                        return;
                    }
                    MeshInfoItem meshInfoItem = m_oGlobalMesh.GetItem(nModelHandle);

                    // 複製する
                    if (meshInfoItem.SnapVertex == null)
                    {
                        // The constructor is chosen the same way as in CreatePolygonFromItem,
                        // based on whether SnapVertex is null.
                        polygonObject = new PolygonModel(name, nModelHandle, meshInfoItem.MeshDiv);
                    }
                    else
                    {
                        polygonObject = new PolygonModel(name, nModelHandle, meshInfoItem.SnapVertex, meshInfoItem.AABBVertex);
                    }
                    polygonObject.CommentText = PolygonItem.ModelName;
                    polygonObject.Size = meshInfoItem.MeshAABB;
                    polygonObject.StandardSize = meshInfoItem.MeshAABB;
                    polygonObject.Diffuse = meshInfoItem.MeshColor;
                    polygonObject.Specular = meshInfoItem.MeshSpecular;
                    polygonObject.SpecificGravity = meshInfoItem.MeshWeight;
                    polygonObject.UnitPrice = meshInfoItem.MeshPrice;
                }
                else
                {
                    // Other polygon list items become a BooleanModel copy of their imported part
                    // object.
                    polygonObject = new BooleanModel((ModelObject)PolygonItem.InportPartObject);
                }

                HistoryMatListItem_Polygon polygonHistoryList = null;
                if (polygonObject != null)
                {
                    polygonHistoryList = new HistoryMatListItem_Polygon(PolygonItem, polygonObject, false);
                }
                if (polygonHistoryList != null)
                {
                    polygonHistoryList.MouseDoubleClick += this.CreateModelFromHistoryItem;
                    polygonHistoryList.contextMenuItemClicked += HistoryItemContextMenuClicked;    // コンテキストメニュー
                    PinHistoryItem(polygonHistoryList);
                }

                return;
            }
        }

        /// <summary>
        /// StandardPartsのStandardPaTreeから材料リストに登録されているIDを取得する
        /// </summary>
        /// <param name="_standardPaTree">スタック材料リストパネル</param>
        /// <returns>材料リストパネルに登録しているIDのみ</returns>
        private Dictionary<int, HistoryMatListItems> BuildHistoryFromTree(StandardTreeViewItem _standardPaTree)
        {
            // Keys are child positions in the tree. Only children whose ObjectID matches an entry
            // in m_aryDeleteObj get a key, so gaps are possible: with three children where only
            // the second matches, the result is {1: entry}.
            Dictionary<int, HistoryMatListItems> idList = new Dictionary<int, HistoryMatListItems>();

            int count = 0;

            foreach (StandardTreeViewItem matpanel in _standardPaTree.Items)
            {
                // The temporary entry is built only to compute the child's ObjectID. The first
                // match in m_aryDeleteObj is kept.
                HistoryMatListItem_STD tmpHistoryList = new HistoryMatListItem_STD(matpanel.Property, false);      // 一時保存ファイル整合処理用
                foreach (HistoryMatListItems historyList in m_aryDeleteObj)
                {
                    if (tmpHistoryList.ObjectID == historyList.ObjectID)
                    {
                        idList.Add(count, historyList);
                        break;
                    }
                }
                // The position counts every child, matched or not, so the keys line up with tree
                // indices.
                count++;
            }
            return idList;
        }

        /// <summary>
        /// StandardPartsの材料リストに登録されている項目を新しい材料情報で作り直す
        /// </summary>
        /// <param name="_standardPaTree">スタック材料リストパネル</param>
        /// <param name="idList">idリスト</param>
        /// <returns></returns>
        private Dictionary<int, HistoryMatListItems> RemapHistoryItems(StandardTreeViewItem _standardPaTree, Dictionary<int, HistoryMatListItems> idList)
        {
            // Each key in idList is paired with the tree child at the same position. The tree must
            // keep the order it had when idList was built, or entries attach to different
            // children.
            Dictionary<int, HistoryMatListItems> pastIdList = new Dictionary<int, HistoryMatListItems>();
            int count = 0;

            foreach (StandardTreeViewItem matpanel in _standardPaTree.Items)
            {
                if (idList.ContainsKey(count))
                {
                    HistoryMatListItems oldEntry = idList[count];
                    // The new entry comes from the child's current property and keeps the old
                    // entry's IsPinned value.
                    HistoryMatListItem_STD std = new HistoryMatListItem_STD(matpanel.Property, oldEntry.IsPinned);
                    pastIdList.Add(count, std);
                }
                count++;
            }
            // Positions missing from idList are left out, so the result has the same keys as
            // idList wherever the tree still has that many children.
            return pastIdList;
        }
    }
}
