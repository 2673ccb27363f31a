/*
 * Builds and drives the material side panel of the main window. Setup fills one tree per standard
 * kind from the _2xStandard manager, builds grouped DIY material buttons and starts the polygon
 * list. The field _tmpModelType holds the current kind: the type buttons and the trees set it, and
 * UpdatePropertyPanel, ShowDiyMaterialModel or ShowPolygonModel then refresh the fields and the
 * preview for that kind. The edit-mode toggle swaps the list panel and the edit panel and picks
 * which picker rows show. The add-material, add-size and copy handlers change the active tree, and
 * the last two set _isEdited.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Fluent;
using OpenTK;
using MenuItem = System.Windows.Controls.MenuItem;

namespace caDiy3D
{
    public partial class MainWindow : RibbonWindow
    {
        #region 初期化

        //----------------------------------------------------------------------
        // [ 概 要 ] 材料一覧の初期化
        //----------------------------------------------------------------------
        private void InitializeControls()
        {

            FillSizePresetMenu(_2xStandard);
            standardTextureComboBox.ItemsSource = global::App.Strings.TextureCatalog.texNames;
            standardTextureComboBox.SelectedIndex = 0;

            // Each index from zero up to the enum's name count is cast to StandardType. A value
            // with no case in PopulateStandardTreeView reaches its default branch and adds
            // nothing.
            for (var i = 0; i < Enum.GetNames(typeof (StandardType)).Length; ++i)
            {
                // Each call clears its tree before filling it, so running this loop again rebuilds
                // the trees instead of appending to them.
                PopulateStandardTreeView((StandardType) i, _2xStandard);
            }

            // The field is passed by ref, and the method swaps in a brand-new list. Inside that
            // call the ref parameter and diyMaterialList are therefore the same variable.
            InitializeStandardDiyMaterialList(_2xStandard.ListDiyMaterial, ref diyMaterialList);

            InitializeStandardPolygonList();

            toggleButtonMaterialList.IsChecked = true;
            // The add-object tab's header tells whether a chosen part is added or replaces the
            // selection: the window starts adding.
            TabStandard.Header = Properties.Resources.mainmenuTISetAddObj;
            // modelTypePicker's index is taken straight from the ModelType value, so the picker's
            // rows must follow the enum order.
            _tmpModelType = ModelType.eModelTypeLumber;
            modelTypePicker.SelectedIndex = (int) _tmpModelType;

            // The panel toggle handler is called directly with a dummy sender. This applies the
            // current edit-mode layout and refreshes the preview for the lumber kind chosen just
            // above.
            OnPanelToggleClick(new object(), new RoutedEventArgs());

            LoadHistoryList();

            // _isEdited starts false after setup. The add-size and copy handlers set it to true.
            _isEdited = false;

            // A Windows Forms timer that is created disabled. diyMaterialTimer_Tick runs every 500
            // ms only once Enabled is set to true.
            _diyMaterialTimer = new System.Windows.Forms.Timer();
            _diyMaterialTimer.Enabled = false;
            _diyMaterialTimer.Interval = 500;
            _diyMaterialTimer.Tick += diyMaterialTimer_Tick;
            _isPageShow = false;
        }

        /// <summary>
        /// Builds a two-level tree. Each distinct Text becomes a material node, and every standard
        /// becomes a size node under the material with the same Text. For example, the list [A 2x4,
        /// A 2x6, B 1x4] gives A with two sizes and B with one. The material node holds a copy of
        /// the first standard seen with that name.
        /// </summary>
        private void PopulateStandardTreeView(StandardType mode_type, _2xStandardManager standard_manager)
        {
            // These starting values are placeholders: every case replaces both, and any other kind
            // returns before they are used.
            var tree_view = new TreeView();
            var standard_list = new List<_2xStandard>();


            switch (mode_type)
            {
                case StandardType.eStandardTypeLumber:
                    tree_view = treeViewLumberMaterial;
                    standard_list = standard_manager.ListLumber;
                    break;

                case StandardType.eStandardTypePineBoard:
                    tree_view = treeViewPineBoardMaterial;
                    standard_list = standard_manager.ListPineBoard;
                    break;

                case StandardType.eStandardTypePlywood:
                    tree_view = treeViewPlywoodMaterial;
                    standard_list = standard_manager.ListPlywood;
                    break;

                case StandardType.eStandardTypeCylinder:
                    tree_view = treeViewCylinderMaterial;
                    standard_list = standard_manager.ListCylinder;
                    break;

                case StandardType.eStandardTypeRoundBoard:
                    tree_view = treeViewRoundBoardMaterial;
                    standard_list = standard_manager.ListRoundBoard;
                    break;
                default:
                    return;
            }

            // Clearing first makes repeated calls replace the tree's content rather than add
            // duplicates.
            tree_view.Items.Clear();

            foreach (var standard in standard_list)
            {
                var kind_found = false;

                // This is a linear search over the material nodes already added, matched by title.
                // The cost grows with the number of standards times the number of distinct names.
                foreach (StandardTreeViewItem mat_item in tree_view.Items)
                {
                    if (mat_item.Title == standard.Text)
                    {
                        var size_item = new StandardTreeViewItem(standard, StandardCategoryType.eTypeSize);
                        // Double-clicking a size node goes to the add-object handler.
                        size_item.MouseDoubleClick += OnAddObjectToggleClick;

                        mat_item.Items.Add(size_item);

                        kind_found = true;

                        break;
                    }
                }

                // The first standard with a given name creates the material node. The cast assumes
                // the header is a StackPanel whose second child is the EditableTitleGrid, so that
                // renaming reaches standardMaterialName_EditClosing.
                if (kind_found == false)
                {
                    var mat_item = new StandardTreeViewItem(new _2xStandard(standard), StandardCategoryType.eTypeMaterial);
                    ((EditableTitleGrid)((StackPanel)mat_item.Header).Children[1]).EditClosing += standardMaterialName_EditClosing;

                    tree_view.Items.Add(mat_item);

                    var size_item = new StandardTreeViewItem(standard, StandardCategoryType.eTypeSize);
                    size_item.MouseDoubleClick += OnAddObjectToggleClick;

                    mat_item.Items.Add(size_item);

                    // New material nodes open expanded, so their sizes are visible at once.
                    mat_item.IsExpanded = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds the DIY material panel from scratch. The table from DiyMaterialTable fills a
        /// new list. Each entry becomes a button whose index is its position in that list. Then the
        /// user's custom materials are appended to the same list and shown in the matching groups.
        /// </summary>
        public void InitializeStandardDiyMaterialList(
            List<DiyMaterialInfo> standard_diy_list,
            ref List<DiyMaterialInfo> diy_material_list)
        {
            diy_material_list = new List<DiyMaterialInfo>();

            DiyMaterialTable.SetMaterialTable(ref diy_material_list);

            var wrap_panel = (WrapPanel)null;
            // wrap_panel is assigned the first time an entry's Group differs from current_group.
            // Buttons are then added to the most recently created group panel.
            var current_group = "";

            // Existing expanders are removed so a rebuild does not duplicate groups.
            stackPanelDiyMaterial.Children.Clear();

            for (var name_no = 0; name_no < diy_material_list.Count; ++name_no)
            {
                var diy_material_info = diy_material_list[name_no];

                //グループ新規作成
                if (diy_material_info.Group != current_group)
                {
                    // A new expander is started whenever Group differs from the previous entry's
                    // group. Entries of one group must be next to each other in the table; a group
                    // split into two runs gets two expanders.
                    current_group = diy_material_info.Group;

                    var expander_header = new TextBlock();
                    // AddDiyMaterialItems later finds groups by comparing this header text,
                    // trimmed, with a group name.
                    expander_header.Text = Properties.Resources.mainMenuLineGroup + current_group;
                    expander_header.FontSize = 16.0;
                    expander_header.FontWeight = FontWeights.Bold;
                    expander_header.Margin = new Thickness(4.0, 0.0, 2.0, 0.0);
                    var expander = new Expander();
                    expander.Header = expander_header;
                    expander.IsExpanded = true;

                    wrap_panel = new WrapPanel();
                    expander.Content = wrap_panel;

                    stackPanelDiyMaterial.Children.Add(expander);
                }

                //ボタン作成
                var diy_button = CreateDiyMaterialItem(diy_material_info, name_no, false);
                // name_no is both the loop position and the button's DiyMatInfoIndex. Each table
                // button therefore points back to its own entry in diy_material_list.
                wrap_panel.Children.Add(diy_button);
            }


            //標準+追加順にDB格納
            AddDiyMaterialItems(standard_diy_list, ref diyMaterialList);

            SetModelListPropertyEdit(ModelType.eModelTypeDiyMaterial, null, null);
        }


        /// <summary>
        /// Appends each custom material to the list and creates a custom-flagged button indexed to
        /// its new position. The material type is mapped to a group name, and the button goes into
        /// the first expander whose trimmed header text equals that name. A type the switch does
        /// not list keeps an empty group name, so its button is placed only if some header trims to
        /// an empty string.
        /// </summary>
        private void AddDiyMaterialItems(
            List<DiyMaterialInfo> standard_diy_list,
            ref List<DiyMaterialInfo> diy_material_list)
        {
            //ユーザカスタムDIY材料セット
            foreach (var diy_material in standard_diy_list)
            {
                // The entry is added before the button is made, so Count - 1 is the index of this
                // very entry.
                diy_material_list.Add(diy_material);

                //ボタン作成
                var diy_button = CreateDiyMaterialItem(diy_material, diy_material_list.Count - 1, true);

                var group_name = "";

                switch (diy_material.Type)
                {
                    case DiyMaterialType.diyMatTypeWireMesh1:
                    case DiyMaterialType.diyMatTypeWireMesh2:
                    case DiyMaterialType.diyMatTypeWireMesh3:
                        group_name = Properties.Resources.grpDiyMatMetalNet;
                        break;
                    case DiyMaterialType.diyMatTypeWaveBoard1:
                    case DiyMaterialType.diyMatTypeWaveBoard2:
                        group_name = Properties.Resources.grpdiyMatWaveBoard;
                        break;
                    case DiyMaterialType.diyMatTypeSteelMaterial1:
                        group_name = Properties.Resources.grpdiyMatSteelAngle;
                        break;
                    case DiyMaterialType.diyMatTypeSteelMaterial2:
                        group_name = Properties.Resources.grpdiyMatSteelFlatbar;
                        break;
                    case DiyMaterialType.diyMatTypeSteelMaterial3:
                        group_name = Properties.Resources.grpdiyMatSteelPipe;
                        break;
                    case DiyMaterialType.diyMatTypeSteelMaterial5:
                        group_name = Properties.Resources.grpdiyMatSteel_h;
                        break;
                    case DiyMaterialType.diyMatTypeSteelMaterial6:
                        group_name = Properties.Resources.grpdiyMatSteel_c;
                        break;
                    case DiyMaterialType.diyMatTypeSteelMaterial7:
                        group_name = Properties.Resources.grpdiyMatSteel_t;
                        break;
                    case DiyMaterialType.diyMatTypeAlumiMaterial1:
                        group_name = Properties.Resources.grpdiyMatAlumiAngle;
                        break;
                    case DiyMaterialType.diyMatTypeAlumiMaterial2:
                        group_name = Properties.Resources.grpdiyMatAlumiFlatbar;
                        break;
                    case DiyMaterialType.diyMatTypeAlumiMaterial3:
                        group_name = Properties.Resources.grpdiyMatAlumiPipe;
                        break;
                    case DiyMaterialType.diyMatTypeAlumiMaterial4:
                        group_name = Properties.Resources.grpdiyMatAlumiChannel;
                        break;
                }

                // Every child is cast to Expander. This holds because the panel is rebuilt with
                // one Expander per group.
                foreach (Expander expander in stackPanelDiyMaterial.Children)
                {
                    if (((TextBlock)expander.Header).Text.Trim() == group_name)
                    {
                        var diy_item = expander.Content;

                        ((WrapPanel)diy_item).Children.Add(diy_button);

                        // Only the first matching group receives the button.
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Makes one DIY material button. Its image is "&lt;exe
        /// folder&gt;\image\&lt;ImageName&gt;.png", or NoImage.png in the same folder when that
        /// file does not exist. is_custom chooses between the plain and the custom item type.
        /// </summary>
        private ModelListItem_DiyMat CreateDiyMaterialItem(DiyMaterialInfo diy_material_info, int index, bool is_custom)
        {
            var path = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\image\" + diy_material_info.ImageName + ".png";

            if (!File.Exists(path))
            {
                path = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\image\NoImage.png";
            }

            // Both branches below assign item_type, so this starting value is always replaced.
            var item_type = ModelListItemType.eTypeDiyMat;

            if (is_custom == false)
            {
                item_type = ModelListItemType.eTypeDiyMat;
            }
            else
            {
                item_type = ModelListItemType.eTypeDiyMatCustom;
            }

            var model_list_diy_material = new ModelListItem_DiyMat(item_type);

            model_list_diy_material.ImagePath = path;
            model_list_diy_material.ModelName = diy_material_info.Name;
            model_list_diy_material.ToolTip = diy_material_info.Name;
            // DiyMatInfoIndex is how the button refers back to its DiyMaterialInfo in
            // diy_material_list.
            model_list_diy_material.DiyMatInfoIndex = index;

            // Only types whose enum value is below diyMatTypeWireMesh1 get the mouse-down and
            // double-click handlers. Wire-mesh types and every type after them in the enum get
            // neither.
            if (diy_material_info.Type < DiyMaterialType.diyMatTypeWireMesh1)
            {
                model_list_diy_material.MouseDown += BaseParts_MouseDown;
                model_list_diy_material.MouseDoubleClick += OnAddObjectToggleClick;
            }

            return model_list_diy_material;
        }

        public void InitializeStandardPolygonList()
        {
            polygonMakerActivation.TryActivate(this);
        }

        /// <summary>
        /// Builds a polygon group expander whose header is an editable title. Renaming goes to
        /// standardPolygonName_EditClosing, and the drag handlers let items be dropped onto the
        /// header. The given WrapPanel becomes the content, so items added to it later appear in
        /// this group.
        /// </summary>
        private Expander CreateMaterialGroupExpander(string title, ref WrapPanel listContents)
        {
            var header = new EditableTitleGrid(title);
            header.EditClosing += standardPolygonName_EditClosing;
            header.PreviewDragEnter += DragOverItem;
            header.PreviewDragLeave += ClearDropPlaceholder;
            header.PreviewDrop += DropItemOnList;

            return new Expander
                        {
                            Header = header,
                            IsExpanded = true,
                            Content = listContents
                        };
        }

        /// <summary>
        /// Turns a stored polygon standard into a list item. An entry with a mesh gets its own
        /// BooleanModel, built from a fresh vertex array and a new FaceInfo made from each face.
        /// The item keeps a copy of the standard in Property and is wired for selection, adding,
        /// visibility and drag-and-drop reordering.
        /// </summary>
        private ModelListItem_Polygon CreatePolygonItem(_2xStandardInportModel standard)
        {
            // Both branches below replace this instance with one constructed for the correct item
            // type.
            var polygon = new ModelListItem_Polygon();

            // A null mesh marks a plain polygon entry; otherwise it is an imported part that gets
            // its own BooleanModel.
            if (standard.MeshVertex == null)
            {
                polygon = new ModelListItem_Polygon(ModelListItemType.eTypePolygon);
            }
            else
            {
                polygon = new ModelListItem_Polygon(ModelListItemType.eTypePolygonInport);

                var part_model = new BooleanModel();

                part_model.CommentText = standard.Text;
                part_model.TextureID = standard.TextureNo;
                part_model.SpecificGravity = standard.SpecificGravity;
                part_model.Size = standard.Size;
                part_model.UnitPrice = standard.UnitPrice;
                part_model.Diffuse = standard.Diffuse;
                part_model.OriginalModelType = ModelType.eModelTypePolygon;

                part_model.SnapVertex = standard.SnapVertex;

                // The vertices go into a new array of the same length, so the part model does not
                // share the standard's vertex array.
                part_model.MeshVertex = new Vector3[standard.MeshVertex.Length];
                standard.MeshVertex.CopyTo(part_model.MeshVertex, 0);

                // A new face list is filled with FaceInfo objects built from the standard's faces,
                // rather than reusing the standard's list.
                part_model.MeshFaceInfo = new List<FaceInfo>();
                foreach (var faceInfo in standard.MeshFaceInfo)
                {
                    part_model.MeshFaceInfo.Add(new FaceInfo(faceInfo));
                }


                
                // The display list is created first, and then SetSurfaceArea_AABB runs on the
                // finished mesh.
                part_model.CreateBooleanDisplayList();
                part_model.SetSurfaceArea_AABB(true, true);
                
               
                polygon.InportPartObject = part_model;
            }

            // Property holds a new _2xStandardInportModel built from the standard, not the
            // standard itself.
            polygon.Property = new _2xStandardInportModel(standard);

            polygon.ModelName = standard.Text;
            polygon.ImagePath = standard.ImagePath;
            // The item's visibility checkbox starts from the stored ItemVisibled flag.
            // UpdateItemVisibility uses that checkbox to hide items in list mode.
            polygon.CheckBoxVisibility.IsChecked = standard.ItemVisibled;
            polygon.ToolTip = polygon.ModelName;
            polygon.MouseDown += PolygonItemSelected;
            polygon.MouseDoubleClick += OnAddObjectToggleClick;
            polygon.MouseLeftButtonDown += OnItemMouseDown;
            polygon.MouseLeftButtonUp += OnItemMouseUp;
            polygon.PreviewDragEnter += DragOverItem;
            polygon.PreviewDragLeave += ClearDropPlaceholder;
            polygon.PreviewDrop += DropItemOnList;
            // Mouse movement over the item goes to CanvasMouseDown. Together with the preview-drag
            // and QueryContinueDrag handlers, this wires the item into reordering by drag.
            polygon.PreviewMouseMove += CanvasMouseDown;
            polygon.QueryContinueDrag += OnQueryDragContinue;
            polygon.CheckBoxClick += VisibleBtn_CheckBoxClick;
            
            return polygon;
        }

        /// <summary>
        /// Collects the distinct Size.Z values of the lumber, pine board, plywood and cylinder
        /// lists, each times 1000, and sorts them ascending. For example, Z values 0.038, 0.038 and
        /// 0.012 give [12, 38]. Round boards are not included. IndexOf compares floats exactly, so
        /// two values that differ only by float rounding are both kept.
        /// </summary>
        private List<float> GetDistinctThicknesses()
        {
            var thickness_list = new List<float>();

            var thickness = 0.0f;

            foreach (var standard in _2xStandard.ListLumber)
            {
                // The Z size is multiplied by 1000, the same factor the size text boxes use for
                // display.
                thickness = standard.Size.Z * 1000.0f;
                if (thickness_list.IndexOf(thickness) < 0)
                {
                    thickness_list.Add(thickness);
                }
            }

            foreach (var standard in _2xStandard.ListPineBoard)
            {
                thickness = standard.Size.Z * 1000.0f;

                if (thickness_list.IndexOf(thickness) < 0)
                {
                    thickness_list.Add(thickness);
                }
            }

            foreach (var standard in _2xStandard.ListPlywood)
            {
                thickness = standard.Size.Z*1000.0f;

                if (thickness_list.IndexOf(thickness) < 0)
                {
                    thickness_list.Add(thickness);
                }
            }

            foreach (var standard in _2xStandard.ListCylinder)
            {
                thickness = standard.Size.Z * 1000.0f;

                if (thickness_list.IndexOf(thickness) < 0)
                {
                    thickness_list.Add(thickness);
                }
            }

            // Sorting happens after all four lists are merged, so the result is ascending no
            // matter which list each value came from.
            thickness_list.Sort();

            return thickness_list;
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// Refreshes the preview for the current kind. The comparison assumes the five tree kinds
        /// come first in ModelType, up to eModelTypeRoundBoard. For the DIY and polygon kinds no
        /// tree applies, so their own display methods run instead.
        /// </summary>
        private void RefreshCurrentView()
        {
            if (_tmpModelType <= ModelType.eModelTypeRoundBoard)
            {
                var tree_view = GetActiveTreeView();
                UpdatePropertyPanel(tree_view);
            }
            else if (_tmpModelType == ModelType.eModelTypeDiyMaterial)
            {
                ShowDiyMaterialModel(null);
            }
            else if (_tmpModelType == ModelType.eModelTypePolygon)
            {
                ShowPolygonModel(false, true, null);
            }
        }

        //----------------------------------------------------------------------
        // [ 概 要 ] 材料ツリー選択変更イベント
        //----------------------------------------------------------------------
        private void DiyTransparencyChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            //----------------------------------------
            var tree_view = (TreeView)sender;
            // The sender is cast to TreeView, so this handler must only be attached to the
            // material trees.
            UpdatePropertyPanel(tree_view);
        }

        /// <summary>
        /// Refreshes the size and property fields and the preview from a tree's selection. It first
        /// syncs _tmpModelType to the tree and relabels the size fields for that kind. With no
        /// selection, it picks the first available size or clears everything. With a selection, it
        /// fills the fields, enables the matching buttons and hands a copy of the chosen size to
        /// ReplaceObjectFromStandard.
        /// </summary>
        private void UpdatePropertyPanel(TreeView tree_view)
        {
            if (tree_view == null)
            {
                return;
            }

            // The tree in use decides the kind that the edit buttons and the history work on.
            var tree_no = Array.IndexOf(new[] { treeViewLumberMaterial, treeViewPineBoardMaterial, treeViewPlywoodMaterial, treeViewCylinderMaterial, treeViewRoundBoardMaterial }, tree_view);
            // The array position is cast to ModelType. This relies on the enum's first five values
            // following the same order: lumber, pine board, plywood, cylinder, round board. A tree
            // not in the array leaves _tmpModelType unchanged.
            if (tree_no >= 0)
            {
                _tmpModelType = (ModelType)tree_no;
                modelTypePicker.SelectedIndex = tree_no;
            }

            // The first three kinds are boxes, labelled thickness and length with both extra size
            // rows shown. Cylinders show diameter and length; round boards show diameter and
            // thickness. Both round kinds hide gridSize0_3. gridSize0_1 is only ever made visible
            // here, never hidden.
            if (_tmpModelType <= ModelType.eModelTypePlyWood)
            {
                labelName.Content = Properties.Resources.mainMenuaddObjlblThicknessWithUnit;
                labelSize2.Content = Properties.Resources.mainMenuaddObjlblLengthwithUnit;
                gridSize0_3.Visibility = Visibility.Visible;
                gridSize0_1.Visibility = Visibility.Visible;
            }
            else if (_tmpModelType == ModelType.eModelTypeCylinder)
            {
                labelName.Content = Properties.Resources.MainWindowStandarddiamete;
                labelSize2.Content = Properties.Resources.mainMenuaddObjlblLengthwithUnit;
                gridSize0_3.Visibility = Visibility.Collapsed;
            }
            else if (_tmpModelType == ModelType.eModelTypeRoundBoard)
            {
                labelName.Content = Properties.Resources.MainWindowStandarddiamete;
                labelSize2.Content = Properties.Resources.mainMenuaddObjlblThicknessWithUnit;
                gridSize0_3.Visibility = Visibility.Collapsed;
            }

            gridStandardSize.Visibility = Visibility.Visible;
            standardPropertyGrid.Visibility = Visibility.Collapsed;

            var standard_item = tree_view.SelectedItem as StandardTreeViewItem;

            // With nothing selected, the first material that has a size gets that size selected,
            // and the method returns right away. The fields are then filled only if that selection
            // change runs this method again.
            if (standard_item == null)
            {
                //----------------------------------------
                // 選択項目がない場合は起動直後の初期化に使用
                //----------------------------------------
                if (TabStandard.Header == Properties.Resources.mainTabObjectHeaderObjRep)
                {
                    // While the tab header shows the replace-object text, no size is picked
                    // automatically, and fields and preview are left as they are.
                    return;
                }
                //----------------------------------------

                foreach (StandardTreeViewItem mat_item in tree_view.Items)
                {
                    if (mat_item.Items.Count > 0)
                    {
                        var size_item = mat_item.Items[0] as StandardTreeViewItem;
                        size_item.IsSelected = true;
                        mat_item.BringIntoView();
                        return;
                    }
                }

                // This point is reached only when no material in the tree has any size. In edit
                // mode, every edit control is disabled and every field is reset.
                if (toggleButtonEditMode.IsChecked == true)
                {
                    propertyEditExpander.IsEnabled = false;
                    standardCopyButton.IsEnabled = false;
                    lsd_gn_size.IsEnabled = false;
                    gn_count.IsEnabled = false;
                    btnAppendLine.IsEnabled = false;
                    standardDeleteButton.IsEnabled = false;
                    polygonSetBtn.IsEnabled = false;
                    standardTextName.Text = "";
                    standardTextureComboBox.SelectedIndex = 0;
                    textureComboBox.SelectedIndex = 0;
                    standardImage.Source = null;
                    textBoxThickness.Text = "";
                    textBoxLength.Text = "";
                    textBoxDepth.Text = "";
                    textBoxPrice.Text = "";
                    textBoxWeight.Text = "";
                }

                // FinalizeGL runs on the old preview object before the reference is dropped, and
                // the view is then redrawn without it.
                if (_tmpStandard != null)
                {
                    _tmpStandard.FinalizeGL();
                }
                _tmpStandard = null;

                ActivateGLControl(RenderMode.RENDER_SCREEN, _leftRotate, _rightRotate, false);

                return;
            }

            propertyEditExpander.IsEnabled = true;
            lsd_gn_size.IsEnabled = true;
            gn_count.IsEnabled = true;
            btnAppendLine.IsEnabled = true;

            // Finds the material that holds the selected size and scrolls both into view. The
            // found flag stops the outer loop once the size is located. A selected material node
            // matches no size, so nothing is scrolled.
            var found = false;
            foreach (StandardTreeViewItem mat_item in tree_view.Items)
            {
                if (found)
                {
                    break;
                }

                foreach (StandardTreeViewItem size_item in mat_item.Items)
                {
                    if (size_item == standard_item)
                    {
                        found = true;

                        mat_item.BringIntoView();
                        size_item.BringIntoView();

                        break;
                    }
                }
            }

            // A material node previews its first size. A material with no sizes leaves this null,
            // which clears the fields and the preview further down.
            _2xStandard tmp_standard = null;

            if (standard_item.Type == StandardCategoryType.eTypeMaterial)
            {
                if (standard_item.Items.Count > 0)
                {
                    var size_item = standard_item.Items[0] as StandardTreeViewItem;
                    tmp_standard = size_item.Property;
                }
            }
            else
            {
                tmp_standard = standard_item.Property;
            }

            if (toggleButtonEditMode.IsChecked == true)
            {
                // The name, texture, image and colour come from the selected node's own Property.
                // For a material node, that is the copy made when the node was created.
                standardTextName.Text = standard_item.Property.Text;
                standardTextureComboBox.SelectedIndex = standard_item.Property.TextureNo;
                SetImage(standard_item.Property.ImagePath, standardImage, standard_item.Property.StandardType);

                var diffuse = standard_item.Property.Diffuse;
                // Each diffuse channel is expected in 0 to 1. It is scaled to a byte and
                // truncated, so 0.5 becomes 127.
                ApplyDiyColor(System.Windows.Media.Color.FromRgb((byte)(diffuse.R * 255), (byte)(diffuse.G * 255), (byte)(diffuse.B * 255)));

                // A material node allows copy and delete. A size node allows adding a material and
                // setting a polygon.
                if (standard_item.Type == StandardCategoryType.eTypeMaterial)
                {
                    standardAddMaterialButton.IsEnabled = false;
                    standardCopyButton.IsEnabled = true;
                    standardDeleteButton.IsEnabled = true;
                    polygonSetBtn.IsEnabled = false;
                }
                else
                {
                    standardAddMaterialButton.IsEnabled = true;
                    standardCopyButton.IsEnabled = false;
                    standardDeleteButton.IsEnabled = false;
                    polygonSetBtn.IsEnabled = true;
                }

                // Cut and Copy in the tree's context menu work only on materials. Every menu item
                // must have a Tag, because Tag.ToString() is called on each one.
                foreach (MenuItem menu_item in tree_view.ContextMenu.Items)
                {
                    if (menu_item.Tag.ToString() == Properties.Resources.standardContextMenuCutTag ||
                        menu_item.Tag.ToString() == Properties.Resources.standardContextMenuCopyTag)
                    {
                        menu_item.IsEnabled = standard_item.Type == StandardCategoryType.eTypeMaterial;
                    }
                }

                if (tmp_standard != null)
                {
                    // The fields map Y to thickness, X to length and Z to depth. Each is
                    // multiplied by 1000 and rounded to three decimals.
                    textBoxThickness.Text = Math.Round(tmp_standard.Size.Y * 1000.0f, 3).ToString();
                    textBoxLength.Text = Math.Round(tmp_standard.Size.X * 1000.0f, 3).ToString();
                    textBoxDepth.Text = Math.Round(tmp_standard.Size.Z * 1000.0f, 3).ToString();
                    textBoxPrice.Text = tmp_standard.UnitPrice.ToString();

                    // Box kinds show weight as X*Y*Z*1000000*SpecificGravity, rounded to a whole
                    // number. For example, 0.038 x 0.089 x 1.82 with gravity 0.5 gives 3077.62,
                    // shown as 3078. The kind is read from the selected node's Property.
                    if (standard_item.Property.Type <= ModelType.eModelTypePlyWood)
                    {
                        textBoxWeight.Text =
                            Math.Round(tmp_standard.Size.X*tmp_standard.Size.Y*tmp_standard.Size.Z*1000000.0f*
                                       tmp_standard.SpecificGravity).ToString();
                    }
                    else
                    {
                        // Round kinds treat X as the diameter:
                        // pi*(X/2)^2*Z*1000000*SpecificGravity, rounded. Math.Round with no digits
                        // rounds exact halves to the even number.
                        textBoxWeight.Text =
                            Math.Round(Math.Pow(tmp_standard.Size.X/2.0f, 2)*Math.PI*tmp_standard.Size.Z*
                                       1000000.0f*tmp_standard.SpecificGravity).ToString();
                    }
                }
                else
                {
                    textBoxThickness.Text = "";
                    textBoxLength.Text = "";
                    textBoxDepth.Text = "";
                    textBoxPrice.Text = "";
                    textBoxWeight.Text = "";
                }
            }

            if (tmp_standard != null)
            {
                // ReplaceObjectFromStandard is called only after _currentStandard holds a fresh
                // copy of the chosen size, so tree data is not shared with the preview.
                _currentStandard = new _2xStandard(tmp_standard);
                ReplaceObjectFromStandard();
            }
            else
            {
                if (_tmpStandard != null)
                {
                    _tmpStandard.FinalizeGL();
                }
                _tmpStandard = null;

                ActivateGLControl(RenderMode.RENDER_SCREEN, _leftRotate, _rightRotate, false);
            }
        }

        /// <summary>
        /// Returns the tree for the current kind. The DIY and polygon kinds have no tree and return
        /// null, and every caller here returns or skips on null. An unlisted value falls back to
        /// the lumber tree.
        /// </summary>
        private TreeView GetActiveTreeView()
        {
            switch (_tmpModelType)
            {
                case ModelType.eModelTypeLumber:
                    return treeViewLumberMaterial;

                case ModelType.eModelTypePineBoard:
                    return treeViewPineBoardMaterial;

                case ModelType.eModelTypePlyWood:
                    return treeViewPlywoodMaterial;

                case ModelType.eModelTypeCylinder:
                    return treeViewCylinderMaterial;

                case ModelType.eModelTypeRoundBoard:
                    return treeViewRoundBoardMaterial;

                case ModelType.eModelTypeDiyMaterial:
                    return null;

                case ModelType.eModelTypePolygon:
                    return null;

                default:
                    return treeViewLumberMaterial;
            }
        }

        /// <summary>
        /// Maps the clicked button's Tag to a kind, syncs the picker and refreshes the matching
        /// view. A Tag not listed leaves _tmpModelType as it was, and the current kind is simply
        /// refreshed.
        /// </summary>
        private void OnModelTypeButtonClick(object sender, RoutedEventArgs e)
        {
            var controllToggle = (ToggleButton)sender;

            var text = controllToggle.Tag.ToString();

            switch (text)
            {
                case "Material_Lumber": //角材
                    _tmpModelType = ModelType.eModelTypeLumber;
                    break;
                case "Material_PineBoard": //間柱
                    _tmpModelType = ModelType.eModelTypePineBoard;
                    break;
                case "Material_Plyboard": //合板
                    _tmpModelType = ModelType.eModelTypePlyWood;
                    break;
                case "Material_Cylinder": //丸棒
                    _tmpModelType = ModelType.eModelTypeCylinder;
                    break;
                case "Material_RoundGrain": //追柾
                    _tmpModelType = ModelType.eModelTypeRoundBoard;
                    break;
                case "DIY_Material": //DIY材
                    _tmpModelType = ModelType.eModelTypeDiyMaterial;
                    break;
                case "Polygon_Material": //ポリゴン

                    _tmpModelType = ModelType.eModelTypePolygon;
                    break;
            }

            // The picker index is the enum value, as in setup.
            modelTypePicker.SelectedIndex = (int)_tmpModelType;

            if (_tmpModelType <= ModelType.eModelTypeRoundBoard)
            {
                var tree_view = GetActiveTreeView();
                UpdatePropertyPanel(tree_view);
            }
            else if (_tmpModelType == ModelType.eModelTypeDiyMaterial)
            {
                ShowDiyMaterialModel(null);
            }
            else if (_tmpModelType == ModelType.eModelTypePolygon)
            {
                ShowPolygonModel(true, true, null);
            }

            // List mode hides picker rows 1 to 3. Edit mode shows exactly one of them: row 1 for
            // the tree kinds, row 2 for DIY materials and row 3 for polygons.
            if (toggleButtonEditMode.IsChecked == false)
            {
                materialPicker.RowDefinitions[1].Height = new GridLength(0);
                materialPicker.RowDefinitions[2].Height = new GridLength(0);
                materialPicker.RowDefinitions[3].Height = new GridLength(0);
                return;
            }

            materialPicker.RowDefinitions[1].Height = _tmpModelType <= ModelType.eModelTypeRoundBoard
                                                          ? GridLength.Auto
                                                          : new GridLength(0);
            materialPicker.RowDefinitions[2].Height =
                _tmpModelType == ModelType.eModelTypeDiyMaterial ? GridLength.Auto : new GridLength(0);
            materialPicker.RowDefinitions[3].Height = _tmpModelType == ModelType.eModelTypePolygon
                                                          ? GridLength.Auto
                                                          : new GridLength(0);
        }

        /// <summary>
        /// Switches between the material list panel and the edit panel according to the edit-mode
        /// toggle, then recomputes picker rows, item visibility and category tabs. Finally it
        /// refreshes the view for the current kind. Setup calls it directly to apply the starting
        /// layout.
        /// </summary>
        private void OnPanelToggleClick(object sender, RoutedEventArgs e)
        {
            if (this.toggleButtonEditMode.IsChecked == false)
            {
                this.materialListPanel.Visibility = Visibility.Visible;
                this.materialEditPanel.Visibility = Visibility.Collapsed;

                // In list mode row 1 is collapsed only for the tree kinds; for the other kinds its
                // height is left as it was.
                if (_tmpModelType <= ModelType.eModelTypeRoundBoard)
                {
                    materialPicker.RowDefinitions[1].Height = new GridLength(0);
                }

                materialPicker.RowDefinitions[2].Height = new GridLength(0);
                materialPicker.RowDefinitions[3].Height = new GridLength(0);
            }
            else
            {
                this.materialListPanel.Visibility = Visibility.Collapsed;
                this.materialEditPanel.Visibility = Visibility.Visible;

                materialPicker.RowDefinitions[1].Height = _tmpModelType <= ModelType.eModelTypeRoundBoard
                                                              ? GridLength.Auto
                                                              : new GridLength(0);
                materialPicker.RowDefinitions[2].Height =
                    _tmpModelType == ModelType.eModelTypeDiyMaterial ? GridLength.Auto : new GridLength(0);
                materialPicker.RowDefinitions[3].Height = _tmpModelType == ModelType.eModelTypePolygon
                                                              ? GridLength.Auto
                                                              : new GridLength(0);
            }

            // Both the DIY panel and the polygon group panel are refiltered, because the edit mode
            // decides which items and groups show.
            UpdateItemVisibility(this.stackPanelDiyMaterial);
            UpdateItemVisibility(this.m_MaterialExpanderWrap);

            controlModelListCategoryTabVisible();

            if (_tmpModelType <= ModelType.eModelTypeRoundBoard)
            {
                var tree_view = GetActiveTreeView();
                UpdatePropertyPanel(tree_view);
            }
            else if (_tmpModelType == ModelType.eModelTypeDiyMaterial)
            {
                ShowDiyMaterialModel(null);
            }
            else if (_tmpModelType == ModelType.eModelTypePolygon)
            {
                ShowPolygonModel(true, false, null);
            }
        }

        /// <summary>
        /// In edit mode, polygon items always show with their checkbox. Every other item hides its
        /// checkbox and is shown only if that checkbox is checked. In list mode, a group with no
        /// checked item is hidden; for example, three unchecked items collapse the whole expander.
        /// In edit mode every group stays visible.
        /// </summary>
        private void UpdateItemVisibility(StackPanel diy_material_panel)
        {
            foreach (Expander expander in diy_material_panel.Children)
            {
                var wrap_panel = (WrapPanel)expander.Content;

                var count = 0;

                // Each child is cast to ModelListItem, so the group panels must hold only such
                // items.
                foreach (ModelListItem item in wrap_panel.Children)
                {
                    if (toggleButtonEditMode.IsChecked == true)
                    {
                        if (item.Type == ModelListItemType.eTypePolygon ||
                            item.Type == ModelListItemType.eTypePolygonInport)
                        {
                            item.CheckBoxVisibility.Visibility = Visibility.Visible;
                            item.Visibility = Visibility.Visible;

                            // Polygon items in edit mode skip the count. The count only matters in
                            // list mode, where this branch is never taken.
                            continue;
                        }
                    }

                    item.CheckBoxVisibility.Visibility = Visibility.Collapsed;

                    if (item.CheckBoxVisibility.IsChecked == true)
                    {
                        item.Visibility = Visibility.Visible;
                        count++;
                    }
                    else
                    {
                        item.Visibility = Visibility.Collapsed;
                    }
                }

                if (toggleButtonEditMode.IsChecked == false && count == 0)
                {
                    expander.Visibility = Visibility.Collapsed;
                }
                else
                {
                    expander.Visibility = Visibility.Visible;
                }
            }
        }

        //----------------------------------------------------------------------
        // [ 概 要 ] 追加ボタンクリックイベント
        //----------------------------------------------------------------------
        private void OnSelectObjectTabClick(object sender, RoutedEventArgs e)
        {
            standardTab.IsSelected = true;
        }

        //----------------------------------------------------------------------
        // [ 概 要 ] 部品材料追加ボタンクリックイベント
        //----------------------------------------------------------------------
        private void OnAddMaterialClick(object sender, RoutedEventArgs e)
        {
            var tree_view = GetActiveTreeView();
            if (tree_view == null)
            {
                return;
            }

            var standard = new _2xStandard();
            standard.Type = _tmpModelType;
            standard.StandardType = (StandardType)standard.Type;

            var standard_item = new StandardTreeViewItem(standard, StandardCategoryType.eTypeMaterial);

            var modelName = setModelName(tree_view, Properties.Resources.MainWindowStandardConstNewKind);
            // The title is set on both the tree item and its header grid, so the tree's matching
            // by title and the visible name agree.
            standard_item.Title = modelName;
            var standard_name = ((EditableTitleGrid)((StackPanel)standard_item.Header).Children[1]);
            standard_name.EditClosing += standardMaterialName_EditClosing;
            standard_name.Title = modelName;

            tree_view.Items.Add(standard_item);

            standard_item.IsSelected = true;
            standard_item.BringIntoView();

            ModelUtility.DoEvents();

            // Inline editing is switched on only after the node has been added, selected and
            // brought into view.
            standard_name.EditMode = true;
        }

        //----------------------------------------------------------------------
        // [ 概 要 ] サイズ追加ボタンクリックイベント
        //----------------------------------------------------------------------
        private void OnAddSizeClick(object sender, RoutedEventArgs e)
        {
            var tree_view = GetActiveTreeView();
            if (tree_view == null)
            {
                return;
            }

            var standard_item = (StandardTreeViewItem)tree_view.SelectedItem;
            if (standard_item == null)
            {
                return;
            }

            // These are the starting values handed to ValidateLumberSize by ref.
            var size = new Vector3(0.1f, 0.1f, 0.1f);
            var price = 0.0f;
            var weight = 0.0f;
            if (ValidateLumberSize(ref size, ref price, ref weight, false) == false)
            {
                if (size.X <= 0.0f)
                {
                    size.X = 0.1f;
                }

                if (size.Y <= 0.0f)
                {
                    size.Y = 0.1f;
                }

                if (size.Z <= 0.0f)
                {
                    size.Z = 0.1f;
                }

                if (price <= 0.0f)
                {
                    price = 100.0f;
                }

                if (weight <= 0.0f)
                {
                    weight = 100.0f;
                }
            }

            var tmp_standard = new _2xStandard(standard_item.Property);

            tmp_standard.Size = size;
            tmp_standard.UnitPrice = price;
            if (tmp_standard.Type <= ModelType.eModelTypePlyWood)
            {
                // For box kinds, gravity = weight / (X*Y*Z*1000000). For example, with the
                // defaults, 100 / (0.001*1000000) = 0.1.
                tmp_standard.SpecificGravity = weight/(size.X*size.Y*size.Z*1000000.0f);
            }
            else
            {
                // For round kinds Y is the diameter here: weight / (pi*(Y/2)^2*Z*1000000). The
                // defaults give 100 / 785.4, about 0.127.
                tmp_standard.SpecificGravity = (float)
                                                (weight/
                                                 (Math.Pow(size.Y/2.0f, 2)*Math.PI*size.Z*
                                                  1000000.0f));
            }

            var tv_item = new StandardTreeViewItem(tmp_standard, StandardCategoryType.eTypeSize);
            tv_item.MouseDoubleClick += OnAddObjectToggleClick;

            // When a size is selected, the new size goes under the material whose title equals
            // that size's Text, as a sibling of the selected size.
            if (standard_item.Type == StandardCategoryType.eTypeSize)
            {
                foreach (StandardTreeViewItem item in tree_view.Items)
                {
                    if (item.Title == standard_item.Property.Text)
                    {
                        item.Items.Add(tv_item);
                        break;
                    }
                }
            }
            else
            {
                standard_item.Items.Add(tv_item);
            }

            tv_item.IsSelected = true;
            tv_item.BringIntoView();

            // Adding a size marks the data as edited.
            _isEdited = true;
        }

        //----------------------------------------------------------------------
        // [ 概 要 ] 材料コピーボタンクリックイベント
        //----------------------------------------------------------------------
        private void OnCopyItemClick(object sender, RoutedEventArgs e)
        {
            var tree_view = GetActiveTreeView();
            if (tree_view == null)
            {
                return;
            }

            var standard_item = (StandardTreeViewItem)tree_view.SelectedItem;
            if (standard_item == null)
            {
                return;
            }
            if (standard_item.Type == StandardCategoryType.eTypeSize)
            {
                return;
            }

            var tmp_standardItem = new StandardTreeViewItem(standard_item);

            foreach (StandardTreeViewItem tmp_item in standard_item.Items)
            {
                var tvitem = new StandardTreeViewItem(tmp_item);
                // The copied size nodes need the double-click handler wired again so they can add
                // objects like the originals.
                tvitem.MouseDoubleClick += OnAddObjectToggleClick;

                tmp_standardItem.Items.Add(tvitem);
            }

            // setModelName works on the title with the suffix appended. The header's EditClosing
            // is hooked up again so the copy can be renamed.
            tmp_standardItem.Title = setModelName(tree_view, tmp_standardItem.Title + Properties.Resources.MainWindowStandardConstCopySuffix);
            ((EditableTitleGrid)((StackPanel)tmp_standardItem.Header).Children[1]).EditClosing += standardMaterialName_EditClosing;
            tree_view.Items.Add(tmp_standardItem);

            tmp_standardItem.IsSelected = true;
            tmp_standardItem.BringIntoView();

            _isEdited = true;
        }

        #endregion
    }
}
