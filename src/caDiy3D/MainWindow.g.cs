using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Shapes;

namespace caDiy3D {

    public partial class MainWindow {

        internal class ComponentConnector {

            internal static void Connect(object owner, int connectionId, object target) {
                MainWindow window = (MainWindow)owner;
                switch (connectionId)
                {
                case 1:
                    ((MainWindow)target).Closed += window.SaveSettingsOnClose;
                    ((MainWindow)target).Loaded += window.OnWindowLoaded;
                    ((MainWindow)target).Closing += window.OnWindowClosing;
                    ((MainWindow)target).DragOver += window.OnFileDragOver;
                    ((MainWindow)target).Drop += window.OnFileDrop;
                    return;
                case 2:
                    ((Button)target).Click += window.OnOpenHelpPdfClick;
                    return;
                case 3:
                    window.UebersetzunLabel = (Label)target;
                    return;
                case 4:
                    window.RibbonMenu = (Fluent.Ribbon)target;
                    window.RibbonMenu.SelectedTabChanged += window.RibbonMenu_SelectedTabChanged;
                    return;
                case 5:
                    window.CADTabs = (Fluent.RibbonContextualTabGroup)target;
                    return;
                case 6:
                    window.Backstage = (Fluent.Backstage)target;
                    window.Backstage.IsOpenChanged += window.Backstage_IsOpenChanged;
                    return;
                case 7:
                    window.BackstageTabNew = (Fluent.BackstageTabItem)target;
                    return;
                case 8:
                    window.NewFileButton = (Fluent.Button)target;
                    window.NewFileButton.Click += window.OnNewFileClick;
                    return;
                case 9:
                    window.BackstageTabOpen = (Fluent.BackstageTabItem)target;
                    return;
                case 10:
                    window.OpenFileButton = (Fluent.Button)target;
                    window.OpenFileButton.Click += window.OnOpenFileClick;
                    return;
                case 11:
                    window.mergeCheckBox = (CheckBox)target;
                    return;
                case 12:
                    window.OpenRecentFileButton = (Fluent.Button)target;
                    window.OpenRecentFileButton.Click += window.OnOpenRecentFileClick;
                    return;
                case 13:
                    window.lbxHistory = (ListBox)target;
                    window.lbxHistory.SelectionChanged += window.RecentFilesListBox_SelectionChanged;
                    window.lbxHistory.MouseDoubleClick += window.OpenHistoryItem;
                    return;
                case 14:
                    window.imgBitMap = (Image)target;
                    return;
                case 15:
                    window.ClearRecentFilesButton = (Fluent.Button)target;
                    window.ClearRecentFilesButton.Click += window.OnClearRecentFilesClick;
                    return;
                case 16:
                    window.BackstageTabSave = (Fluent.BackstageTabItem)target;
                    return;
                case 17:
                    window.SaveFileButton = (Fluent.Button)target;
                    window.SaveFileButton.Click += window.OnSaveClick;
                    return;
                case 18:
                    window.BackstageTabPrint = (Fluent.BackstageTabItem)target;
                    return;
                case 19:
                    window.Button_LayoutPrint = (Fluent.Button)target;
                    window.Button_LayoutPrint.Click += window.OnPrintClick;
                    return;
                case 20:
                    window.cmbPrinter = (ComboBox)target;
                    window.cmbPrinter.SelectionChanged += window.OnPrinterSelectionChanged;
                    return;
                case 21:
                    window.cmbPaperSize = (ComboBox)target;
                    return;
                case 22:
                    window.btnPrinterSetting = (Fluent.Button)target;
                    window.btnPrinterSetting.Click += window.OnPrinterSetupClick;
                    return;
                case 23:
                    window.PrintScaleComboBox = (ComboBox)target;
                    return;
                case 24:
                    window.PrintPreviewImage = (Image)target;
                    return;
                case 25:
                    window.PrintPreviousButton = (Fluent.Button)target;
                    window.PrintPreviousButton.Click += window.OnPrintPreviousClick;
                    return;
                case 26:
                    window.PrintNextButton = (Fluent.Button)target;
                    window.PrintNextButton.Click += window.OnPrintNextClick;
                    return;
                case 27:
                    window.PrintZoomInButton = (Fluent.Button)target;
                    window.PrintZoomInButton.Click += window.OnPrintZoomInClick;
                    return;
                case 28:
                    window.PrintZoomOutButton = (Fluent.Button)target;
                    window.PrintZoomOutButton.Click += window.OnPrintZoomOutClick;
                    return;
                case 29:
                    window.lstPrintList = (ListBox)target;
                    window.lstPrintList.SelectionChanged += window.OnPrintSettingsChanged;
                    return;
                case 30:
                    window.PrintPageBorder = (Border)target;
                    return;
                case 31:
                    window.PrintPageImage = (Image)target;
                    return;
                case 32:
                    window.ExportPdfButton = (Fluent.Button)target;
                    window.ExportPdfButton.Click += window.ExportPdf;
                    return;
                case 33:
                    window.comboStackMode = (ComboBox)target;
                    window.comboStackMode.SelectionChanged += window.OnPaperOrientationChanged;
                    return;
                case 34:
                    window.comboPrintArrangement = (ComboBox)target;
                    window.comboPrintArrangement.SelectionChanged += window.OnPaperOrientationChanged;
                    return;
                case 35:
                    window.PrintLogoImage = (Image)target;
                    return;
                case 36:
                    window.BackstageTabSettings = (Fluent.BackstageTabItem)target;
                    return;
                case 37:
                    window.ApplySettingsButton = (Fluent.Button)target;
                    window.ApplySettingsButton.Click += window.OnApplySettingsClick;
                    return;
                case 38:
                    window.ResetSettingsButton = (Fluent.Button)target;
                    window.ResetSettingsButton.Click += window.OnResetSettingsClick;
                    return;
                case 39:
                    window.cbLanguage = (ComboBox)target;
                    window.cbLanguage.SelectionChanged += window.OnLanguageChanged;
                    return;
                case 40:
                    window.VersionTextBlock = (TextBlock)target;
                    return;
                case 41:
                    ((System.Windows.Documents.Hyperlink)target).Click += window.OnHyperlinkClick;
                    return;
                case 42:
                    window.SettingsPanel = (StackPanel)target;
                    return;
                case 43:
                    window.UnitComboBox = (ComboBox)target;
                    window.UnitComboBox.SelectionChanged += window.UnitComboBox_SelectionChanged;
                    return;
                case 44:
                    window.PrecisionComboBox = (ComboBox)target;
                    window.PrecisionComboBox.SelectionChanged += window.UnitComboBox_SelectionChanged;
                    return;
                case 45:
                    window.SettingsGrid = (Grid)target;
                    return;
                case 46:
                    window.SettingsOptionCheckBox = (CheckBox)target;
                    window.SettingsOptionCheckBox.Click += window.OnSettingsOptionClick;
                    return;
                case 47:
                    window.SettingsListBox = (ListBox)target;
                    window.SettingsListBox.SelectionChanged += window.SettingsListBox_SelectionChanged;
                    return;
                case 48:
                    window.SettingsPreviewBorder = (Border)target;
                    return;
                case 49:
                    window.SettingsPreviewImage = (Image)target;
                    return;
                case 50:
                    window.BackstageTabExport = (Fluent.BackstageTabItem)target;
                    return;
                case 51:
                    window.ExportFormatComboBox = (ComboBox)target;
                    return;
                case 52:
                    window.ExportButton = (Fluent.Button)target;
                    window.ExportButton.Click += window.OnExportImageClick;
                    return;
                case 53:
                    window.BackstageTabAbout = (Fluent.BackstageTabItem)target;
                    return;
                case 54:
                    window.txtUserInfo = (TextBlock)target;
                    return;
                case 55:
                    window.LicenseButton = (Button)target;
                    window.LicenseButton.Click += window.OnLicenseClick;
                    return;
                case 56:
                    window.CheckUpdateButton = (Button)target;
                    window.CheckUpdateButton.Click += window.OnCheckUpdateClick;
                    return;
                case 57:
                    window.txtVersion = (Label)target;
                    return;
                case 58:
                    window.CopyrightTextBlock = (TextBlock)target;
                    return;
                case 59:
                    window.LicenseKeyLabel = (Label)target;
                    return;
                case 60:
                    window.LicenseKeyTextBox = (TextBox)target;
                    return;
                case 61:
                    window.ActivateButton = (Fluent.Button)target;
                    window.ActivateButton.Click += window.OnActivateClick;
                    return;
                case 62:
                    window.tabHome = (Fluent.RibbonTabItem)target;
                    return;
                case 63:
                    window.EditGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 64:
                    window.btgButtonUndo = (Fluent.Button)target;
                    window.btgButtonUndo.Click += window.OnUndoClick;
                    return;
                case 65:
                    window.UndoScreenTip = (Fluent.ScreenTip)target;
                    return;
                case 66:
                    window.btgButtonRedo = (Fluent.Button)target;
                    window.btgButtonRedo.Click += window.OnRedoClick;
                    return;
                case 67:
                    window.RedoScreenTip = (Fluent.ScreenTip)target;
                    return;
                case 68:
                    window.CutButton = (Fluent.Button)target;
                    window.CutButton.Click += window.OnCutClick;
                    return;
                case 69:
                    window.PasteButton = (Fluent.Button)target;
                    window.PasteButton.Click += window.OnPasteClick;
                    return;
                case 70:
                    window.Ribbon_Delete = (Fluent.Button)target;
                    window.Ribbon_Delete.Click += window.OnDeleteClicked;
                    return;
                case 71:
                    window.GroupButton = (Fluent.Button)target;
                    window.GroupButton.Click += window.ModelGrouping;
                    return;
                case 72:
                    window.UngroupButton = (Fluent.Button)target;
                    window.UngroupButton.Click += window.OnUngroupClick;
                    return;
                case 73:
                    window.AlignButton = (Fluent.Button)target;
                    window.AlignButton.Click += window.OnAlignClick;
                    return;
                case 74:
                    window.MirrorButton = (Fluent.Button)target;
                    window.MirrorButton.Click += window.OnMirrorClick;
                    return;
                case 75:
                    window.toolHiddenItem = (Fluent.Button)target;
                    window.toolHiddenItem.Click += window.OnHideSelectedClick;
                    return;
                case 76:
                    window.toolHiItemAll = (Fluent.Button)target;
                    window.toolHiItemAll.Click += window.OnShowAllClick;
                    return;
                case 77:
                    window.rbtnAutoSnap = (Fluent.ToggleButton)target;
                    window.rbtnAutoSnap.Click += window.OnSnapToggleClick;
                    return;
                case 78:
                    window.SnapScreenTip = (Fluent.ScreenTip)target;
                    return;
                case 79:
                    window.SelectGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 80:
                    window.SelectAllButton = (Fluent.Button)target;
                    window.SelectAllButton.Click += window.SelectAllObjects;
                    return;
                case 81:
                    window.EditModeGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 82:
                    window.Ribbon_Btn_Move = (Fluent.ToggleButton)target;
                    window.Ribbon_Btn_Move.Checked += window.OnSelectMoveModeClick;
                    return;
                case 83:
                    window.Ribbon_Btn_RotFree = (Fluent.ToggleButton)target;
                    window.Ribbon_Btn_RotFree.Checked += window.OnSelectRotFreeModeClick;
                    return;
                case 84:
                    window.Ribbon_Btn_Size = (Fluent.ToggleButton)target;
                    window.Ribbon_Btn_Size.Checked += window.OnSelectSizeModeClick;
                    return;
                case 85:
                    window.Ribbon_Btn_Cut = (Fluent.ToggleButton)target;
                    window.Ribbon_Btn_Cut.Checked += window.OnSelectCutModeClick;
                    return;
                case 86:
                    window.Ribbon_Btn_Round = (Fluent.ToggleButton)target;
                    window.Ribbon_Btn_Round.Checked += window.OnSelectRoundModeClick;
                    return;
                case 87:
                    window.DisplayGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 88:
                    window.ShowValue = (Fluent.ToggleButton)target;
                    window.ShowValue.Checked += window.ToggleDimensionText;
                    window.ShowValue.Unchecked += window.ToggleDimensionText;
                    window.ShowValue.IsEnabledChanged += window.OnButtonEnabledStateChanged;
                    return;
                case 89:
                    window.ShowGridToggle = (Fluent.ToggleButton)target;
                    window.ShowGridToggle.Checked += window.OnShowGridChecked;
                    window.ShowGridToggle.Unchecked += window.OnShowGridUnchecked;
                    window.ShowGridToggle.IsEnabledChanged += window.OnButtonEnabledStateChanged;
                    return;
                case 90:
                    window.btnZoomFit = (Fluent.Button)target;
                    window.btnZoomFit.Click += window.OnZoomFitClick;
                    window.btnZoomFit.IsEnabledChanged += window.OnButtonEnabledStateChanged;
                    return;
                case 91:
                    window.btnZoomIn = (Fluent.Button)target;
                    window.btnZoomIn.Click += window.OnZoomInClick;
                    window.btnZoomIn.IsEnabledChanged += window.OnButtonEnabledStateChanged;
                    return;
                case 92:
                    window.btnZoomOut = (Fluent.Button)target;
                    window.btnZoomOut.Click += window.OnZoomOutClick;
                    window.btnZoomOut.IsEnabledChanged += window.OnButtonEnabledStateChanged;
                    return;
                case 93:
                    window.ObjectGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 94:
                    window.AddObjectSplitButton = (Fluent.SplitButton)target;
                    window.AddObjectSplitButton.Click += window.OnAddObjectClick;
                    return;
                case 95:
                    window.AddObjectIcon = (Rectangle)target;
                    return;
                case 96:
                    window.AddObjectSmallIcon = (Rectangle)target;
                    return;
                case 97:
                    window.AddBoardMenuItem = (Fluent.MenuItem)target;
                    window.AddBoardMenuItem.Click += window.OnAddBoardClick;
                    return;
                case 98:
                    window.AddLumberMenuItem = (Fluent.MenuItem)target;
                    window.AddLumberMenuItem.Click += window.OnAddLumberClick;
                    return;
                case 99:
                    window.ColorIcon = (Rectangle)target;
                    return;
                case 100:
                    window.StandardColorGallery = (Fluent.Gallery)target;
                    window.StandardColorGallery.SelectionChanged += window.OnObjectColorGallerySelectionChanged;
                    return;
                case 101:
                    window.ThemeColorGallery = (Fluent.Gallery)target;
                    window.ThemeColorGallery.SelectionChanged += window.OnObjectColorGallerySelectionChanged;
                    return;
                case 102:
                    window.RecentColorGallery = (Fluent.Gallery)target;
                    window.RecentColorGallery.SelectionChanged += window.OnObjectColorGallerySelectionChanged;
                    return;
                case 103:
                    window.MoreColorsMenuItem = (Fluent.MenuItem)target;
                    window.MoreColorsMenuItem.Click += window.OnObjectColorDialogClick;
                    return;
                case 104:
                    window.PartsListButton = (Fluent.Button)target;
                    window.PartsListButton.Click += window.OnAggregateObjectsClick;
                    return;
                case 105:
                    window.CutListSplitButton = (Fluent.SplitButton)target;
                    window.CutListSplitButton.Click += window.OnCutListClick;
                    return;
                case 106:
                    window.CutListButton = (Fluent.Button)target;
                    window.CutListButton.Click += window.OnCutListClick;
                    return;
                case 107:
                    window.CutListCsvButton = (Fluent.Button)target;
                    window.CutListCsvButton.Click += window.OnCutListCsvClick;
                    return;
                case 108:
                    window.CutListPrintButton = (Fluent.Button)target;
                    window.CutListPrintButton.Click += window.OnCutListPrintClick;
                    return;
                case 109:
                    window.CutListScreenTip = (Fluent.ScreenTip)target;
                    return;
                case 110:
                    window.DuplicateButton = (Fluent.Button)target;
                    window.DuplicateButton.Click += window.OnDuplicateClick;
                    return;
                case 111:
                    window.CopyObjectsButton = (Fluent.Button)target;
                    window.CopyObjectsButton.Click += window.OnCopyObjectsClick;
                    return;
                case 112:
                    window.ArrayCopyButton = (Fluent.Button)target;
                    window.ArrayCopyButton.Click += window.OnCopyObjectsClick;
                    return;
                case 113:
                    window.ProjectionGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 114:
                    window.PerspectiveRadio = (Fluent.RadioButton)target;
                    window.PerspectiveRadio.Checked += window.OnStatusOrthoClick;
                    return;
                case 115:
                    window.OrthographicRadio = (Fluent.RadioButton)target;
                    window.OrthographicRadio.Checked += window.OnStatusOrthoClick;
                    return;
                case 116:
                    window.ViewGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 117:
                    window.Ribbon_Btn_VwrFlont = (Fluent.Button)target;
                    window.Ribbon_Btn_VwrFlont.Click += window.OnViewButtonClick;
                    return;
                case 118:
                    window.Ribbon_Btn_VwrBack = (Fluent.Button)target;
                    window.Ribbon_Btn_VwrBack.Click += window.OnViewButtonClick;
                    return;
                case 119:
                    window.Ribbon_Btn_VwrLeft = (Fluent.Button)target;
                    window.Ribbon_Btn_VwrLeft.Click += window.OnViewButtonClick;
                    return;
                case 120:
                    window.Ribbon_Btn_VwrRight = (Fluent.Button)target;
                    window.Ribbon_Btn_VwrRight.Click += window.OnViewButtonClick;
                    return;
                case 121:
                    window.Ribbon_Btn_VwrTop = (Fluent.Button)target;
                    window.Ribbon_Btn_VwrTop.Click += window.OnViewButtonClick;
                    return;
                case 122:
                    window.Ribbon_Btn_VwrBottom = (Fluent.Button)target;
                    window.Ribbon_Btn_VwrBottom.Click += window.OnViewButtonClick;
                    return;
                case 123:
                    window.btnZoomHome = (Fluent.Button)target;
                    window.btnZoomHome.Click += window.OnZoomAllClick;
                    return;
                case 124:
                    window.ZoomSelectedButton = (Fluent.Button)target;
                    window.ZoomSelectedButton.Click += window.OnZoomSelectedClick;
                    return;
                case 125:
                    window.ResetViewButton = (Fluent.Button)target;
                    window.ResetViewButton.Click += window.OnResetViewClick;
                    return;
                case 126:
                    window.MeasureGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 127:
                    window.MeasureDistanceButton = (Fluent.Button)target;
                    window.MeasureDistanceButton.Click += window.OnMeasureClick;
                    window.MeasureDistanceButton.IsEnabledChanged += window.OnButtonEnabledStateChanged;
                    return;
                case 128:
                    window.MeasureAngleButton = (Fluent.Button)target;
                    window.MeasureAngleButton.Click += window.OnMeasureClick;
                    window.MeasureAngleButton.IsEnabledChanged += window.OnButtonEnabledStateChanged;
                    return;
                case 129:
                    window.MeasureClearButton = (Fluent.Button)target;
                    window.MeasureClearButton.Click += window.OnMeasureClick;
                    window.MeasureClearButton.IsEnabledChanged += window.OnButtonEnabledStateChanged;
                    return;
                case 130:
                    window.viewTab = (Fluent.RibbonTabItem)target;
                    return;
                case 131:
                    window.VisibilityGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 132:
                    window.ShowAxesToggle = (Fluent.ToggleButton)target;
                    window.ShowAxesToggle.Checked += window.OnShowAxesChecked;
                    return;
                case 133:
                    window.floorCheckBox = (Fluent.ToggleButton)target;
                    window.floorCheckBox.Checked += window.OnFloorToggled;
                    window.floorCheckBox.Unchecked += window.OnFloorToggled;
                    return;
                case 134:
                    window.shadowCheckBox = (Fluent.ToggleButton)target;
                    window.shadowCheckBox.Checked += window.OnShadowToggled;
                    window.shadowCheckBox.Unchecked += window.OnShadowToggled;
                    return;
                case 135:
                    window.ShowLabelsToggle = (Fluent.ToggleButton)target;
                    window.ShowLabelsToggle.Checked += window.OnShowLabelsChecked;
                    return;
                case 136:
                    window.RenderOptionsGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 137:
                    window.WireframeCheckBox = (Fluent.CheckBox)target;
                    window.WireframeCheckBox.Click += window.OnWireframeClick;
                    return;
                case 138:
                    window.TransparentCheckBox = (Fluent.CheckBox)target;
                    window.TransparentCheckBox.Click += window.OnTransparentClick;
                    return;
                case 139:
                    window.outlineCheckBox = (Fluent.CheckBox)target;
                    window.outlineCheckBox.Click += window.OnOutlineToggled;
                    return;
                case 140:
                    window.QualityGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 141:
                    window.LowQualityRadio = (Fluent.RadioButton)target;
                    window.LowQualityRadio.Click += window.OnRenderQualityClick;
                    return;
                case 142:
                    window.MediumQualityRadio = (Fluent.RadioButton)target;
                    window.MediumQualityRadio.Click += window.OnRenderQualityClick;
                    return;
                case 143:
                    window.HighQualityRadio = (Fluent.RadioButton)target;
                    window.HighQualityRadio.Click += window.OnRenderQualityClick;
                    return;
                case 144:
                    window.CameraGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 145:
                    ((Fluent.Button)target).Click += window.OnViewButtonClick;
                    return;
                case 146:
                    ((Fluent.Button)target).Click += window.OnViewButtonClick;
                    return;
                case 147:
                    ((Fluent.Button)target).Click += window.OnViewButtonClick;
                    return;
                case 148:
                    ((Fluent.Button)target).Click += window.OnViewButtonClick;
                    return;
                case 149:
                    ((Fluent.Button)target).Click += window.OnViewButtonClick;
                    return;
                case 150:
                    ((Fluent.Button)target).Click += window.OnViewButtonClick;
                    return;
                case 151:
                    window.CameraZoomAllButton = (Fluent.Button)target;
                    window.CameraZoomAllButton.Click += window.OnZoomAllClick;
                    return;
                case 152:
                    window.CameraZoomSelectedButton = (Fluent.Button)target;
                    window.CameraZoomSelectedButton.Click += window.OnZoomSelectedClick;
                    return;
                case 153:
                    ((Fluent.Button)target).Click += window.OnResetViewClick;
                    return;
                case 154:
                    window.BackgroundGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 155:
                    window.BackgroundImageButton = (Fluent.Button)target;
                    window.BackgroundImageButton.Click += window.OnBackgroundImageClick;
                    return;
                case 156:
                    window.BackgroundColorButton = (Fluent.Button)target;
                    window.BackgroundColorButton.Click += window.OnBackgroundColorClick;
                    return;
                case 157:
                    window.btgBackgroundColor1 = (Fluent.RadioButton)target;
                    window.btgBackgroundColor1.Click += window.OnBackgroundModeClick;
                    return;
                case 158:
                    window.btgBackgroundColor2 = (Fluent.RadioButton)target;
                    window.btgBackgroundColor2.Click += window.OnBackgroundModeClick;
                    return;
                case 159:
                    window.btgBackgroundColor3 = (Fluent.RadioButton)target;
                    window.btgBackgroundColor3.Click += window.OnBackgroundModeClick;
                    return;
                case 160:
                    window.LightGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 161:
                    window.LightScrollBar = (ScrollBar)target;
                    window.LightScrollBar.ValueChanged += window.LightScrollBar_ValueChanged;
                    return;
                case 162:
                    window.LightLabel = (Label)target;
                    return;
                case 163:
                    window.LightLeftRadio = (Fluent.RadioButton)target;
                    window.LightLeftRadio.Click += window.OnLightDirectionClick;
                    return;
                case 164:
                    window.LightTopRadio = (Fluent.RadioButton)target;
                    window.LightTopRadio.Click += window.OnLightDirectionClick;
                    return;
                case 165:
                    window.LightRightRadio = (Fluent.RadioButton)target;
                    window.LightRightRadio.Click += window.OnLightDirectionClick;
                    return;
                case 166:
                    window.LightToggle = (Fluent.ToggleButton)target;
                    window.LightToggle.Click += window.OnStatusLightClick;
                    return;
                case 167:
                    window.OptionsTab = (Fluent.RibbonTabItem)target;
                    return;
                case 168:
                    window.UnitGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 169:
                    window.MillimeterRadio = (Fluent.RadioButton)target;
                    window.MillimeterRadio.Click += window.OnUnitClick;
                    return;
                case 170:
                    window.CentimeterRadio = (Fluent.RadioButton)target;
                    window.CentimeterRadio.Click += window.OnUnitClick;
                    return;
                case 171:
                    window.InchRadio = (Fluent.RadioButton)target;
                    window.InchRadio.Click += window.OnUnitClick;
                    return;
                case 172:
                    window.NavigationGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 173:
                    window.ZoomSpeedSlider = (Slider)target;
                    window.ZoomSpeedSlider.ValueChanged += window.ZoomSpeedSlider_ValueChanged;
                    return;
                case 174:
                    window.RotateSpeedSlider = (Slider)target;
                    window.RotateSpeedSlider.ValueChanged += window.RotateSpeedSlider_ValueChanged;
                    return;
                case 175:
                    window.floorPitchUserValue = (TextBox)target;
                    window.floorPitchUserValue.TextChanged += window.OnFloorGridPitchTextChanged;
                    return;
                case 176:
                    window.AntiAliasComboBox = (ComboBox)target;
                    window.AntiAliasComboBox.SelectionChanged += window.AntiAliasComboBox_SelectionChanged;
                    return;
                case 177:
                    window.LineWidthComboBox = (ComboBox)target;
                    window.LineWidthComboBox.SelectionChanged += window.LineWidthComboBox_SelectionChanged;
                    return;
                case 178:
                    window.ResetDisplaySettingsButton = (Fluent.Button)target;
                    window.ResetDisplaySettingsButton.Click += window.OnResetDisplaySettingsClick;
                    return;
                case 179:
                    window.MouseGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 180:
                    window.MouseStandardRadio = (Fluent.RadioButton)target;
                    window.MouseStandardRadio.Checked += window.OnMouseModeStandardChecked;
                    return;
                case 181:
                    window.MouseCadRadio = (Fluent.RadioButton)target;
                    window.MouseCadRadio.Checked += window.OnMouseModeCadChecked;
                    return;
                case 182:
                    window.MouseTouchRadio = (Fluent.RadioButton)target;
                    window.MouseTouchRadio.Checked += window.OnMouseModeTouchChecked;
                    return;
                case 183:
                    window.InvertWheelCheckBox = (Fluent.CheckBox)target;
                    window.InvertWheelCheckBox.Checked += window.OnInvertWheelChanged;
                    window.InvertWheelCheckBox.Unchecked += window.OnInvertWheelChanged;
                    return;
                case 184:
                    window.AutoSaveGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 185:
                    window.AutoSaveComboBox = (ComboBox)target;
                    window.AutoSaveComboBox.SelectionChanged += window.AutoSaveComboBox_SelectionChanged;
                    return;
                case 186:
                    window.StartupGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 187:
                    window.balloonCheckBox = (Fluent.CheckBox)target;
                    window.balloonCheckBox.Checked += window.OnHideToggled;
                    window.balloonCheckBox.Unchecked += window.OnHideToggled;
                    return;
                case 188:
                    window.LoadLastFileCheckBox = (Fluent.CheckBox)target;
                    window.LoadLastFileCheckBox.Checked += window.OnLoadLastFileChanged;
                    window.LoadLastFileCheckBox.Unchecked += window.OnLoadLastFileChanged;
                    return;
                case 189:
                    window.HelpTab = (Fluent.RibbonTabItem)target;
                    return;
                case 190:
                    window.HelpGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 191:
                    window.ManualButton = (Fluent.Button)target;
                    window.ManualButton.Click += window.OnOpenManualClick;
                    return;
                case 192:
                    window.TutorialButton = (Fluent.Button)target;
                    window.TutorialButton.Click += window.StartAutoPlay;
                    return;
                case 193:
                    window.FaqButton = (Fluent.Button)target;
                    window.FaqButton.Click += window.OnFaqClick;
                    return;
                case 194:
                    window.ContactButton = (Fluent.Button)target;
                    window.ContactButton.Click += window.OnContactClick;
                    return;
                case 195:
                    window.AboutButton = (Fluent.Button)target;
                    window.AboutButton.Click += window.OnAboutClick;
                    return;
                case 196:
                    window.PositionGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 197:
                    window.PositionXTextBox = (TextBox)target;
                    window.PositionXTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.PositionXTextBox.GotFocus += window.OnTextBoxSelectAll;
                    return;
                case 198:
                    window.PositionYTextBox = (TextBox)target;
                    window.PositionYTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.PositionYTextBox.GotFocus += window.OnTextBoxSelectAll;
                    return;
                case 199:
                    window.PositionZTextBox = (TextBox)target;
                    window.PositionZTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.PositionZTextBox.GotFocus += window.OnTextBoxSelectAll;
                    return;
                case 200:
                    window.RotationTextBox = (TextBox)target;
                    window.RotationTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.RotationTextBox.GotFocus += window.OnTextBoxSelectAll;
                    return;
                case 201:
                    window.ScaleTextBox = (TextBox)target;
                    window.ScaleTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    return;
                case 202:
                    window.PositionReferenceComboBox = (ComboBox)target;
                    window.PositionReferenceComboBox.SelectionChanged += window.PositionReferenceComboBox_SelectionChanged;
                    return;
                case 203:
                    window.ApplyPositionButton = (Fluent.Button)target;
                    window.ApplyPositionButton.Click += window.OnApplyPositionClick;
                    return;
                case 204:
                    window.PositionUnitLabel = (Label)target;
                    return;
                case 205:
                    window.RotationUnitLabel = (Label)target;
                    return;
                case 206:
                    window.CutTab = (Fluent.RibbonTabItem)target;
                    return;
                case 207:
                    window.CutAngleSpinner = (Fluent.Spinner)target;
                    window.CutAngleSpinner.ValueChanged += window.CutAngleSpinner_ValueChanged;
                    return;
                case 208:
                    window.CutAngleSlider = (Slider)target;
                    window.CutAngleSlider.ValueChanged += window.CutAngleSlider_ValueChanged;
                    return;
                case 209:
                    window.CutAngleResetButton = (Fluent.Button)target;
                    window.CutAngleResetButton.Click += window.OnCutAngleResetClick;
                    return;
                case 210:
                    window.CutAngleMinusButton = (Fluent.Button)target;
                    window.CutAngleMinusButton.Click += window.OnCutAngleMinusClick;
                    return;
                case 211:
                    window.CutAnglePlusButton = (Fluent.Button)target;
                    window.CutAnglePlusButton.Click += window.OnCutAnglePlusClick;
                    return;
                case 212:
                    window.CutAngleApplyButton = (Fluent.Button)target;
                    window.CutAngleApplyButton.Click += window.OnCutAngleApplyClick;
                    return;
                case 213:
                    window.RotateLeftButton = (Fluent.Button)target;
                    window.RotateLeftButton.Click += window.OnRotateLeftClick;
                    return;
                case 214:
                    window.RotateRightButton = (Fluent.Button)target;
                    window.RotateRightButton.Click += window.OnRotateRightClick;
                    return;
                case 215:
                    window.FlipHorizontalButton = (Fluent.Button)target;
                    window.FlipHorizontalButton.Click += window.OnFlipHorizontalClick;
                    return;
                case 216:
                    window.FlipVerticalButton = (Fluent.Button)target;
                    window.FlipVerticalButton.Click += window.OnFlipVerticalClick;
                    return;
                case 217:
                    window.CutPreviewToggle = (Fluent.ToggleButton)target;
                    window.CutPreviewToggle.Click += window.OnCutPreviewClick;
                    return;
                case 218:
                    window.CutSideAToggle = (Fluent.ToggleButton)target;
                    window.CutSideAToggle.Checked += window.OnCutSideChecked;
                    return;
                case 219:
                    window.CutSideBToggle = (Fluent.ToggleButton)target;
                    window.CutSideBToggle.Checked += window.OnCutSideChecked;
                    return;
                case 220:
                    window.CutCancelButton = (Fluent.Button)target;
                    window.CutCancelButton.Click += window.OnCutCancelClick;
                    return;
                case 221:
                    window.CutExecuteButton = (Fluent.Button)target;
                    window.CutExecuteButton.Click += window.OnCutExecuteClick;
                    return;
                case 222:
                    window.PartsTab = (Fluent.RibbonTabItem)target;
                    return;
                case 223:
                    window.BoardPartsGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 224:
                    ((Fluent.Button)target).Click += window.OnAddPartClick;
                    return;
                case 225:
                    ((Fluent.Button)target).Click += window.OnAddPartClick;
                    return;
                case 226:
                    ((Fluent.Button)target).Click += window.OnAddPartClick;
                    return;
                case 227:
                    window.BoardPartsMoreButton = (Fluent.Button)target;
                    window.BoardPartsMoreButton.Click += window.OnAddPartClick;
                    return;
                case 228:
                    window.LumberPartsGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 229:
                    ((Fluent.Button)target).Click += window.OnAddPartClick;
                    return;
                case 230:
                    ((Fluent.Button)target).Click += window.OnAddPartClick;
                    return;
                case 231:
                    ((Fluent.Button)target).Click += window.OnAddPartClick;
                    return;
                case 232:
                    window.LumberPartsMoreButton = (Fluent.Button)target;
                    window.LumberPartsMoreButton.Click += window.OnAddPartClick;
                    return;
                case 233:
                    window.HardwarePartsGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 234:
                    ((Fluent.Button)target).Click += window.OnAddPartClick;
                    return;
                case 235:
                    ((Fluent.Button)target).Click += window.OnAddPartClick;
                    return;
                case 236:
                    ((Fluent.Button)target).Click += window.OnAddPartClick;
                    return;
                case 237:
                    window.HardwarePartsMoreButton = (Fluent.Button)target;
                    window.HardwarePartsMoreButton.Click += window.OnAddPartClick;
                    return;
                case 238:
                    window.PolygonTab = (Fluent.RibbonTabItem)target;
                    return;
                case 239:
                    window.TrianglePolygonToggle = (Fluent.ToggleButton)target;
                    window.TrianglePolygonToggle.Click += window.PolygonItemSelected;
                    return;
                case 240:
                    window.SquarePolygonToggle = (Fluent.ToggleButton)target;
                    window.SquarePolygonToggle.Click += window.PolygonItemSelected;
                    return;
                case 241:
                    window.PentagonPolygonToggle = (Fluent.ToggleButton)target;
                    window.PentagonPolygonToggle.Click += window.PolygonItemSelected;
                    return;
                case 242:
                    window.HexagonPolygonToggle = (Fluent.ToggleButton)target;
                    window.HexagonPolygonToggle.Click += window.PolygonItemSelected;
                    return;
                case 243:
                    window.OctagonPolygonToggle = (Fluent.ToggleButton)target;
                    window.OctagonPolygonToggle.Click += window.PolygonItemSelected;
                    return;
                case 244:
                    window.CirclePolygonToggle = (Fluent.ToggleButton)target;
                    window.CirclePolygonToggle.Click += window.PolygonItemSelected;
                    return;
                case 245:
                    window.FreePolygonToggle = (Fluent.ToggleButton)target;
                    window.FreePolygonToggle.Click += window.PolygonItemSelected;
                    return;
                case 246:
                    window.PolygonOptionsGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 247:
                    window.PolygonEditToggle = (Fluent.ToggleButton)target;
                    window.PolygonEditToggle.Click += window.OnPolygonEditClick;
                    return;
                case 248:
                    window.ResetModelingButton = (Fluent.Button)target;
                    window.ResetModelingButton.Click += window.ResetModelingState;
                    return;
                case 249:
                    window.PolygonApplyButton = (Fluent.Button)target;
                    window.PolygonApplyButton.Click += window.OnPolygonApplyClick;
                    return;
                case 250:
                    window.PolygonCancelButton = (Fluent.Button)target;
                    window.PolygonCancelButton.Click += window.OnPolygonCancelClick;
                    return;
                case 251:
                    window.ContextTab = (Fluent.RibbonTabItem)target;
                    return;
                case 252:
                    window.ContextGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 253:
                    window.grdMAIN = (Grid)target;
                    return;
                case 254:
                    window.ViewportGrid = (Grid)target;
                    return;
                case 255:
                    window.ViewportPanel = (StackPanel)target;
                    return;
                case 256:
                    window.ViewportHostGrid = (Grid)target;
                    return;
                case 257:
                    window.ViewportOverlayPanel = (StackPanel)target;
                    return;
                case 258:
                    window.stackPanelCut = (StackPanel)target;
                    return;
                case 259:
                    window.cutSheetCanvas = (Canvas)target;
                    window.cutSheetCanvas.PreviewMouseLeftButtonDown += window.OnCutCanvasMouseDown;
                    window.cutSheetCanvas.PreviewMouseMove += window.ViewportCanvas_PreviewMouseMove;
                    window.cutSheetCanvas.PreviewMouseLeftButtonUp += window.ViewportCanvas_PreviewMouseLeftButtonUp;
                    window.cutSheetCanvas.PreviewMouseRightButtonDown += window.ViewportCanvas_PreviewMouseRightButtonDown;
                    window.cutSheetCanvas.ContextMenuOpening += window.UpdateCutContextMenu;
                    window.cutSheetCanvas.MouseLeftButtonDown += (s, e) => { if (e.ClickCount == 2) window.OnCanvasDoubleClick(s, e); };
                    return;
                case 260:
                    window.ViewportContextMenu = (Fluent.ContextMenu)target;
                    return;
                case 261:
                    window.ContextMenuHeaderItem = (MenuItem)target;
                    return;
                case 262:
                    window.ContextDeleteMenuItem = (MenuItem)target;
                    window.ContextDeleteMenuItem.Click += window.OnDeletePartsClick;
                    return;
                case 263:
                    window.ContextRotateLeftMenuItem = (MenuItem)target;
                    window.ContextRotateLeftMenuItem.Click += window.OnRotateLeftClick;
                    return;
                case 264:
                    window.ContextRotateRightMenuItem = (MenuItem)target;
                    window.ContextRotateRightMenuItem.Click += window.OnRotateRightClick;
                    return;
                case 265:
                    window.ContextHideMenuItem = (MenuItem)target;
                    window.ContextHideMenuItem.Click += window.OnHideSelectedClick;
                    return;
                case 266:
                    window.ContextPropertiesMenuItem = (MenuItem)target;
                    window.ContextPropertiesMenuItem.Click += window.OnContextMenuPropertiesClick;
                    return;
                case 267:
                    window.menuUpOrder = (MenuItem)target;
                    window.menuUpOrder.Click += window.OnExchangeUpperClick;
                    return;
                case 268:
                    window.menuDownOrder = (MenuItem)target;
                    window.menuDownOrder.Click += window.OnExchangeLowerClick;
                    return;
                case 269:
                    window.menuChartComment = (MenuItem)target;
                    window.menuChartComment.Click += window.OnCutCommentClick;
                    return;
                case 270:
                    window.menuNewTing = (MenuItem)target;
                    window.menuNewTing.Click += window.OnCutNewPageClick;
                    return;
                case 271:
                    window.PartsListGrid = (Grid)target;
                    return;
                case 272:
                    window.cutSheetScrollViewer = (CutAggregateList)target;
                    return;
                case 273:
                    window.PartsListSplitter = (GridSplitter)target;
                    return;
                case 274:
                    window.SidePanelGrid = (Grid)target;
                    return;
                case 275:
                    ((System.Windows.Style)target).Setters.Add(new System.Windows.EventSetter(Control.MouseDoubleClickEvent, new System.Windows.Input.MouseButtonEventHandler(window.OnAddObjectToggleClick)));
                    return;
                case 276:
                    ((System.Windows.Style)target).Setters.Add(new System.Windows.EventSetter(Expander.ExpandedEvent, new System.Windows.RoutedEventHandler(window.OnExpanderExpanded)));
                    return;
                case 277:
                    window.SideTabControl = (TabControl)target;
                    window.SideTabControl.SelectionChanged += window.SideTabControl_SelectionChanged;
                    return;
                case 278:
                    window.treeViewPineBoardMaterial = (TreeView)target;
                    window.treeViewPineBoardMaterial.SelectedItemChanged += window.DiyTransparencyChanged;
                    return;
                case 279:
                    window.treeViewLumberMaterial = (TreeView)target;
                    window.treeViewLumberMaterial.SelectedItemChanged += window.DiyTransparencyChanged;
                    return;
                case 280:
                    window.treeViewPlywoodMaterial = (TreeView)target;
                    window.treeViewPlywoodMaterial.SelectedItemChanged += window.DiyTransparencyChanged;
                    return;
                case 281:
                    window.HardwareTreeView = (TreeView)target;
                    return;
                case 282:
                    ((TreeViewItem)target).MouseDoubleClick += window.OnAddPartClick;
                    return;
                case 283:
                    ((TreeViewItem)target).MouseDoubleClick += window.OnAddPartClick;
                    return;
                case 284:
                    ((TreeViewItem)target).MouseDoubleClick += window.OnAddPartClick;
                    return;
                case 285:
                    ((TreeViewItem)target).MouseDoubleClick += window.OnAddPartClick;
                    return;
                case 286:
                    ((TreeViewItem)target).MouseDoubleClick += window.MakeGear;
                    return;
                case 287:
                    ((TreeViewItem)target).MouseDoubleClick += window.MakeRack;
                    return;
                case 288:
                    ((TreeViewItem)target).MouseDoubleClick += window.MakeTwisteNut;
                    return;
                case 289:
                    window.treeViewRoundBoardMaterial = (TreeView)target;
                    window.treeViewRoundBoardMaterial.SelectedItemChanged += window.DiyTransparencyChanged;
                    return;
                case 290:
                    window.StandardButtonsPanel = (StackPanel)target;
                    return;
                case 291:
                    window.StandardInfoPanel = (StackPanel)target;
                    return;
                case 292:
                    ((Button)target).Click += window.OnCloseSidePanelClick;
                    return;
                case 293:
                    window.StandardSearchGrid = (Grid)target;
                    return;
                case 294:
                    window.StandardSearchTextBox = (TextBox)target;
                    window.StandardSearchTextBox.TextChanged += window.StandardSearchTextBox_TextChanged;
                    return;
                case 295:
                    window.StandardActionPanel = (StackPanel)target;
                    return;
                case 296:
                    window.AddStandardObjectButton = (Button)target;
                    window.AddStandardObjectButton.Click += window.AddStandardObjectToScene;
                    return;
                case 297:
                    window.InsertStandardObjectButton = (Button)target;
                    window.InsertStandardObjectButton.Click += window.AddStandardObjectToScene;
                    return;
                case 298:
                    window.RefreshSelectedButton = (Button)target;
                    window.RefreshSelectedButton.Click += window.RefreshSelectedObjects;
                    return;
                case 299:
                    window.ModelListPanel = (WrapPanel)target;
                    return;
                case 300:
                    window.ModelToolPanel = (WrapPanel)target;
                    return;
                case 301:
                    window.ModelMoveUpButton = (Button)target;
                    window.ModelMoveUpButton.Click += window.OnModelMoveUpClick;
                    return;
                case 302:
                    window.ModelMoveDownButton = (Button)target;
                    window.ModelMoveDownButton.Click += window.OnModelMoveDownClick;
                    return;
                case 303:
                    window.ModelShowButton = (Button)target;
                    window.ModelShowButton.Click += window.OnShowAllClick;
                    return;
                case 304:
                    window.ModelHideButton = (Button)target;
                    window.ModelHideButton.Click += window.OnHideSelectedClick;
                    return;
                case 305:
                    window.ModelLockButton = (Button)target;
                    window.ModelLockButton.Click += window.OnModelLockClick;
                    return;
                case 306:
                    window.ModelUnlockButton = (Button)target;
                    window.ModelUnlockButton.Click += window.OnModelUnlockClick;
                    return;
                case 307:
                    window.ModelActionPanel = (WrapPanel)target;
                    return;
                case 308:
                    window.ModelSelectAllButton = (Button)target;
                    window.ModelSelectAllButton.Click += window.SelectAllObjects;
                    return;
                case 309:
                    window.standardDeleteButton = (Button)target;
                    window.standardDeleteButton.Click += window.OnMaterialDeleteClick;
                    return;
                case 310:
                    window.standardCopyButton = (Button)target;
                    window.standardCopyButton.Click += window.OnCopyItemClick;
                    return;
                case 311:
                    window.Import3dModelButton = (Button)target;
                    window.Import3dModelButton.Click += window.Import3dModelClick;
                    return;
                case 312:
                    window.ObjectGroupBox = (GroupBox)target;
                    return;
                case 313:
                    window.ObjectNameLabel = (Label)target;
                    return;
                case 314:
                    window.ObjectNameTextBox = (TextBox)target;
                    window.ObjectNameTextBox.MouseEnter += window.OnInputMouseEnter;
                    return;
                case 315:
                    window.standardTextureComboBox = (ComboBox)target;
                    window.standardTextureComboBox.SelectionChanged += window.ObjectMaterialComboBox_SelectionChanged;
                    return;
                case 316:
                    window.ObjectColorComboBox = (ComboBox)target;
                    window.ObjectColorComboBox.SelectionChanged += window.ObjectColorComboBox_SelectionChanged;
                    return;
                case 317:
                    window.ObjectPreviewPanel = (StackPanel)target;
                    return;
                case 318:
                    window.ObjectPreviewLabel = (Label)target;
                    return;
                case 319:
                    window.ObjectPreviewImage = (Image)target;
                    return;
                case 320:
                    window.EditMaterialButton = (Button)target;
                    window.EditMaterialButton.Click += window.OnMaterialEditClick;
                    return;
                case 321:
                    window.DeleteMaterialButton = (Button)target;
                    window.DeleteMaterialButton.Click += window.OnMaterialDeleteClick;
                    return;
                case 322:
                    window.ApplyMaterialButton = (Button)target;
                    window.ApplyMaterialButton.Click += window.ApplyMaterialSelection;
                    return;
                case 323:
                    window.StandardMaterialGroupBox = (GroupBox)target;
                    return;
                case 324:
                    window.StandardNamePanel = (StackPanel)target;
                    return;
                case 325:
                    window.lblStandardName = (Label)target;
                    return;
                case 326:
                    window.txtStandardName = (TextBox)target;
                    window.txtStandardName.TextChanged += window.MaterialTextBox_TextChanged;
                    return;
                case 327:
                    window.StandardWidthPanel = (StackPanel)target;
                    return;
                case 328:
                    window.StandardWidthLabel = (Label)target;
                    return;
                case 329:
                    window.StandardWidthTextBox = (TextBox)target;
                    window.StandardWidthTextBox.TextChanged += window.MaterialTextBox_TextChanged;
                    return;
                case 330:
                    window.StandardHeightPanel = (StackPanel)target;
                    return;
                case 331:
                    window.StandardHeightLabel = (Label)target;
                    return;
                case 332:
                    window.StandardHeightTextBox = (TextBox)target;
                    window.StandardHeightTextBox.TextChanged += window.MaterialTextBox_TextChanged;
                    return;
                case 333:
                    window.StandardLengthPanel = (StackPanel)target;
                    return;
                case 334:
                    window.StandardLengthLabel = (Label)target;
                    return;
                case 335:
                    window.StandardLengthTextBox = (TextBox)target;
                    return;
                case 336:
                    window.lblUnitPrice = (Label)target;
                    return;
                case 337:
                    window.txtUnitPrice = (TextBox)target;
                    return;
                case 338:
                    window.standardAddMaterialButton = (Button)target;
                    window.standardAddMaterialButton.Click += window.OnAddModelClick;
                    return;
                case 339:
                    window.DiyMaterialPanel = (StackPanel)target;
                    return;
                case 340:
                    window.DiyMaterialTabControl = (TabControl)target;
                    return;
                case 341:
                    window.WireMeshTab = (TabItem)target;
                    return;
                case 342:
                    window.WireMeshWidthLabel = (Label)target;
                    return;
                case 343:
                    window.WireMeshNameText = (TextBox)target;
                    window.WireMeshNameText.MouseEnter += window.OnInputMouseEnter;
                    window.WireMeshNameText.GotFocus += window.OnTextBoxSelectAll;
                    window.WireMeshNameText.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 344:
                    window.WireMeshHeightLabel = (Label)target;
                    return;
                case 345:
                    window.WireMeshS = (TextBox)target;
                    window.WireMeshS.MouseEnter += window.OnInputMouseEnter;
                    window.WireMeshS.GotFocus += window.OnTextBoxSelectAll;
                    window.WireMeshS.TextChanged += window.DiyMaterialInputChanged;
                    window.WireMeshS.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 346:
                    window.WireMeshSpacingLabel = (Label)target;
                    return;
                case 347:
                    window.WireMeshUnitLabel = (Label)target;
                    return;
                case 348:
                    window.WireMeshPitch = (TextBox)target;
                    window.WireMeshPitch.MouseEnter += window.OnInputMouseEnter;
                    window.WireMeshPitch.GotFocus += window.OnTextBoxSelectAll;
                    window.WireMeshPitch.TextChanged += window.DiyMaterialInputChanged;
                    window.WireMeshPitch.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 349:
                    window.WireMeshColorDropDown = (Fluent.DropDownButton)target;
                    return;
                case 350:
                    window.WireMeshColor = (Rectangle)target;
                    return;
                case 351:
                    window.WireMeshStandardColorGallery = (Fluent.Gallery)target;
                    window.WireMeshStandardColorGallery.SelectionChanged += window.WireMeshColorGallerySelectionChanged;
                    return;
                case 352:
                    window.WireMeshThemeColorGallery = (Fluent.Gallery)target;
                    window.WireMeshThemeColorGallery.SelectionChanged += window.WireMeshColorGallerySelectionChanged;
                    return;
                case 353:
                    window.WireMeshRecentColorGallery = (Fluent.Gallery)target;
                    window.WireMeshRecentColorGallery.SelectionChanged += window.WireMeshColorGallerySelectionChanged;
                    return;
                case 354:
                    window.WireMeshColorMenuItem = (Fluent.MenuItem)target;
                    window.WireMeshColorMenuItem.Click += window.WireMeshColorButtonClick;
                    return;
                case 355:
                    window.WireMeshThicknessLabel = (Label)target;
                    return;
                case 356:
                    window.WireMeshLength = (TextBox)target;
                    window.WireMeshLength.MouseEnter += window.OnInputMouseEnter;
                    window.WireMeshLength.GotFocus += window.OnTextBoxSelectAll;
                    window.WireMeshLength.TextChanged += window.DiyMaterialInputChanged;
                    window.WireMeshLength.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 357:
                    window.WireMeshDiameterLabel = (Label)target;
                    return;
                case 358:
                    window.mtsInpT3TextBoxRodRadius = (TextBox)target;
                    window.mtsInpT3TextBoxRodRadius.MouseEnter += window.OnInputMouseEnter;
                    window.mtsInpT3TextBoxRodRadius.GotFocus += window.OnTextBoxSelectAll;
                    window.mtsInpT3TextBoxRodRadius.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 359:
                    window.DiyColorTab = (TabItem)target;
                    return;
                case 360:
                    window.DiyNameLabel = (Label)target;
                    return;
                case 361:
                    window.DIYMATNameText1 = (TextBox)target;
                    window.DIYMATNameText1.MouseEnter += window.OnInputMouseEnter;
                    window.DIYMATNameText1.GotFocus += window.OnTextBoxSelectAll;
                    window.DIYMATNameText1.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 362:
                    window.DiyColorDropDown = (Fluent.DropDownButton)target;
                    return;
                case 363:
                    window.DiyMatColor = (Rectangle)target;
                    return;
                case 364:
                    window.DiyStandardColorGallery = (Fluent.Gallery)target;
                    window.DiyStandardColorGallery.SelectionChanged += window.DiyColorGallerySelectionChanged;
                    return;
                case 365:
                    window.DiyThemeColorGallery = (Fluent.Gallery)target;
                    window.DiyThemeColorGallery.SelectionChanged += window.DiyColorGallerySelectionChanged;
                    return;
                case 366:
                    window.DiyRecentColorGallery = (Fluent.Gallery)target;
                    window.DiyRecentColorGallery.SelectionChanged += window.DiyColorGallerySelectionChanged;
                    return;
                case 367:
                    window.DiyColorMenuItem = (Fluent.MenuItem)target;
                    window.DiyColorMenuItem.Click += window.DiyColorButtonClick;
                    return;
                case 368:
                    window.DiyTransparencyLabel = (Label)target;
                    return;
                case 369:
                    window.AxMeshColorSlider = (Slider)target;
                    window.AxMeshColorSlider.ValueChanged += window.DiyTransparencyChanged;
                    return;
                case 370:
                    window.DiySpecularLabel = (Label)target;
                    return;
                case 371:
                    window.MeshColorSpeculerSlider = (Slider)target;
                    window.MeshColorSpeculerSlider.ValueChanged += window.DiySpecularChanged;
                    return;
                case 372:
                    window.DiyThicknessLabel = (Label)target;
                    return;
                case 373:
                    window.WaveH = (TextBox)target;
                    window.WaveH.MouseEnter += window.OnInputMouseEnter;
                    window.WaveH.GotFocus += window.OnTextBoxSelectAll;
                    window.WaveH.TextChanged += window.DiyMaterialInputChanged;
                    window.WaveH.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 374:
                    window.DiyDensityLabel = (Label)target;
                    return;
                case 375:
                    window.mtsInpT3TextBoxDipth = (TextBox)target;
                    window.mtsInpT3TextBoxDipth.MouseEnter += window.OnInputMouseEnter;
                    window.mtsInpT3TextBoxDipth.GotFocus += window.OnTextBoxSelectAll;
                    window.mtsInpT3TextBoxDipth.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 376:
                    window.DiyBoardTab = (TabItem)target;
                    return;
                case 377:
                    window.Matetial_H = (TextBox)target;
                    window.Matetial_H.MouseEnter += window.OnInputMouseEnter;
                    window.Matetial_H.GotFocus += window.OnTextBoxSelectAll;
                    window.Matetial_H.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.Matetial_H.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 378:
                    window.Matetial_V = (TextBox)target;
                    window.Matetial_V.MouseEnter += window.OnInputMouseEnter;
                    window.Matetial_V.GotFocus += window.OnTextBoxSelectAll;
                    window.Matetial_V.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.Matetial_V.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 379:
                    window.Matetial_D = (TextBox)target;
                    window.Matetial_D.MouseEnter += window.OnInputMouseEnter;
                    window.Matetial_D.GotFocus += window.OnTextBoxSelectAll;
                    window.Matetial_D.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.Matetial_D.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 380:
                    window.DiyBoardWidthLabel = (Label)target;
                    return;
                case 381:
                    window.DiyBoardHeightLabel = (Label)target;
                    return;
                case 382:
                    window.DiyBoardDepthLabel = (Label)target;
                    return;
                case 383:
                    window.DiySquareTab = (TabItem)target;
                    return;
                case 384:
                    window.Material_pipeH = (TextBox)target;
                    window.Material_pipeH.MouseEnter += window.OnInputMouseEnter;
                    window.Material_pipeH.GotFocus += window.OnTextBoxSelectAll;
                    window.Material_pipeH.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.Material_pipeH.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 385:
                    window.Material_pipeD = (TextBox)target;
                    window.Material_pipeD.MouseEnter += window.OnInputMouseEnter;
                    window.Material_pipeD.GotFocus += window.OnTextBoxSelectAll;
                    window.Material_pipeD.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.Material_pipeD.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 386:
                    window.DiySquareWidthLabel = (Label)target;
                    return;
                case 387:
                    window.DiySquareLengthLabel = (Label)target;
                    return;
                case 388:
                    window.DiyRoundTab = (TabItem)target;
                    return;
                case 389:
                    window.Matetial2_H = (TextBox)target;
                    window.Matetial2_H.MouseEnter += window.OnInputMouseEnter;
                    window.Matetial2_H.GotFocus += window.OnTextBoxSelectAll;
                    window.Matetial2_H.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.Matetial2_H.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 390:
                    window.Matetial2_V = (TextBox)target;
                    window.Matetial2_V.MouseEnter += window.OnInputMouseEnter;
                    window.Matetial2_V.GotFocus += window.OnTextBoxSelectAll;
                    window.Matetial2_V.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.Matetial2_V.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 391:
                    window.Matetial2_D = (TextBox)target;
                    window.Matetial2_D.MouseEnter += window.OnInputMouseEnter;
                    window.Matetial2_D.GotFocus += window.OnTextBoxSelectAll;
                    window.Matetial2_D.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.Matetial2_D.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 392:
                    window.DiyRoundDiameterLabel = (Label)target;
                    return;
                case 393:
                    window.DiyRoundInnerLabel = (Label)target;
                    return;
                case 394:
                    window.DiyRoundLengthLabel = (Label)target;
                    return;
                case 395:
                    window.DiyPipeTab = (TabItem)target;
                    return;
                case 396:
                    window.Matetial2_LC_H = (TextBox)target;
                    window.Matetial2_LC_H.MouseEnter += window.OnInputMouseEnter;
                    window.Matetial2_LC_H.GotFocus += window.OnTextBoxSelectAll;
                    window.Matetial2_LC_H.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.Matetial2_LC_H.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 397:
                    window.Matetial2_LC_V = (TextBox)target;
                    window.Matetial2_LC_V.MouseEnter += window.OnInputMouseEnter;
                    window.Matetial2_LC_V.GotFocus += window.OnTextBoxSelectAll;
                    window.Matetial2_LC_V.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.Matetial2_LC_V.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 398:
                    window.Matetial2_LC_D = (TextBox)target;
                    window.Matetial2_LC_D.MouseEnter += window.OnInputMouseEnter;
                    window.Matetial2_LC_D.GotFocus += window.OnTextBoxSelectAll;
                    window.Matetial2_LC_D.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.Matetial2_LC_D.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 399:
                    window.DiyPipeDiameterLabel = (Label)target;
                    return;
                case 400:
                    window.DiyPipeWallLabel = (Label)target;
                    return;
                case 401:
                    window.DiyPipeLengthLabel = (Label)target;
                    return;
                case 402:
                    window.DiyAngleTab = (TabItem)target;
                    return;
                case 403:
                    window.Material2_MG_H = (TextBox)target;
                    window.Material2_MG_H.MouseEnter += window.OnInputMouseEnter;
                    window.Material2_MG_H.GotFocus += window.OnTextBoxSelectAll;
                    window.Material2_MG_H.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.Material2_MG_H.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 404:
                    window.Material2_MG_V = (TextBox)target;
                    window.Material2_MG_V.MouseEnter += window.OnInputMouseEnter;
                    window.Material2_MG_V.GotFocus += window.OnTextBoxSelectAll;
                    window.Material2_MG_V.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.Material2_MG_V.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 405:
                    window.Material2_MG_D = (TextBox)target;
                    window.Material2_MG_D.MouseEnter += window.OnInputMouseEnter;
                    window.Material2_MG_D.GotFocus += window.OnTextBoxSelectAll;
                    window.Material2_MG_D.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.Material2_MG_D.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 406:
                    window.DiyAngleWidthLabel = (Label)target;
                    return;
                case 407:
                    window.DiyAngleThicknessLabel = (Label)target;
                    return;
                case 408:
                    window.DiyAngleLengthLabel = (Label)target;
                    return;
                case 409:
                    window.DiyChannelTab = (TabItem)target;
                    return;
                case 410:
                    window.Material2_L_H = (TextBox)target;
                    window.Material2_L_H.MouseEnter += window.OnInputMouseEnter;
                    window.Material2_L_H.GotFocus += window.OnTextBoxSelectAll;
                    window.Material2_L_H.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.Material2_L_H.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 411:
                    window.Material2_L_V = (TextBox)target;
                    window.Material2_L_V.MouseEnter += window.OnInputMouseEnter;
                    window.Material2_L_V.GotFocus += window.OnTextBoxSelectAll;
                    window.Material2_L_V.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.Material2_L_V.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 412:
                    window.Material2_L_D = (TextBox)target;
                    window.Material2_L_D.MouseEnter += window.OnInputMouseEnter;
                    window.Material2_L_D.GotFocus += window.OnTextBoxSelectAll;
                    window.Material2_L_D.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.Material2_L_D.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 413:
                    window.DiyChannelWidthLabel = (Label)target;
                    return;
                case 414:
                    window.DiyChannelHeightLabel = (Label)target;
                    return;
                case 415:
                    window.DiyChannelLengthLabel = (Label)target;
                    return;
                case 416:
                    window.DiyCustomTab = (TabItem)target;
                    return;
                case 417:
                    window.Material2_GS_H = (TextBox)target;
                    window.Material2_GS_H.MouseEnter += window.OnInputMouseEnter;
                    window.Material2_GS_H.GotFocus += window.OnTextBoxSelectAll;
                    window.Material2_GS_H.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.Material2_GS_H.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 418:
                    window.Material2_GS_V = (TextBox)target;
                    window.Material2_GS_V.MouseEnter += window.OnInputMouseEnter;
                    window.Material2_GS_V.GotFocus += window.OnTextBoxSelectAll;
                    window.Material2_GS_V.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.Material2_GS_V.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 419:
                    window.Material2_GS_D = (TextBox)target;
                    window.Material2_GS_D.MouseEnter += window.OnInputMouseEnter;
                    window.Material2_GS_D.GotFocus += window.OnTextBoxSelectAll;
                    window.Material2_GS_D.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.Material2_GS_D.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 420:
                    window.DiyCustomWidthLabel = (Label)target;
                    return;
                case 421:
                    window.DiyCustomHeightLabel = (Label)target;
                    return;
                case 422:
                    window.DiyCustomLengthLabel = (Label)target;
                    return;
                case 423:
                    window.DiyCustomUnitLabel = (Label)target;
                    return;
                case 424:
                    window.DIYMATPitchText1 = (TextBox)target;
                    window.DIYMATPitchText1.TextChanged += window.DiyMaterialInputChanged;
                    window.DIYMATPitchText1.MouseEnter += window.OnInputMouseEnter;
                    window.DIYMATPitchText1.GotFocus += window.OnTextBoxSelectAll;
                    window.DIYMATPitchText1.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 425:
                    window.DiyMaterialNameLabel = (Label)target;
                    return;
                case 426:
                    window.mtsInpT3TextBoxRadius = (TextBox)target;
                    window.mtsInpT3TextBoxRadius.TextChanged += window.MaterialTextBox_TextChanged;
                    window.mtsInpT3TextBoxRadius.MouseEnter += window.OnInputMouseEnter;
                    window.mtsInpT3TextBoxRadius.GotFocus += window.OnTextBoxSelectAll;
                    window.mtsInpT3TextBoxRadius.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 427:
                    window.AddDiyMaterialButton = (Button)target;
                    window.AddDiyMaterialButton.Click += window.AddDiyMaterialClick;
                    return;
                case 428:
                    window.ImageMaterialGroupBox = (GroupBox)target;
                    return;
                case 429:
                    window.ImageMaterialPanel = (StackPanel)target;
                    return;
                case 430:
                    window.ImageNamePanel = (StackPanel)target;
                    return;
                case 431:
                    window.ImageNameLabel = (Label)target;
                    return;
                case 432:
                    window.ImageNameTextBox = (TextBox)target;
                    window.ImageNameTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.ImageNameTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.ImageNameTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 433:
                    window.ImageTypeLabel = (Label)target;
                    return;
                case 434:
                    window.ImageTypeComboBox = (ComboBox)target;
                    return;
                case 435:
                    window.ImageWidthLabel = (Label)target;
                    return;
                case 436:
                    window.ImageWidthTextBox = (TextBox)target;
                    window.ImageWidthTextBox.TextChanged += window.MaterialTextBox_TextChanged;
                    window.ImageWidthTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.ImageWidthTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.ImageWidthTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 437:
                    window.ImageHeightLabel = (Label)target;
                    return;
                case 438:
                    window.ImageHeightTextBox = (TextBox)target;
                    window.ImageHeightTextBox.TextChanged += window.MaterialTextBox_TextChanged;
                    window.ImageHeightTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.ImageHeightTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.ImageHeightTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 439:
                    window.ImageColorDropDown = (Fluent.DropDownButton)target;
                    return;
                case 440:
                    window.ImageColorRectangle = (Rectangle)target;
                    return;
                case 441:
                    window.ImageStandardColorGallery = (Fluent.Gallery)target;
                    window.ImageStandardColorGallery.SelectionChanged += window.ImageColorGallery_SelectionChanged;
                    return;
                case 442:
                    window.ImageThemeColorGallery = (Fluent.Gallery)target;
                    window.ImageThemeColorGallery.SelectionChanged += window.ImageColorGallery_SelectionChanged;
                    return;
                case 443:
                    window.ImageRecentColorGallery = (Fluent.Gallery)target;
                    window.ImageRecentColorGallery.SelectionChanged += window.ImageColorGallery_SelectionChanged;
                    return;
                case 444:
                    window.ImageColorMenuItem = (Fluent.MenuItem)target;
                    window.ImageColorMenuItem.Click += window.OnImageColorClick;
                    return;
                case 445:
                    window.ImageTransparencyLabel = (Label)target;
                    return;
                case 446:
                    window.ImageTransparencySlider = (Slider)target;
                    window.ImageTransparencySlider.ValueChanged += window.OnTransparencySliderChanged;
                    return;
                case 447:
                    window.ImageSpecularLabel = (Label)target;
                    return;
                case 448:
                    window.ImageSpecularSlider = (Slider)target;
                    window.ImageSpecularSlider.ValueChanged += window.OnSpecularSliderChanged;
                    return;
                case 449:
                    window.ImageRepeatPanel = (StackPanel)target;
                    return;
                case 450:
                    window.ImageRepeatNoneRadio = (RadioButton)target;
                    window.ImageRepeatNoneRadio.Checked += window.OnImageRepeatChecked;
                    return;
                case 451:
                    window.ImageRepeatTileRadio = (RadioButton)target;
                    window.ImageRepeatTileRadio.Checked += window.OnImageRepeatChecked;
                    return;
                case 452:
                    window.ImageRepeatStretchRadio = (RadioButton)target;
                    window.ImageRepeatStretchRadio.Checked += window.OnImageRepeatChecked;
                    return;
                case 453:
                    window.ImageAlignPanel = (StackPanel)target;
                    return;
                case 454:
                    window.ImageAlignXRadio = (RadioButton)target;
                    window.ImageAlignXRadio.Checked += window.OnImageAlignChecked;
                    return;
                case 455:
                    window.ImageAlignYRadio = (RadioButton)target;
                    window.ImageAlignYRadio.Checked += window.OnImageAlignChecked;
                    return;
                case 456:
                    window.ImageAlignZRadio = (RadioButton)target;
                    window.ImageAlignZRadio.Checked += window.OnImageAlignChecked;
                    return;
                case 457:
                    window.ImagePreviewLabel = (Label)target;
                    return;
                case 458:
                    window.Userimage_Lists = (Image)target;
                    return;
                case 459:
                    window.ApplyImageButton = (Button)target;
                    window.ApplyImageButton.Click += window.OnImageApplyClick;
                    return;
                case 460:
                    window.OpenImageFileButton = (Button)target;
                    window.OpenImageFileButton.Click += window.OpenImageFileClick;
                    return;
                case 461:
                    window.ClearImageButton = (Button)target;
                    window.ClearImageButton.Click += window.ClearImageClick;
                    return;
                case 462:
                    window.AddImageMaterialButton = (Button)target;
                    window.AddImageMaterialButton.Click += window.OnImageAddMaterialClick;
                    return;
                case 463:
                    window.LeftSplitter = (GridSplitter)target;
                    return;
                case 464:
                    window.host = (System.Windows.Forms.Integration.WindowsFormsHost)target;
                    return;
                case 465:
                    window.asg = (GridSplitter)target;
                    return;
                case 466:
                    window.m_grid = (Grid)target;
                    return;
                case 467:
                    window.propertyEditExpander = (Expander)target;
                    window.propertyEditExpander.Collapsed += window.OnExpanderCollapsed2;
                    window.propertyEditExpander.Expanded += window.OnExpanderExpanded2;
                    return;
                case 468:
                    window.PropertiesGrid = (Grid)target;
                    return;
                case 469:
                    window.SearchLabel = (Label)target;
                    return;
                case 470:
                    window.SearchTextBox = (TextBox)target;
                    window.SearchTextBox.KeyDown += window.SearchTextBox_KeyDown;
                    window.SearchTextBox.TextChanged += window.SearchTextBox_TextChanged;
                    window.SearchTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    return;
                case 471:
                    window.SearchCategoryComboBox = (ComboBox)target;
                    window.SearchCategoryComboBox.SelectionChanged += window.SearchCategoryComboBox_SelectionChanged;
                    return;
                case 472:
                    window.SearchSortComboBox = (ComboBox)target;
                    window.SearchSortComboBox.SelectionChanged += window.SearchSortComboBox_SelectionChanged;
                    return;
                case 473:
                    window.ShowHiddenCheckBox = (CheckBox)target;
                    window.ShowHiddenCheckBox.Click += window.OnShowHiddenClick;
                    return;
                case 474:
                    window.ShowLockedCheckBox = (CheckBox)target;
                    window.ShowLockedCheckBox.Click += window.OnShowLockedClick;
                    return;
                case 475:
                    window.ShowGroupedCheckBox = (CheckBox)target;
                    window.ShowGroupedCheckBox.Click += window.OnShowGroupedClick;
                    return;
                case 476:
                    window.ModelListGrid = (Grid)target;
                    return;
                case 477:
                    window.ModelListExpander = (Expander)target;
                    return;
                case 478:
                    window.ModelListInfoTextBlock = (TextBlock)target;
                    return;
                case 479:
                    window.ModelListTabControl = (TabControl)target;
                    window.ModelListTabControl.SelectionChanged += window.ModelListTabControl_SelectionChanged;
                    return;
                case 480:
                    window.BoardItemABorder = (Border)target;
                    return;
                case 481:
                    window.BoardItemAPanel = (WrapPanel)target;
                    return;
                case 482:
                    window.BoardItemALabel = (Label)target;
                    return;
                case 483:
                    window.BoardItemATextBox = (TextBox)target;
                    window.BoardItemATextBox.PreviewKeyDown += window.OnLengthTextKeyDown;
                    window.BoardItemATextBox.PreviewKeyDown += window.NumericTextBox_PreviewKeyDown;
                    window.BoardItemATextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.BoardItemATextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.BoardItemATextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 484:
                    window.BoardItemAButton = (Fluent.Button)target;
                    window.BoardItemAButton.Click += window.OnModelItemButtonClick;
                    window.BoardItemAButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.BoardItemAButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 485:
                    window.BoardItemBBorder = (Border)target;
                    return;
                case 486:
                    window.BoardItemBPanel = (WrapPanel)target;
                    return;
                case 487:
                    window.BoardItemBLabel = (Label)target;
                    return;
                case 488:
                    window.BoardItemBTextBox = (TextBox)target;
                    window.BoardItemBTextBox.PreviewKeyDown += window.OnLengthTextKeyDown;
                    window.BoardItemBTextBox.PreviewKeyDown += window.NumericTextBox_PreviewKeyDown;
                    window.BoardItemBTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.BoardItemBTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.BoardItemBTextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 489:
                    window.BoardItemBButton = (Fluent.Button)target;
                    window.BoardItemBButton.Click += window.OnModelItemButtonClick;
                    window.BoardItemBButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.BoardItemBButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 490:
                    window.BoardItemCBorder = (Border)target;
                    return;
                case 491:
                    window.BoardItemCPanel = (WrapPanel)target;
                    return;
                case 492:
                    window.BoardItemCLabel = (Label)target;
                    return;
                case 493:
                    window.BoardItemCTextBox = (TextBox)target;
                    window.BoardItemCTextBox.PreviewKeyDown += window.OnLengthTextKeyDown;
                    window.BoardItemCTextBox.PreviewKeyDown += window.NumericTextBox_PreviewKeyDown;
                    window.BoardItemCTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.BoardItemCTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.BoardItemCTextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 494:
                    window.BoardItemCButton = (Fluent.Button)target;
                    window.BoardItemCButton.Click += window.OnModelItemButtonClick;
                    window.BoardItemCButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.BoardItemCButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 495:
                    window.LumberTab = (TabItem)target;
                    return;
                case 496:
                    window.LumberItemABorder = (Border)target;
                    return;
                case 497:
                    window.LumberItemAPanel = (WrapPanel)target;
                    return;
                case 498:
                    window.LumberItemALabel = (Label)target;
                    return;
                case 499:
                    window.LumberItemATextBox = (TextBox)target;
                    window.LumberItemATextBox.PreviewKeyDown += window.OnLengthTextKeyDown;
                    window.LumberItemATextBox.PreviewKeyDown += window.DecimalTextBox_PreviewKeyDown;
                    window.LumberItemATextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.LumberItemATextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.LumberItemATextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 500:
                    window.LumberItemAButton = (Fluent.Button)target;
                    window.LumberItemAButton.Click += window.OnModelItemButtonClick;
                    window.LumberItemAButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.LumberItemAButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 501:
                    window.LumberItemBBorder = (Border)target;
                    return;
                case 502:
                    window.LumberItemBPanel = (WrapPanel)target;
                    return;
                case 503:
                    window.LumberItemBLabel = (Label)target;
                    return;
                case 504:
                    window.LumberItemBTextBox = (TextBox)target;
                    window.LumberItemBTextBox.PreviewKeyDown += window.OnLengthTextKeyDown;
                    window.LumberItemBTextBox.PreviewKeyDown += window.DecimalTextBox_PreviewKeyDown;
                    window.LumberItemBTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.LumberItemBTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.LumberItemBTextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 505:
                    window.LumberItemBButton = (Fluent.Button)target;
                    window.LumberItemBButton.Click += window.OnModelItemButtonClick;
                    window.LumberItemBButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.LumberItemBButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 506:
                    window.LumberItemCBorder = (Border)target;
                    return;
                case 507:
                    window.LumberItemCPanel = (WrapPanel)target;
                    return;
                case 508:
                    window.LumberItemCLabel = (Label)target;
                    return;
                case 509:
                    window.LumberItemCTextBox = (TextBox)target;
                    window.LumberItemCTextBox.PreviewKeyDown += window.OnLengthTextKeyDown;
                    window.LumberItemCTextBox.PreviewKeyDown += window.DecimalTextBox_PreviewKeyDown;
                    window.LumberItemCTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.LumberItemCTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.LumberItemCTextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 510:
                    window.LumberItemCButton = (Fluent.Button)target;
                    window.LumberItemCButton.Click += window.OnModelItemButtonClick;
                    window.LumberItemCButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.LumberItemCButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 511:
                    window.ModelListAddButton = (Button)target;
                    window.ModelListAddButton.Click += window.OnAddSizeClick;
                    return;
                case 512:
                    window.PanelTab = (TabItem)target;
                    return;
                case 513:
                    window.PanelItemABorder = (Border)target;
                    return;
                case 514:
                    window.PanelItemAPanel = (WrapPanel)target;
                    return;
                case 515:
                    window.PanelItemALabel = (Label)target;
                    return;
                case 516:
                    window.PanelItemATextBox = (TextBox)target;
                    window.PanelItemATextBox.PreviewKeyDown += window.OnLengthTextKeyDown;
                    window.PanelItemATextBox.PreviewKeyDown += window.NumericTextBox_PreviewKeyDown;
                    window.PanelItemATextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.PanelItemATextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.PanelItemATextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 517:
                    window.PanelItemAButton = (Fluent.Button)target;
                    window.PanelItemAButton.Click += window.OnModelItemButtonClick;
                    window.PanelItemAButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.PanelItemAButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 518:
                    window.PanelItemBBorder = (Border)target;
                    return;
                case 519:
                    window.PanelItemBPanel = (WrapPanel)target;
                    return;
                case 520:
                    window.PanelItemBLabel = (Label)target;
                    return;
                case 521:
                    window.PanelItemBTextBox = (TextBox)target;
                    window.PanelItemBTextBox.PreviewKeyDown += window.OnLengthTextKeyDown;
                    window.PanelItemBTextBox.PreviewKeyDown += window.NumericTextBox_PreviewKeyDown;
                    window.PanelItemBTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.PanelItemBTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.PanelItemBTextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 522:
                    window.PanelItemBButton = (Fluent.Button)target;
                    window.PanelItemBButton.Click += window.OnModelItemButtonClick;
                    window.PanelItemBButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.PanelItemBButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 523:
                    window.PanelItemCBorder = (Border)target;
                    return;
                case 524:
                    window.PanelItemCPanel = (WrapPanel)target;
                    return;
                case 525:
                    window.PanelItemCLabel = (Label)target;
                    return;
                case 526:
                    window.PanelItemCTextBox = (TextBox)target;
                    window.PanelItemCTextBox.PreviewKeyDown += window.OnLengthTextKeyDown;
                    window.PanelItemCTextBox.PreviewKeyDown += window.NumericTextBox_PreviewKeyDown;
                    window.PanelItemCTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.PanelItemCTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.PanelItemCTextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 527:
                    window.PanelItemCButton = (Fluent.Button)target;
                    window.PanelItemCButton.Click += window.OnModelItemButtonClick;
                    window.PanelItemCButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.PanelItemCButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 528:
                    window.PanelItemDBorder = (Border)target;
                    return;
                case 529:
                    window.PanelItemDPanel = (WrapPanel)target;
                    return;
                case 530:
                    window.PanelItemDLabel = (Label)target;
                    return;
                case 531:
                    window.PanelItemDTextBox = (TextBox)target;
                    window.PanelItemDTextBox.PreviewKeyDown += window.OnLengthTextKeyDown;
                    window.PanelItemDTextBox.PreviewKeyDown += window.NumericTextBox_PreviewKeyDown;
                    window.PanelItemDTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.PanelItemDTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.PanelItemDTextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 532:
                    window.PanelItemDButton = (Fluent.Button)target;
                    window.PanelItemDButton.Click += window.OnModelItemButtonClick;
                    window.PanelItemDButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.PanelItemDButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 533:
                    window.RoundBarTab = (TabItem)target;
                    return;
                case 534:
                    window.RoundBarItemABorder = (Border)target;
                    return;
                case 535:
                    window.RoundBarItemAPanel = (WrapPanel)target;
                    return;
                case 536:
                    window.RoundBarItemALabel = (Label)target;
                    return;
                case 537:
                    window.RoundBarItemATextBox = (TextBox)target;
                    window.RoundBarItemATextBox.PreviewKeyDown += window.OnRotationStepKeyDown;
                    window.RoundBarItemATextBox.PreviewKeyDown += window.DecimalTextBox_PreviewKeyDown;
                    window.RoundBarItemATextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.RoundBarItemATextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.RoundBarItemATextBox.MouseWheel += window.OnTenthTextWheel;
                    return;
                case 538:
                    window.RoundBarItemAButton = (Fluent.Button)target;
                    window.RoundBarItemAButton.Click += window.OnModelItemButtonClick;
                    window.RoundBarItemAButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.RoundBarItemAButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 539:
                    window.RoundBarItemBBorder = (Border)target;
                    return;
                case 540:
                    window.RoundBarItemBPanel = (WrapPanel)target;
                    return;
                case 541:
                    window.RoundBarItemBLabel = (Label)target;
                    return;
                case 542:
                    window.RoundBarItemBTextBox = (TextBox)target;
                    window.RoundBarItemBTextBox.PreviewKeyDown += window.OnRotationStepKeyDown;
                    window.RoundBarItemBTextBox.PreviewKeyDown += window.DecimalTextBox_PreviewKeyDown;
                    window.RoundBarItemBTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.RoundBarItemBTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.RoundBarItemBTextBox.MouseWheel += window.OnTenthTextWheel;
                    return;
                case 543:
                    window.RoundBarItemBButton = (Fluent.Button)target;
                    window.RoundBarItemBButton.Click += window.OnModelItemButtonClick;
                    window.RoundBarItemBButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.RoundBarItemBButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 544:
                    window.RoundBarItemCBorder = (Border)target;
                    return;
                case 545:
                    window.RoundBarItemCPanel = (WrapPanel)target;
                    return;
                case 546:
                    window.RoundBarItemCLabel = (Label)target;
                    return;
                case 547:
                    window.RoundBarItemCTextBox = (TextBox)target;
                    window.RoundBarItemCTextBox.PreviewKeyDown += window.OnRotationStepKeyDown;
                    window.RoundBarItemCTextBox.PreviewKeyDown += window.DecimalTextBox_PreviewKeyDown;
                    window.RoundBarItemCTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.RoundBarItemCTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.RoundBarItemCTextBox.MouseWheel += window.OnTenthTextWheel;
                    return;
                case 548:
                    window.RoundBarItemCButton = (Fluent.Button)target;
                    window.RoundBarItemCButton.Click += window.OnModelItemButtonClick;
                    window.RoundBarItemCButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.RoundBarItemCButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 549:
                    window.RoundBarItemDBorder = (Border)target;
                    return;
                case 550:
                    window.RoundBarItemDPanel = (WrapPanel)target;
                    return;
                case 551:
                    window.RoundBarItemDLabel = (Label)target;
                    return;
                case 552:
                    window.RoundBarItemDTextBox = (TextBox)target;
                    window.RoundBarItemDTextBox.PreviewKeyDown += window.OnRotationStepKeyDown;
                    window.RoundBarItemDTextBox.PreviewKeyDown += window.DecimalTextBox_PreviewKeyDown;
                    window.RoundBarItemDTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.RoundBarItemDTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.RoundBarItemDTextBox.MouseWheel += window.OnTenthTextWheel;
                    return;
                case 553:
                    window.RoundBarItemDButton = (Fluent.Button)target;
                    window.RoundBarItemDButton.Click += window.OnModelItemButtonClick;
                    window.RoundBarItemDButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.RoundBarItemDButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 554:
                    window.AngleTab = (TabItem)target;
                    return;
                case 555:
                    window.AngleItemABorder = (Border)target;
                    return;
                case 556:
                    window.AngleItemAPanel = (WrapPanel)target;
                    return;
                case 557:
                    window.AngleItemALabel = (Label)target;
                    return;
                case 558:
                    window.AngleItemALeftRadio = (RadioButton)target;
                    window.AngleItemALeftRadio.Click += window.OnItemModeClick;
                    window.AngleItemALeftRadio.MouseEnter += window.OnRadioMouseEnter;
                    return;
                case 559:
                    window.AngleItemARightRadio = (RadioButton)target;
                    window.AngleItemARightRadio.Click += window.OnItemModeClick;
                    window.AngleItemARightRadio.MouseEnter += window.OnRadioMouseEnter;
                    return;
                case 560:
                    window.AngleItemATextBox = (TextBox)target;
                    window.AngleItemATextBox.KeyDown += window.OnTextBoxEnterKey;
                    window.AngleItemATextBox.PreviewKeyDown += window.NumericTextBox_PreviewKeyDown;
                    window.AngleItemATextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.AngleItemATextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.AngleItemATextBox.MouseWheel += window.OnTextBoxMouseWheel;
                    return;
                case 561:
                    window.AngleItemAButton = (Fluent.Button)target;
                    window.AngleItemAButton.Click += window.OnModelItemButtonClick;
                    window.AngleItemAButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.AngleItemAButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 562:
                    window.AngleItemBBorder = (Border)target;
                    return;
                case 563:
                    window.AngleItemBPanel = (WrapPanel)target;
                    return;
                case 564:
                    window.AngleItemBLabel = (Label)target;
                    return;
                case 565:
                    window.AngleItemBLeftRadio = (RadioButton)target;
                    window.AngleItemBLeftRadio.Click += window.OnItemModeClick;
                    window.AngleItemBLeftRadio.MouseEnter += window.OnRadioMouseEnter;
                    return;
                case 566:
                    window.AngleItemBRightRadio = (RadioButton)target;
                    window.AngleItemBRightRadio.Click += window.OnItemModeClick;
                    window.AngleItemBRightRadio.MouseEnter += window.OnRadioMouseEnter;
                    return;
                case 567:
                    window.AngleItemBTextBox = (TextBox)target;
                    window.AngleItemBTextBox.KeyDown += window.OnTextBoxEnterKey;
                    window.AngleItemBTextBox.PreviewKeyDown += window.NumericTextBox_PreviewKeyDown;
                    window.AngleItemBTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.AngleItemBTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.AngleItemBTextBox.MouseWheel += window.OnTextBoxMouseWheel;
                    return;
                case 568:
                    window.AngleItemBButton = (Fluent.Button)target;
                    window.AngleItemBButton.Click += window.OnModelItemButtonClick;
                    window.AngleItemBButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.AngleItemBButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 569:
                    window.AngleItemCBorder = (Border)target;
                    return;
                case 570:
                    window.AngleItemCPanel = (WrapPanel)target;
                    return;
                case 571:
                    window.AngleItemCLabel = (Label)target;
                    return;
                case 572:
                    window.AngleItemCLeftRadio = (RadioButton)target;
                    window.AngleItemCLeftRadio.Click += window.OnItemModeClick;
                    window.AngleItemCLeftRadio.MouseEnter += window.OnRadioMouseEnter;
                    return;
                case 573:
                    window.AngleItemCRightRadio = (RadioButton)target;
                    window.AngleItemCRightRadio.Click += window.OnItemModeClick;
                    window.AngleItemCRightRadio.MouseEnter += window.OnRadioMouseEnter;
                    return;
                case 574:
                    window.AngleItemCTextBox = (TextBox)target;
                    window.AngleItemCTextBox.KeyDown += window.OnTextBoxEnterKey;
                    window.AngleItemCTextBox.PreviewKeyDown += window.NumericTextBox_PreviewKeyDown;
                    window.AngleItemCTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.AngleItemCTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.AngleItemCTextBox.MouseWheel += window.OnTextBoxMouseWheel;
                    return;
                case 575:
                    window.AngleItemCButton = (Fluent.Button)target;
                    window.AngleItemCButton.Click += window.OnModelItemButtonClick;
                    window.AngleItemCButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.AngleItemCButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 576:
                    window.AngleItemDBorder = (Border)target;
                    return;
                case 577:
                    window.AngleItemDPanel = (WrapPanel)target;
                    return;
                case 578:
                    window.AngleItemDLabel = (Label)target;
                    return;
                case 579:
                    window.AngleItemDLeftRadio = (RadioButton)target;
                    window.AngleItemDLeftRadio.Click += window.OnItemModeClick;
                    window.AngleItemDLeftRadio.MouseEnter += window.OnRadioMouseEnter;
                    return;
                case 580:
                    window.AngleItemDRightRadio = (RadioButton)target;
                    window.AngleItemDRightRadio.Click += window.OnItemModeClick;
                    window.AngleItemDRightRadio.MouseEnter += window.OnRadioMouseEnter;
                    return;
                case 581:
                    window.AngleItemDTextBox = (TextBox)target;
                    window.AngleItemDTextBox.KeyDown += window.OnTextBoxEnterKey;
                    window.AngleItemDTextBox.PreviewKeyDown += window.DecimalTextBox_PreviewKeyDown;
                    window.AngleItemDTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.AngleItemDTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.AngleItemDTextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 582:
                    window.AngleItemDButton = (Fluent.Button)target;
                    window.AngleItemDButton.Click += window.OnModelItemButtonClick;
                    window.AngleItemDButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.AngleItemDButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 583:
                    window.CutOptionsExpander = (Expander)target;
                    window.CutOptionsExpander.Expanded += window.OnExpanderExpanded;
                    return;
                case 584:
                    window.CutOptionsInfoTextBlock = (TextBlock)target;
                    return;
                case 585:
                    window.CutOptionsPanel = (WrapPanel)target;
                    return;
                case 586:
                    window.CutColorDropDown = (Fluent.DropDownButton)target;
                    return;
                case 587:
                    window.CutColorRectangle = (Rectangle)target;
                    return;
                case 588:
                    window.CutDefaultColorMenuItem = (Fluent.MenuItem)target;
                    window.CutDefaultColorMenuItem.Click += window.OnSetDefaultObjectColorClick;
                    return;
                case 589:
                    window.CutNoColorMenuItem = (Fluent.MenuItem)target;
                    window.CutNoColorMenuItem.Click += window.OnNoColorClick;
                    return;
                case 590:
                    window.CutColorSampleRectangle = (Rectangle)target;
                    return;
                case 591:
                    window.CutStandardColorGallery = (Fluent.Gallery)target;
                    window.CutStandardColorGallery.SelectionChanged += window.OnColorGallerySelectionChanged;
                    return;
                case 592:
                    window.CutThemeColorGallery = (Fluent.Gallery)target;
                    window.CutThemeColorGallery.SelectionChanged += window.OnColorGallerySelectionChanged;
                    return;
                case 593:
                    window.CutRecentColorGallery = (Fluent.Gallery)target;
                    window.CutRecentColorGallery.SelectionChanged += window.OnColorGallerySelectionChanged;
                    return;
                case 594:
                    window.CutCustomColorMenuItem = (Fluent.MenuItem)target;
                    window.CutCustomColorMenuItem.Click += window.OnPickColorClick;
                    return;
                case 595:
                    window.ShowCutEdgesCheckBox = (CheckBox)target;
                    window.ShowCutEdgesCheckBox.Click += window.OnShowCutEdgesClick;
                    return;
                case 596:
                    window.CutWidthComboBox = (ComboBox)target;
                    window.CutWidthComboBox.SelectionChanged += window.CutWidthComboBox_SelectionChanged;
                    return;
                case 597:
                    window.CutDepthComboBox = (ComboBox)target;
                    window.CutDepthComboBox.SelectionChanged += window.CutDepthComboBox_SelectionChanged;
                    return;
                case 598:
                    window.CutAngleComboBox = (ComboBox)target;
                    window.CutAngleComboBox.SelectionChanged += window.CutAngleComboBox_SelectionChanged;
                    return;
                case 599:
                    window.CutShapeComboBox = (ComboBox)target;
                    window.CutShapeComboBox.SelectionChanged += window.CutShapeComboBox_SelectionChanged;
                    return;
                case 600:
                    window.CutShapeStraightItem = (ComboBoxItem)target;
                    return;
                case 601:
                    window.CutShapeMiterItem = (ComboBoxItem)target;
                    return;
                case 602:
                    window.CutShapeBevelItem = (ComboBoxItem)target;
                    return;
                case 603:
                    window.CutShapeRoundItem = (ComboBoxItem)target;
                    return;
                case 604:
                    window.RoundOptionsExpander = (Expander)target;
                    window.RoundOptionsExpander.Expanded += window.OnExpanderExpanded;
                    return;
                case 605:
                    window.RoundOptionsInfoTextBlock = (TextBlock)target;
                    return;
                case 606:
                    window.RoundOptionsPanel = (WrapPanel)target;
                    return;
                case 607:
                    window.RoundAllEdgesCheckBox = (CheckBox)target;
                    window.RoundAllEdgesCheckBox.Click += window.OnRoundAllEdgesClick;
                    return;
                case 608:
                    window.RoundColorDropDown = (Fluent.DropDownButton)target;
                    return;
                case 609:
                    window.RoundColorRectangle = (Rectangle)target;
                    return;
                case 610:
                    window.RoundDefaultColorMenuItem = (Fluent.MenuItem)target;
                    window.RoundDefaultColorMenuItem.Click += window.OnSetDefaultObjectColorClick;
                    return;
                case 611:
                    window.RoundNoColorMenuItem = (Fluent.MenuItem)target;
                    window.RoundNoColorMenuItem.Click += window.OnNoColorClick;
                    return;
                case 612:
                    window.RoundColorSampleRectangle = (Rectangle)target;
                    return;
                case 613:
                    window.RoundStandardColorGallery = (Fluent.Gallery)target;
                    window.RoundStandardColorGallery.SelectionChanged += window.OnColorGallerySelectionChanged;
                    return;
                case 614:
                    window.RoundThemeColorGallery = (Fluent.Gallery)target;
                    window.RoundThemeColorGallery.SelectionChanged += window.OnColorGallerySelectionChanged;
                    return;
                case 615:
                    window.RoundRecentColorGallery = (Fluent.Gallery)target;
                    window.RoundRecentColorGallery.SelectionChanged += window.OnColorGallerySelectionChanged;
                    return;
                case 616:
                    window.RoundCustomColorMenuItem = (Fluent.MenuItem)target;
                    window.RoundCustomColorMenuItem.Click += window.OnPickColorClick;
                    return;
                case 617:
                    window.RoundRadiusComboBox = (ComboBox)target;
                    window.RoundRadiusComboBox.SelectionChanged += window.RoundRadiusComboBox_SelectionChanged;
                    return;
                case 618:
                    window.RoundEdgeComboBox = (ComboBox)target;
                    window.RoundEdgeComboBox.SelectionChanged += window.RoundEdgeComboBox_SelectionChanged;
                    return;
                case 619:
                    window.RoundCornerComboBox = (ComboBox)target;
                    window.RoundCornerComboBox.SelectionChanged += window.RoundCornerComboBox_SelectionChanged;
                    return;
                case 620:
                    window.RoundStyleComboBox = (ComboBox)target;
                    window.RoundStyleComboBox.SelectionChanged += window.RoundStyleComboBox_SelectionChanged;
                    return;
                case 621:
                    window.RoundOptionItemA = (ComboBoxItem)target;
                    return;
                case 622:
                    window.RoundOptionItemB = (ComboBoxItem)target;
                    return;
                case 623:
                    window.RoundOptionItemC = (ComboBoxItem)target;
                    return;
                case 624:
                    window.RoundOptionItemD = (ComboBoxItem)target;
                    return;
                case 625:
                    window.RoundOptionItemE = (ComboBoxItem)target;
                    return;
                case 626:
                    window.RoundOptionItemF = (ComboBoxItem)target;
                    return;
                case 627:
                    window.RoundSegmentsComboBox = (ComboBox)target;
                    window.RoundSegmentsComboBox.SelectionChanged += window.RoundSegmentsComboBox_SelectionChanged;
                    return;
                case 628:
                    window.RoundInfoTextBlock = (TextBlock)target;
                    return;
                case 629:
                    window.RoundScrollBar = (ScrollBar)target;
                    window.RoundScrollBar.Scroll += window.RoundScrollBar_Scroll;
                    return;
                case 630:
                    window.PolygonOptionsExpander = (Expander)target;
                    window.PolygonOptionsExpander.Expanded += window.OnExpanderExpanded;
                    return;
                case 631:
                    window.PolygonOptionsInfoTextBlock = (TextBlock)target;
                    return;
                case 632:
                    window.PolygonClosedCheckBox = (CheckBox)target;
                    window.PolygonClosedCheckBox.Click += window.OnPolygonClosedClick;
                    return;
                case 633:
                    window.PolygonTabControl = (TabControl)target;
                    window.PolygonTabControl.SelectionChanged += window.PolygonTabControl_SelectionChanged;
                    return;
                case 634:
                    window.PolygonPointsTextBox = (TextBox)target;
                    return;
                case 635:
                    window.PolygonPointsApplyButton = (Button)target;
                    window.PolygonPointsApplyButton.Click += window.OnPolygonPointsApplyClick;
                    return;
                case 636:
                    window.PolygonSnapCheckBox = (CheckBox)target;
                    window.PolygonSnapCheckBox.Click += window.OnPolygonSnapClick;
                    return;
                case 637:
                    window.PolygonThicknessTextBox = (TextBox)target;
                    window.PolygonThicknessTextBox.PreviewKeyDown += window.OnLengthTextKeyDown;
                    window.PolygonThicknessTextBox.PreviewKeyDown += window.ThicknessTextBox_PreviewKeyDown;
                    window.PolygonThicknessTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.PolygonThicknessTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.PolygonThicknessTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.PolygonThicknessTextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 638:
                    window.PolygonColorDropDown = (Fluent.DropDownButton)target;
                    return;
                case 639:
                    window.PolygonColorRectangle = (Rectangle)target;
                    return;
                case 640:
                    window.PolygonStandardColorGallery = (Fluent.Gallery)target;
                    window.PolygonStandardColorGallery.SelectionChanged += window.OnColorGallerySelectionChanged;
                    return;
                case 641:
                    window.PolygonThemeColorGallery = (Fluent.Gallery)target;
                    window.PolygonThemeColorGallery.SelectionChanged += window.OnColorGallerySelectionChanged;
                    return;
                case 642:
                    window.PolygonRecentColorGallery = (Fluent.Gallery)target;
                    window.PolygonRecentColorGallery.SelectionChanged += window.OnColorGallerySelectionChanged;
                    return;
                case 643:
                    window.PolygonCustomColorMenuItem = (Fluent.MenuItem)target;
                    window.PolygonCustomColorMenuItem.Click += window.OnPickColorClick;
                    return;
                case 644:
                    window.PolygonShowPointsCheckBox = (CheckBox)target;
                    window.PolygonShowPointsCheckBox.Click += window.OnPolygonShowPointsClick;
                    return;
                case 645:
                    window.PolygonShowEdgesCheckBox = (CheckBox)target;
                    window.PolygonShowEdgesCheckBox.Click += window.OnPolygonShowEdgesClick;
                    return;
                case 646:
                    window.PolygonUnitComboBox = (ComboBox)target;
                    window.PolygonUnitComboBox.SelectionChanged += window.PolygonUnitComboBox_SelectionChanged;
                    return;
                case 647:
                    window.PolygonFillCheckBox = (CheckBox)target;
                    window.PolygonFillCheckBox.Click += window.OnPolygonFillClick;
                    return;
                case 648:
                    window.sidePanel = (Expander)target;
                    window.sidePanel.Collapsed += window.OnExpanderCollapsed;
                    window.sidePanel.Expanded += window.OnExpanderExpanded;
                    return;
                case 649:
                    window.ObjectListClearButton = (Fluent.Button)target;
                    window.ObjectListClearButton.Click += window.OnObjectListClearClick;
                    return;
                case 650:
                    window.ObjectMoveTopButton = (Fluent.Button)target;
                    window.ObjectMoveTopButton.Click += window.OnObjectMoveTopClick;
                    return;
                case 651:
                    window.btnUpLayer = (Fluent.Button)target;
                    window.btnUpLayer.Click += window.MoveLayerUp;
                    return;
                case 652:
                    window.btnDwonLayer = (Fluent.Button)target;
                    window.btnDwonLayer.Click += window.MoveLayerDown;
                    return;
                case 653:
                    window.ObjectMoveBottomButton = (Fluent.Button)target;
                    window.ObjectMoveBottomButton.Click += window.OnObjectMoveBottomClick;
                    return;
                case 654:
                    window.ObjectListPinToggle = (Fluent.ToggleButton)target;
                    window.ObjectListPinToggle.Click += window.OnObjectListPinClick;
                    return;
                case 655:
                    window.LayerList_List = (ListBox)target;
                    window.LayerList_List.MouseDoubleClick += window.ObjectListBox_MouseDoubleClick;
                    window.LayerList_List.PreviewDrop += window.DropLayerItem;
                    window.LayerList_List.PreviewDragOver += window.DragOverLayerList;
                    window.LayerList_List.ContextMenuOpening += window.UpdateLayerContextMenu;
                    window.LayerList_List.QueryContinueDrag += window.DragLayerContinue;
                    return;
                case 656:
                    window.ObjectRenameMenuItem = (MenuItem)target;
                    window.ObjectRenameMenuItem.Click += window.OnObjectRenameClick;
                    return;
                case 657:
                    window.ObjectCopyMenuItem = (MenuItem)target;
                    window.ObjectCopyMenuItem.Click += window.DuplicateLayer;
                    return;
                case 658:
                    window.ObjectDeleteMenuItem = (MenuItem)target;
                    window.ObjectDeleteMenuItem.Click += window.OnObjectDeleteClick;
                    return;
                case 659:
                    window.ObjectHideMenuItem = (MenuItem)target;
                    window.ObjectHideMenuItem.Click += window.HideAllLayers;
                    return;
                case 660:
                    window.ObjectShowMenuItem = (MenuItem)target;
                    window.ObjectShowMenuItem.Click += window.ShowAllLayers;
                    return;
                case 661:
                    window.LayerListContextMenu_Lock = (MenuItem)target;
                    window.LayerListContextMenu_Lock.Click += window.OnObjectLockClick;
                    return;
                case 662:
                    window.ObjectUnlockMenuItem = (MenuItem)target;
                    window.ObjectUnlockMenuItem.Click += window.OnObjectUnlockClick;
                    return;
                case 663:
                    window.ObjectGroupMenuItem = (MenuItem)target;
                    window.ObjectGroupMenuItem.Click += window.ModelGrouping;
                    return;
                case 664:
                    window.ObjectUngroupMenuItem = (MenuItem)target;
                    window.ObjectUngroupMenuItem.Click += window.OnObjectUngroupClick;
                    return;
                case 665:
                    ((System.Windows.Style)target).Setters.Add(new System.Windows.EventSetter(System.Windows.UIElement.PreviewMouseLeftButtonDownEvent, new System.Windows.Input.MouseButtonEventHandler(window.OnLayerItemMouseDown)));
                    ((System.Windows.Style)target).Setters.Add(new System.Windows.EventSetter(System.Windows.UIElement.PreviewMouseMoveEvent, new System.Windows.Input.MouseEventHandler(window.OnLayerItemMouseMove)));
                    ((System.Windows.Style)target).Setters.Add(new System.Windows.EventSetter(System.Windows.UIElement.PreviewMouseLeftButtonUpEvent, new System.Windows.Input.MouseButtonEventHandler(window.OnLayerItemMouseUp)));
                    return;
                case 666:
                    window.BottomSplitter = (GridSplitter)target;
                    return;
                case 667:
                    window.MainStatusBar = (StatusBar)target;
                    return;
                case 668:
                    window.MainStatusBarItem = (StatusBarItem)target;
                    return;
                case 669:
                    window.StatusProgressBar = (ProgressBar)target;
                    return;
                case 670:
                    window.StatusTextBlock = (TextBlock)target;
                    return;
                case 671:
                    window.ProgressTextBlock = (TextBlock)target;
                    return;
                case 672:
                    window.StatusUnitComboBox = (ComboBox)target;
                    window.StatusUnitComboBox.SelectionChanged += window.StatusUnitComboBox_SelectionChanged;
                    return;
                case 673:
                    window.floorPitch = (ComboBox)target;
                    window.floorPitch.SelectionChanged += window.StatusGridComboBox_SelectionChanged;
                    return;
                case 674:
                    window.StatusGridToggle = (ToggleButton)target;
                    window.StatusGridToggle.Click += window.OnStatusGridClick;
                    return;
                case 675:
                    window.StatusSnapToggle = (ToggleButton)target;
                    window.StatusSnapToggle.Click += window.OnStatusSnapClick;
                    return;
                case 676:
                    window.StatusOrthoToggle = (ToggleButton)target;
                    window.StatusOrthoToggle.Checked += window.OnStatusOrthoClick;
                    window.StatusOrthoToggle.Unchecked += window.OnStatusOrthoClick;
                    return;
                case 677:
                    window.StatusDimensionToggle = (ToggleButton)target;
                    window.StatusDimensionToggle.Click += window.OnStatusDimensionClick;
                    return;
                case 678:
                    window.StatusLockToggle = (ToggleButton)target;
                    return;
                case 679:
                    window.StatusLightToggle = (ToggleButton)target;
                    window.StatusLightToggle.Click += window.OnStatusLightClick;
                    return;
                case 680:
                    window.StatusShadowToggle = (ToggleButton)target;
                    window.StatusShadowToggle.Click += window.OnStatusShadowClick;
                    return;
                case 681:
                    window.StatusWireframeToggle = (ToggleButton)target;
                    window.StatusWireframeToggle.Click += window.OnStatusWireframeClick;
                    return;
                case 682:
                    ((Fluent.Button)target).Click += window.OnSaveAsClick;
                    return;
                case 683:
                    ((Fluent.Button)target).Click += window.OnOpenFileClick2;
                    return;
                case 684:
                    ((Fluent.Button)target).Click += window.OnShowWindowClick;
                    return;
                case 685:
                    ((Fluent.Button)target).Click += window.OnRefreshClick;
                    return;
                case 686:
                    ((Fluent.Button)target).Click += window.OnExitClick;
                    return;
                case 687:
                    window.Tab_Print = (Fluent.RibbonTabItem)target;
                    return;
                case 688:
                    window.btnFitPrintArea = (Fluent.Button)target;
                    return;
                case 689:
                    window.btnPrintArea = (Fluent.Button)target;
                    return;
                case 690:
                    window.cmbPrinterArea = (ComboBox)target;
                    return;
                case 691:
                    window.cmbPrintPaper = (ComboBox)target;
                    return;
                case 692:
                    window.cmbPrintPaperDirection = (ComboBox)target;
                    return;
                case 693:
                    window.dgPrintCenterLine = (Border)target;
                    return;
                case 694:
                    window.dgPrintCenterMark = (Border)target;
                    return;
                case 695:
                    window.Expand_Print = (Expander)target;
                    window.Expand_Print.Expanded += window.CollapseOtherExpanders;
                    return;
                case 696:
                    window.lstPrinterList = (ListBox)target;
                    return;
                case 697:
                    window.Print_Preview = (Fluent.Button)target;
                    return;
                case 698:
                    window.printGroup = (GroupBox)target;
                    return;
                case 699:
                    window.Ribbon_Btn_NetWorkPrinter = (Fluent.Button)target;
                    return;
                case 700:
                    window.objPnlFldr = (TabItem)target;
                    return;
                case 701:
                    window.btnDeleteLayer = (Fluent.Button)target;
                    ((Fluent.Button)target).Click += window.RelayLayerCommand;
                    return;
                case 702:
                    window.btnFolderCameraAdd = (Fluent.Button)target;
                    window.btnFolderCameraAdd.Click += window.OnCameraButtonClick;
                    return;
                case 703:
                    ((Fluent.Button)target).SetBinding(System.Windows.UIElement.IsEnabledProperty, new System.Windows.Data.Binding("IsEnabled") { Source = window.btnDeleteLayer });
                    ((Fluent.Button)target).Click += window.RelayLayerCommand;
                    return;
                case 704:
                    ((Fluent.Button)target).SetBinding(System.Windows.UIElement.IsEnabledProperty, new System.Windows.Data.Binding("IsEnabled") { Source = window.btnDwonLayer });
                    ((Fluent.Button)target).Click += window.MoveLayerDown;
                    return;
                case 705:
                    ((Fluent.Button)target).SetBinding(System.Windows.UIElement.IsEnabledProperty, new System.Windows.Data.Binding("IsEnabled") { Source = window.btnUpLayer });
                    ((Fluent.Button)target).Click += window.MoveLayerUp;
                    return;
                case 706:
                    window.btnLayerColor = (Fluent.Button)target;
                    return;
                case 707:
                    window.LayerColorGalleryName1 = (Fluent.Gallery)target;
                    window.LayerColorGalleryName1.SelectionChanged += window.OnLineColorGallerySelectionChanged;
                    return;
                case 708:
                    window.LayerColorGalleryName2 = (Fluent.Gallery)target;
                    window.LayerColorGalleryName2.SelectionChanged += window.OnLineColorGallerySelectionChanged;
                    return;
                case 709:
                    window.LayerColorGalleryName3 = (Fluent.Gallery)target;
                    window.LayerColorGalleryName3.SelectionChanged += window.OnLineColorGallerySelectionChanged;
                    return;
                case 710:
                    window.Button_LayerMinus = (Fluent.Button)target;
                    ((Fluent.Button)target).Click += window.RelayLayerCommand;
                    return;
                case 711:
                    window.Button_LayerPlus = (Fluent.Button)target;
                    ((Fluent.Button)target).Click += window.RelayLayerCommand;
                    return;
                case 712:
                    window.cmbLayer = (ComboBox)target;
                    return;
                case 713:
                    window.expFolder = (Expander)target;
                    return;
                case 714:
                    window.LayerListContextMenu_ColorLayerMode = (ToggleButton)target;
                    window.LayerListContextMenu_ColorLayerMode.Click += window.ToggleButtonChecked;
                    return;
                case 715:
                    window.LayerListContextMenu_CopyViewPort = (MenuItem)target;
                    ((MenuItem)target).Click += window.AddCameraToLayer;
                    return;
                case 716:
                    window.LayerListContextMenu_PasteViewPort = (MenuItem)target;
                    ((MenuItem)target).Click += window.RemoveCameraFromLayer;
                    return;
                case 717:
                    window.layerMoveButton = (Fluent.Button)target;
                    return;
                case 718:
                    window.layerOrderButton = (Fluent.Button)target;
                    return;
                case 719:
                    window.layerSelectButton = (Fluent.Button)target;
                    return;
                case 720:
                    window.panelFolder = (Border)target;
                    return;
                case 721:
                    window.Ribbon_CopyToLayer = (ToggleButton)target;
                    return;
                case 722:
                    window.Ribbon_CopyToLayerALL = (Fluent.Button)target;
                    return;
                case 723:
                    window.Ribbon_LayerColorMode = (Fluent.ToggleButton)target;
                    window.Ribbon_LayerColorMode.Click += window.ToggleLayerColorMode;
                    return;
                case 724:
                    window.Ribbon_LayerView = (ToggleButton)target;
                    return;
                case 725:
                    window.Ribbon_MoveToLayer = (ToggleButton)target;
                    return;
                case 726:
                    window.Ribbon_MoveToLayerViewX = (ToggleButton)target;
                    return;
                case 727:
                    window.Ribbon_MoveToLayerViewY = (ToggleButton)target;
                    return;
                case 728:
                    window.Ribbon_ViewPort1 = (Fluent.Button)target;
                    return;
                case 729:
                    window.Ribbon_ViewPort2 = (Fluent.Button)target;
                    return;
                case 730:
                    window.Ribbon_ViewPort3 = (Fluent.Button)target;
                    return;
                case 731:
                    window.Ribbon_ViewPort4 = (Fluent.Button)target;
                    return;
                case 732:
                    ((Fluent.Button)target).Click += window.OnResetLayerColorClick;
                    return;
                case 733:
                    ((Fluent.Button)target).Click += window.RemoveCameraFromLayer;
                    return;
                case 734:
                    ((Fluent.Button)target).Click += window.RelayLayerCommand;
                    return;
                case 735:
                    window.objPnlCamera = (TabItem)target;
                    return;
                case 736:
                    window.btnCamera1 = (Fluent.Button)target;
                    return;
                case 737:
                    window.btnCamera2 = (Fluent.Button)target;
                    return;
                case 738:
                    window.btnCamera3 = (Fluent.Button)target;
                    return;
                case 739:
                    window.btnCamera4 = (Fluent.Button)target;
                    return;
                case 740:
                    window.cmbPerspective = (ComboBox)target;
                    return;
                case 741:
                    window.cog2d = (CheckBox)target;
                    return;
                case 742:
                    window.fovComboBox = (ComboBox)target;
                    window.fovComboBox.SelectionChanged += window.OnFovPresetChanged;
                    return;
                case 743:
                    window.fovMiddleButton = (Fluent.ToggleButton)target;
                    window.fovMiddleButton.Click += window.OnFovPresetChecked;
                    return;
                case 744:
                    window.fovNarrowButton = (Fluent.ToggleButton)target;
                    window.fovNarrowButton.Click += window.OnFovPresetChecked;
                    return;
                case 745:
                    window.fovWideButton = (Fluent.ToggleButton)target;
                    window.fovWideButton.Click += window.OnFovPresetChecked;
                    return;
                case 746:
                    window.opRadio1 = (RadioButton)target;
                    window.opRadio1.PreviewMouseDown += window.OnViewRadioMouseDown;
                    return;
                case 747:
                    window.opRadio2 = (RadioButton)target;
                    window.opRadio2.PreviewMouseDown += window.OnViewRadioMouseDown;
                    return;
                case 748:
                    window.opRadio3 = (RadioButton)target;
                    window.opRadio3.PreviewMouseDown += window.OnViewRadioMouseDown;
                    return;
                case 749:
                    window.opRadio4 = (RadioButton)target;
                    window.opRadio4.PreviewMouseDown += window.OnViewRadioMouseDown;
                    return;
                case 750:
                    window.opRadio5 = (RadioButton)target;
                    window.opRadio5.PreviewMouseDown += window.OnViewRadioMouseDown;
                    return;
                case 751:
                    window.opRadio6 = (RadioButton)target;
                    window.opRadio6.PreviewMouseDown += window.OnViewRadioMouseDown;
                    return;
                case 752:
                    window.opRadio7 = (RadioButton)target;
                    window.opRadio7.PreviewMouseDown += window.OnViewRadioMouseDown;
                    return;
                case 753:
                    window.opRadio8 = (RadioButton)target;
                    window.opRadio8.PreviewMouseDown += window.OnViewRadioMouseDown;
                    return;
                case 754:
                    window.opTextBox1 = (TextBox)target;
                    return;
                case 755:
                    window.opTextBox2 = (TextBox)target;
                    return;
                case 756:
                    window.opTextBox3 = (TextBox)target;
                    return;
                case 757:
                    window.opTextBox4 = (TextBox)target;
                    return;
                case 758:
                    window.sa2dWalkingHeight = (Slider)target;
                    window.sa2dWalkingHeight.ValueChanged += window.OnZoomSliderChanged;
                    return;
                case 759:
                    window.DeskButtonName = (Fluent.RadioButton)target;
                    window.DeskButtonName.Click += window.OnZoomPresetChecked;
                    return;
                case 760:
                    window.FlyButtonName = (Fluent.RadioButton)target;
                    window.FlyButtonName.Click += window.OnZoomPresetChecked;
                    return;
                case 761:
                    window.WalkingButtonName = (Fluent.RadioButton)target;
                    window.WalkingButtonName.Click += window.OnZoomPresetChecked;
                    return;
                case 762:
                    window.toolLabel2dWalkingHeight = (Label)target;
                    return;
                case 763:
                    window.viewMenuViewBottom = (Fluent.Button)target;
                    return;
                case 764:
                    window.viewMenuViewingReverse = (Fluent.Button)target;
                    return;
                case 765:
                    window.viewMenuViewReverse = (Fluent.Button)target;
                    return;
                case 766:
                    window.viewMenuViewTop = (Fluent.Button)target;
                    return;
                case 767:
                    window.TabString = (TabItem)target;
                    return;
                case 768:
                    window.btnPnlPicture_ChangeImage = (TextBox)target;
                    return;
                case 769:
                    window.btnTextCol00 = (Fluent.Button)target;
                    window.btnTextCol00.Click += window.OnTextColorClick;
                    return;
                case 770:
                    window.btnTextCol01 = (Fluent.Button)target;
                    window.btnTextCol01.Click += window.OnTextColorClick;
                    return;
                case 771:
                    window.btnTextCol02 = (Fluent.Button)target;
                    window.btnTextCol02.Click += window.OnTextColorClick;
                    return;
                case 772:
                    window.btnTextCol03 = (Fluent.Button)target;
                    window.btnTextCol03.Click += window.OnTextColorClick;
                    return;
                case 773:
                    window.cbTextMode = (ComboBox)target;
                    return;
                case 774:
                    window.cmbTextSize = (ComboBox)target;
                    return;
                case 775:
                    window.fontSizeTextBox = (TextBox)target;
                    window.fontSizeTextBox.KeyDown += window.OnFontSizeEnterKeyDown;
                    window.fontSizeTextBox.PreviewKeyDown += window.OnFontSizeArrowKeyDown;
                    window.fontSizeTextBox.MouseWheel += window.OnFontSizeWheel;
                    return;
                case 776:
                    window.pnlPicture_cb_AspectRatioFixed = (CheckBox)target;
                    ((CheckBox)target).Click += window.OnAspectRatioFixedClick;
                    return;
                case 777:
                    window.pnlPicture_cb_BackColorMode = (CheckBox)target;
                    ((CheckBox)target).Click += window.OnBackColorModeClick;
                    return;
                case 778:
                    window.pnlPicture_cb_Bold = (CheckBox)target;
                    ((CheckBox)target).Click += window.OnBoldCheckBoxClick;
                    return;
                case 779:
                    window.pnlPicture_cb_Frame = (CheckBox)target;
                    ((CheckBox)target).Click += window.OnFrameVisibleClick;
                    return;
                case 780:
                    window.pnlPicture_cb_Italic = (CheckBox)target;
                    ((CheckBox)target).Click += window.OnItalicCheckBoxClick;
                    return;
                case 781:
                    window.pnlPicture_cmbType = (ComboBox)target;
                    window.pnlPicture_cmbType.SelectionChanged += window.OnImageModeChanged;
                    return;
                case 782:
                    window.pnlPicture_graphFont = (ComboBox)target;
                    window.pnlPicture_graphFont.SelectionChanged += window.OnPictureFontFamilyChanged;
                    return;
                case 783:
                    window.pnlPicture_xSize = (TextBox)target;
                    return;
                case 784:
                    window.pnlPicture_zSize = (TextBox)target;
                    return;
                case 785:
                    window.rectForeColor = (Rectangle)target;
                    return;
                case 786:
                    window.ForeColorGalleryName1 = (Fluent.Gallery)target;
                    window.ForeColorGalleryName1.SelectionChanged += window.OnLineColorGallerySelectionChanged;
                    return;
                case 787:
                    window.ForeColorGalleryName2 = (Fluent.Gallery)target;
                    window.ForeColorGalleryName2.SelectionChanged += window.OnLineColorGallerySelectionChanged;
                    return;
                case 788:
                    window.ForeColorGalleryName3 = (Fluent.Gallery)target;
                    window.ForeColorGalleryName3.SelectionChanged += window.OnLineColorGallerySelectionChanged;
                    return;
                case 789:
                    window.ForeColorDialogMenuName = (Fluent.MenuItem)target;
                    window.ForeColorDialogMenuName.Click += window.OnLineColorMenuClick;
                    return;
                case 790:
                    window.textBillboard = (ToggleButton)target;
                    return;
                case 791:
                    window.textSizeLarge = (Fluent.ToggleButton)target;
                    window.textSizeLarge.Click += window.SetTextSizeLarge;
                    return;
                case 792:
                    window.textSizeMedium = (Fluent.ToggleButton)target;
                    window.textSizeMedium.Click += window.SetTextSizeMedium;
                    return;
                case 793:
                    window.textSizeSmall = (Fluent.ToggleButton)target;
                    window.textSizeSmall.Click += window.SetTextSizeSmall;
                    return;
                case 794:
                    window.txtMessage = (TextBox)target;
                    return;
                case 795:
                    window.Ribbon_Btn_BackImage = (Fluent.Button)target;
                    window.Ribbon_Btn_BackImage.Click += window.OnAddPictureClick;
                    return;
                case 796:
                    ((Fluent.Button)target).Click += window.OnOpenImageClick;
                    return;
                case 797:
                    window.drawTab = (TabItem)target;
                    return;
                case 798:
                    window.btnLineCol00 = (Fluent.Button)target;
                    return;
                case 799:
                    window.btnLineCol01 = (Fluent.Button)target;
                    return;
                case 800:
                    window.btnLineCol02 = (Fluent.Button)target;
                    return;
                case 801:
                    window.btnLineCol03 = (Fluent.Button)target;
                    return;
                case 802:
                    window.checkBox_ScrewDimension = (CheckBox)target;
                    window.checkBox_ScrewDimension.Click += window.OnScrewPropertyChanged;
                    return;
                case 803:
                    window.cmbArrowType = (ComboBox)target;
                    return;
                case 804:
                    window.cmbLnStyle = (ComboBox)target;
                    return;
                case 805:
                    window.cmbLnStyle2 = (ComboBox)target;
                    return;
                case 806:
                    window.cmbLnWeight = (ComboBox)target;
                    return;
                case 807:
                    window.Expand_RulerObj = (Expander)target;
                    window.Expand_RulerObj.Expanded += window.CollapseOtherExpanders;
                    return;
                case 808:
                    window.expDim = (Expander)target;
                    return;
                case 809:
                    window.grb_Dimension = (GroupBox)target;
                    return;
                case 810:
                    window.grb_DimensionStyle = (GroupBox)target;
                    return;
                case 811:
                    window.lbxFormComent = (ComboBox)target;
                    return;
                case 812:
                    window.rectLineColor = (Rectangle)target;
                    return;
                case 813:
                    window.rectLineColorOnMenu = (Rectangle)target;
                    return;
                case 814:
                    window.LineColorResetMenuName = (Fluent.MenuItem)target;
                    window.LineColorResetMenuName.Click += window.OnResetLineColorClick;
                    return;
                case 815:
                    window.LineColorGalleryName1 = (Fluent.Gallery)target;
                    window.LineColorGalleryName1.SelectionChanged += window.OnLineColorGallerySelectionChanged;
                    return;
                case 816:
                    window.LineColorGalleryName2 = (Fluent.Gallery)target;
                    window.LineColorGalleryName2.SelectionChanged += window.OnLineColorGallerySelectionChanged;
                    return;
                case 817:
                    window.LineColorGalleryName3 = (Fluent.Gallery)target;
                    window.LineColorGalleryName3.SelectionChanged += window.OnLineColorGallerySelectionChanged;
                    return;
                case 818:
                    window.LineColorApplyMenuName = (Fluent.MenuItem)target;
                    window.LineColorApplyMenuName.Click += window.OnApplyLineColorClick;
                    return;
                case 819:
                    window.LineColorDialogMenuName = (Fluent.MenuItem)target;
                    window.LineColorDialogMenuName.Click += window.OnLineColorMenuClick;
                    return;
                case 820:
                    window.Ribbon_CommentAngle = (Fluent.Button)target;
                    window.Ribbon_CommentAngle.Click += window.Ribbon_CommentAngle_Click;
                    return;
                case 821:
                    window.Ribbon_CommentStep = (ToggleButton)target;
                    return;
                case 822:
                    window.textBox_CommentText = (TextBox)target;
                    window.textBox_CommentText.KeyDown += window.OnCommentKeyDown;
                    return;
                case 823:
                    window.textDimension = (TextBox)target;
                    window.textDimension.KeyDown += window.OnCommentKeyDown;
                    return;
                case 824:
                    window.tglMeasure = (ToggleButton)target;
                    return;
                case 825:
                    window.tglMeasurePt = (ToggleButton)target;
                    return;
                case 826:
                    window.Ribbon_Btn_Texture = (Fluent.Button)target;
                    window.Ribbon_Btn_Texture.Click += window.OnAddCommentClick;
                    return;
                case 827:
                    ((Fluent.Button)target).Click += window.OnApplyPropertiesClick;
                    return;
                case 828:
                    window.earOutliner = (TabItem)target;
                    return;
                case 829:
                    window.btnScrewCol00 = (Fluent.Button)target;
                    window.btnScrewCol00.Click += window.OnScrewColorClick;
                    return;
                case 830:
                    window.btnScrewCol01 = (Fluent.Button)target;
                    window.btnScrewCol01.Click += window.OnScrewColorClick;
                    return;
                case 831:
                    window.btnScrewCol02 = (Fluent.Button)target;
                    window.btnScrewCol02.Click += window.OnScrewColorClick;
                    return;
                case 832:
                    window.btnScrewCol03 = (Fluent.Button)target;
                    window.btnScrewCol03.Click += window.OnScrewColorClick;
                    return;
                case 833:
                    window.comboBox_ScrewLength = (ComboBox)target;
                    window.comboBox_ScrewLength.SelectionChanged += window.OnScrewPropertyChanged;
                    return;
                case 834:
                    window.expScrew = (Expander)target;
                    return;
                case 835:
                    window.expScrewMode = (Expander)target;
                    return;
                case 836:
                    window.gb_ScrewProperty = (GroupBox)target;
                    return;
                case 837:
                    window.grb_Screw = (GroupBox)target;
                    return;
                case 838:
                    window.Lb_ScrewPosition = (TextBox)target;
                    return;
                case 839:
                    window.nud_ScrewPosition = (Slider)target;
                    window.nud_ScrewPosition.ValueChanged += window.OnScrewPropertyChanged;
                    return;
                case 840:
                    window.rectScrewColor = (Rectangle)target;
                    return;
                case 841:
                    window.rectScrewColorOnMenu = (Rectangle)target;
                    return;
                case 842:
                    window.ScrewColorGalleryName1 = (Fluent.Gallery)target;
                    window.ScrewColorGalleryName1.SelectionChanged += window.OnLineColorGallerySelectionChanged;
                    return;
                case 843:
                    window.ScrewColorGalleryName2 = (Fluent.Gallery)target;
                    window.ScrewColorGalleryName2.SelectionChanged += window.OnLineColorGallerySelectionChanged;
                    return;
                case 844:
                    window.ScrewColorGalleryName3 = (Fluent.Gallery)target;
                    window.ScrewColorGalleryName3.SelectionChanged += window.OnLineColorGallerySelectionChanged;
                    return;
                case 845:
                    window.ScrewColorDialogMenuName = (Fluent.MenuItem)target;
                    window.ScrewColorDialogMenuName.Click += window.OnLineColorMenuClick;
                    return;
                case 846:
                    window.ScrewAlign = (ComboBox)target;
                    window.ScrewAlign.SelectionChanged += window.OnScrewPropertyChanged;
                    return;
                case 847:
                    window.ScrewLinePattern = (ComboBox)target;
                    window.ScrewLinePattern.SelectionChanged += window.OnScrewPropertyChanged;
                    return;
                case 848:
                    window.ScrewLinePattern2 = (ComboBox)target;
                    window.ScrewLinePattern2.SelectionChanged += window.OnScrewPropertyChanged;
                    return;
                case 849:
                    window.ScrewLineWidth = (ComboBox)target;
                    window.ScrewLineWidth.SelectionChanged += window.OnScrewPropertyChanged;
                    return;
                case 850:
                    window.tb8_ScrewPosition = (TextBox)target;
                    return;
                case 851:
                    window.Tab_Regist = (Fluent.RibbonTabItem)target;
                    return;
                case 852:
                    window.mtsLblRegistName = (Label)target;
                    return;
                case 853:
                    window.mtsTxtName = (TextBox)target;
                    return;
                case 854:
                    ((Fluent.Button)target).Click += window.AddNewStandardMaterial;
                    return;
                case 855:
                    window.materialTabItem = (TabItem)target;
                    return;
                case 856:
                    window.btnCurrentDiyMatColor00 = (Fluent.Button)target;
                    return;
                case 857:
                    window.btnCurrentDiyMatColor01 = (Fluent.Button)target;
                    return;
                case 858:
                    window.btnCurrentDiyMatColor02 = (Fluent.Button)target;
                    return;
                case 859:
                    window.btnCurrentDiyMatColor03 = (Fluent.Button)target;
                    return;
                case 860:
                    window.btnStandardWireMeshColor00 = (Fluent.Button)target;
                    return;
                case 861:
                    window.btnStandardWireMeshColor01 = (Fluent.Button)target;
                    return;
                case 862:
                    window.btnStandardWireMeshColor02 = (Fluent.Button)target;
                    return;
                case 863:
                    window.btnStandardWireMeshColor03 = (Fluent.Button)target;
                    return;
                case 864:
                    window.ClosedSetCount = (TextBox)target;
                    return;
                case 865:
                    window.DiyMatSetCount = (TextBox)target;
                    return;
                case 866:
                    window.mtsInpT3WaveDepth = (Label)target;
                    return;
                case 867:
                    window.mtsInpT3WaveHeight = (Label)target;
                    return;
                case 868:
                    window.stackPanelDiyMaterial = (StackPanel)target;
                    return;
                case 869:
                    window.standardTab = (TabItem)target;
                    return;
                case 870:
                    window.BtnMaterialChange = (ToggleButton)target;
                    return;
                case 871:
                    window.btnStandardOp01 = (Fluent.Button)target;
                    return;
                case 872:
                    window.btnStandardOp02 = (Fluent.Button)target;
                    return;
                case 873:
                    window.btnStandardOp03 = (Fluent.Button)target;
                    return;
                case 874:
                    window.btnStandardOp04 = (Fluent.Button)target;
                    return;
                case 875:
                    window.btnStandardOp05 = (Fluent.Button)target;
                    return;
                case 876:
                    window.btnStandardOp06 = (Fluent.Button)target;
                    return;
                case 877:
                    window.btnStandardOp07 = (Fluent.Button)target;
                    return;
                case 878:
                    window.btnStandardOp08 = (Fluent.Button)target;
                    return;
                case 879:
                    window.btnStandardOp09 = (Fluent.Button)target;
                    return;
                case 880:
                    window.btnStandardOp10 = (Fluent.Button)target;
                    return;
                case 881:
                    window.btnStandardOp11 = (Fluent.Button)target;
                    return;
                case 882:
                    window.btnStandardOp12 = (Fluent.Button)target;
                    return;
                case 883:
                    window.btnStandardOp13 = (Fluent.Button)target;
                    return;
                case 884:
                    window.btnStandardOp14 = (Fluent.Button)target;
                    return;
                case 885:
                    window.btnStandardPolygonColor00 = (Fluent.Button)target;
                    return;
                case 886:
                    window.btnStandardPolygonColor01 = (Fluent.Button)target;
                    return;
                case 887:
                    window.btnStandardPolygonColor02 = (Fluent.Button)target;
                    return;
                case 888:
                    window.btnStandardPolygonColor03 = (Fluent.Button)target;
                    return;
                case 889:
                    window.cmbElasticMaterial = (ComboBox)target;
                    window.cmbElasticMaterial.SelectionChanged += window.OnSampleTextChanged;
                    return;
                case 890:
                    window.expstandardobjectmgr = (Expander)target;
                    return;
                case 891:
                    window.expTexture = (Expander)target;
                    return;
                case 892:
                    window.gbHistoryMat = (StackPanel)target;
                    return;
                case 893:
                    window.grdPolygonAspectAxisSetting = (Grid)target;
                    return;
                case 894:
                    window.grdPolygonAspectRatioSetting = (Grid)target;
                    return;
                case 895:
                    window.gridSize0_1 = (Grid)target;
                    return;
                case 896:
                    window.gridSize0_3 = (Grid)target;
                    return;
                case 897:
                    window.gridstandardmode = (Grid)target;
                    return;
                case 898:
                    window.gridStandardSize = (Grid)target;
                    return;
                case 899:
                    window.imgKamonRightSlider = (ListBox)target;
                    return;
                case 900:
                    window.labelName = (Label)target;
                    return;
                case 901:
                    window.labelSize2 = (Label)target;
                    return;
                case 902:
                    window.lblSpecificGravity = (Label)target;
                    return;
                case 903:
                    window.lvHistoryMat = (ListView)target;
                    return;
                case 904:
                    window.m_MaterialExpanderWrap = (StackPanel)target;
                    return;
                case 905:
                    window.m_MaterialListGrid = (Grid)target;
                    return;
                case 906:
                    window.materialName = (TextBox)target;
                    return;
                case 907:
                    window.materialPicker = (Grid)target;
                    return;
                case 908:
                    window.ModelMaterialOfRegularPolygon = (StackPanel)target;
                    return;
                case 909:
                    window.modelTypePicker = (ComboBox)target;
                    return;
                case 910:
                    window.mtsInpT1ChamferStd = (Label)target;
                    return;
                case 911:
                    window.mtsInpT1GridStd = (Grid)target;
                    return;
                case 912:
                    window.mtsInpT1MarginStd = (Label)target;
                    return;
                case 913:
                    window.mtsInpT1MasuStd = (Label)target;
                    return;
                case 914:
                    window.mtsInpT3AngleSteelA = (Label)target;
                    return;
                case 915:
                    window.mtsInpT3AngleSteelT = (Label)target;
                    return;
                case 916:
                    window.mtsInpT3BlockRadius = (Label)target;
                    return;
                case 917:
                    window.mtsInpT3BlockThickness = (Label)target;
                    return;
                case 918:
                    window.mtsInpT3ChannelSteelA = (Label)target;
                    return;
                case 919:
                    window.mtsInpT3ChannelSteelB = (Label)target;
                    return;
                case 920:
                    window.mtsInpT3ChannelSteelT = (Label)target;
                    return;
                case 921:
                    window.mtsInpT3EqualSteelA = (Label)target;
                    return;
                case 922:
                    window.mtsInpT3EqualSteelB = (Label)target;
                    return;
                case 923:
                    window.mtsInpT3EqualSteelT = (Label)target;
                    return;
                case 924:
                    window.mtsInpT3Gauge2 = (Label)target;
                    return;
                case 925:
                    window.mtsInpT3Gauge3 = (Label)target;
                    return;
                case 926:
                    window.mtsInpT3Grid = (Label)target;
                    return;
                case 927:
                    window.mtsInpT3ISteelB = (Label)target;
                    return;
                case 928:
                    window.mtsInpT3ISteelH = (Label)target;
                    return;
                case 929:
                    window.mtsInpT3ISteelT = (Label)target;
                    return;
                case 930:
                    window.mtsInpT3MeshHeight = (Label)target;
                    return;
                case 931:
                    window.mtsInpT3MouldsSteelA = (Label)target;
                    return;
                case 932:
                    window.mtsInpT3MouldsSteelB = (Label)target;
                    return;
                case 933:
                    window.mtsInpT3MouldsSteelT = (Label)target;
                    return;
                case 934:
                    window.mtsInpT3RodRadius = (Label)target;
                    return;
                case 935:
                    window.mtsInpT3RodThickness = (Label)target;
                    return;
                case 936:
                    window.mtsInpT3TSteelB = (Label)target;
                    return;
                case 937:
                    window.mtsInpT3TSteelH = (Label)target;
                    return;
                case 938:
                    window.mtsInpT3TSteelT = (Label)target;
                    return;
                case 939:
                    window.mtsInpT3UnequalSteelA = (Label)target;
                    return;
                case 940:
                    window.mtsInpT3UnequalSteelB = (Label)target;
                    return;
                case 941:
                    window.mtsInpT3UnequalSteelT = (Label)target;
                    return;
                case 942:
                    window.mtsLblStdH = (Label)target;
                    return;
                case 943:
                    window.mtsnputT1ObjectStd = (Label)target;
                    return;
                case 944:
                    window.mtsnputT2Pitch = (Label)target;
                    return;
                case 945:
                    window.polygonSetBtn = (Fluent.Button)target;
                    return;
                case 946:
                    window.stackPanelCustom = (StackPanel)target;
                    return;
                case 947:
                    window.StandardGroupCombo = (ComboBox)target;
                    window.StandardGroupCombo.SelectionChanged += window.StandardGroupCombo_SelectionChanged;
                    return;
                case 948:
                    window.standardImage = (Image)target;
                    return;
                case 949:
                    window.StandardMateName = (TextBox)target;
                    return;
                case 950:
                    window.standardPartsEntryPanel = (StackPanel)target;
                    return;
                case 951:
                    window.standardPropertyGrid = (Grid)target;
                    return;
                case 952:
                    window.tbtnHistoryScratch = (ToggleButton)target;
                    return;
                case 953:
                    window.Texture = (Image)target;
                    return;
                case 954:
                    window.textureComboBox = (ComboBox)target;
                    return;
                case 955:
                    window.toggleButtonMaterialList = (ToggleButton)target;
                    return;
                case 956:
                    window.treeViewCylinderMaterial = (TreeView)target;
                    window.treeViewCylinderMaterial.SelectedItemChanged += window.DiyTransparencyChanged;
                    return;
                case 957:
                    window.txtSpecificGravity = (TextBox)target;
                    return;
                case 958:
                    window.UVMap = (Image)target;
                    return;
                case 959:
                    ((Fluent.Button)target).Click += window.OnScaleSettingClick;
                    return;
                case 960:
                    ((Fluent.Button)target).Click += window.OnPlacementSettingClick;
                    return;
                case 961:
                    ((Fluent.ToggleButton)target).Click += window.OnModelTypeButtonClick;
                    return;
                case 962:
                    ((Fluent.ToggleButton)target).Click += window.OnModelTypeButtonClick;
                    return;
                case 963:
                    ((Fluent.ToggleButton)target).Click += window.OnModelTypeButtonClick;
                    return;
                case 964:
                    ((Fluent.ToggleButton)target).Click += window.OnModelTypeButtonClick;
                    return;
                case 965:
                    ((Fluent.ToggleButton)target).Click += window.OnModelTypeButtonClick;
                    return;
                case 966:
                    ((Fluent.ToggleButton)target).Click += window.OnModelTypeButtonClick;
                    return;
                case 967:
                    ((Fluent.ToggleButton)target).Click += window.OnModelTypeButtonClick;
                    return;
                case 968:
                    ((Fluent.Button)target).Click += window.OnSelectObjectTabClick;
                    return;
                case 969:
                    ((Fluent.Button)target).Click += window.OnAddMaterialClick;
                    return;
                case 970:
                    window.tab_pos = (TabItem)target;
                    return;
                case 971:
                    window.btnManipulationMove = (Fluent.Button)target;
                    return;
                case 972:
                    window.btnManipulationMoveX = (Fluent.Button)target;
                    return;
                case 973:
                    window.btnManipulationMoveY = (Fluent.Button)target;
                    return;
                case 974:
                    window.btnManipulationRotSpin = (Fluent.Button)target;
                    return;
                case 975:
                    window.btnManipulationRotX = (Fluent.Button)target;
                    return;
                case 976:
                    window.btnManipulationRotY = (Fluent.Button)target;
                    return;
                case 977:
                    window.ManiAxisAbout = (ToggleButton)target;
                    return;
                case 978:
                    window.MovePositionX_Numeric = (TextBox)target;
                    return;
                case 979:
                    window.MovePositionX_Slider = (Slider)target;
                    return;
                case 980:
                    window.MovePositionY_Numeric = (TextBox)target;
                    return;
                case 981:
                    window.MovePositionY_Slider = (Slider)target;
                    return;
                case 982:
                    window.MovePositionZ_Numeric = (TextBox)target;
                    return;
                case 983:
                    window.MovePositionZ_Slider = (Slider)target;
                    return;
                case 984:
                    window.RotateAngleZ_Slider = (Slider)target;
                    return;
                case 985:
                    window.objPnlShape = (TabItem)target;
                    return;
                case 986:
                    window.buttonditRound_LD = (Fluent.Button)target;
                    return;
                case 987:
                    window.buttonditRound_LU = (Fluent.Button)target;
                    return;
                case 988:
                    window.buttonditRound_RD = (Fluent.Button)target;
                    return;
                case 989:
                    window.buttonditRound_RU = (Fluent.Button)target;
                    return;
                case 990:
                    window.buttonEditManiBack = (Fluent.Button)target;
                    return;
                case 991:
                    window.buttonEditManiFront = (Fluent.Button)target;
                    return;
                case 992:
                    window.buttonEditManiLeft = (Fluent.Button)target;
                    return;
                case 993:
                    window.buttonEditManiRight = (Fluent.Button)target;
                    return;
                case 994:
                    window.buttonEditSetLength_X = (Fluent.Button)target;
                    return;
                case 995:
                    window.buttonEditSetLength_Z = (Fluent.Button)target;
                    return;
                case 996:
                    window.buttonSetLengthX = (Fluent.Button)target;
                    ((Fluent.Button)target).Click += window.OnSetLengthClick;
                    return;
                case 997:
                    window.buttonSetLengthZ = (Fluent.Button)target;
                    ((Fluent.Button)target).Click += window.OnSetLengthClick;
                    return;
                case 998:
                    window.CalcHwd = (Label)target;
                    return;
                case 999:
                    window.CalcHwp = (Label)target;
                    return;
                case 1000:
                    window.CalcHwpm = (Label)target;
                    return;
                case 1001:
                    window.CalcHwpo = (Label)target;
                    return;
                case 1002:
                    window.CalcHwt = (Label)target;
                    return;
                case 1003:
                    window.CalcHwtp = (Label)target;
                    return;
                case 1004:
                    window.CalcLwd = (Label)target;
                    return;
                case 1005:
                    window.CalcLwp = (Label)target;
                    return;
                case 1006:
                    window.CalcLwpm = (Label)target;
                    return;
                case 1007:
                    window.CalcLwpo = (Label)target;
                    return;
                case 1008:
                    window.CalcLwt = (Label)target;
                    return;
                case 1009:
                    window.CalcLwtp = (Label)target;
                    return;
                case 1010:
                    window.CalcWdd = (Label)target;
                    return;
                case 1011:
                    window.CalcWdp = (Label)target;
                    return;
                case 1012:
                    window.CalcWdpm = (Label)target;
                    return;
                case 1013:
                    window.CalcWdpo = (Label)target;
                    return;
                case 1014:
                    window.CalcWdt = (Label)target;
                    return;
                case 1015:
                    window.CalcWdtp = (Label)target;
                    return;
                case 1016:
                    window.gb_AdditionalProperty = (GroupBox)target;
                    return;
                case 1017:
                    window.gb_GroupCopy = (GroupBox)target;
                    return;
                case 1018:
                    window.gb_GroupEdit = (GroupBox)target;
                    return;
                case 1019:
                    window.gb_ObjectColorInfo = (GroupBox)target;
                    return;
                case 1020:
                    window.gn_count = (GroupBox)target;
                    return;
                case 1021:
                    window.InDim1Sz_Angle = (TextBox)target;
                    return;
                case 1022:
                    window.infoTisou = (Label)target;
                    return;
                case 1023:
                    window.infoTousou = (Label)target;
                    return;
                case 1024:
                    window.LabelDim1Ct_D = (WrapPanel)target;
                    return;
                case 1025:
                    window.BorderDim1Ct_D = (Border)target;
                    return;
                case 1026:
                    window.CutAngleXZMinusName = (TextBox)target;
                    window.CutAngleXZMinusName.KeyDown += window.OnCutAngleKeyDown;
                    return;
                case 1027:
                    window.CalcButtonFtPrtReferenceH = (Fluent.Button)target;
                    window.CalcButtonFtPrtReferenceH.Click += window.OnCalculatorButtonClick;
                    return;
                case 1028:
                    window.LabelDim1Ct_X = (WrapPanel)target;
                    return;
                case 1029:
                    window.BorderDim1Ct_X = (Border)target;
                    return;
                case 1030:
                    window.CutAngleYName = (TextBox)target;
                    window.CutAngleYName.KeyDown += window.OnCutAngleKeyDown;
                    return;
                case 1031:
                    window.CalcButtonFtDimH = (Fluent.Button)target;
                    window.CalcButtonFtDimH.Click += window.OnCalculatorButtonClick;
                    return;
                case 1032:
                    window.LabelDim1Ct_Y = (WrapPanel)target;
                    return;
                case 1033:
                    window.BorderDim1Ct_Y = (Border)target;
                    return;
                case 1034:
                    window.CutAngleZName = (TextBox)target;
                    window.CutAngleZName.KeyDown += window.OnCutAngleKeyDown;
                    return;
                case 1035:
                    window.CalcButtonFtDimD = (Fluent.Button)target;
                    window.CalcButtonFtDimD.Click += window.OnCalculatorButtonClick;
                    return;
                case 1036:
                    window.LabelDim1Ct_Z = (WrapPanel)target;
                    return;
                case 1037:
                    window.BorderDim1Ct_Z = (Border)target;
                    return;
                case 1038:
                    window.CutAngleXZName = (TextBox)target;
                    window.CutAngleXZName.KeyDown += window.OnCutAngleKeyDown;
                    return;
                case 1039:
                    window.CalcButtonFtPrtReferenceW = (Fluent.Button)target;
                    window.CalcButtonFtPrtReferenceW.Click += window.OnCalculatorButtonClick;
                    return;
                case 1040:
                    window.LabelDim1Mv_X = (WrapPanel)target;
                    return;
                case 1041:
                    window.BorderDim1Mv_X = (Border)target;
                    return;
                case 1042:
                    window.textAABB_Longest = (TextBox)target;
                    window.textAABB_Longest.GotFocus += window.OnValueBoxGotFocus;
                    window.textAABB_Longest.KeyDown += window.OnPositionBoxKeyDown;
                    window.textAABB_Longest.MouseWheel += window.OnValueBoxMouseWheel;
                    return;
                case 1043:
                    window.CalcButtonSideDimDD = (Fluent.Button)target;
                    window.CalcButtonSideDimDD.Click += window.OnCalculatorButtonClick;
                    return;
                case 1044:
                    window.LabelDim1Mv_Y = (WrapPanel)target;
                    return;
                case 1045:
                    window.BorderDim1Mv_Y = (Border)target;
                    return;
                case 1046:
                    window.textAABB_Middle = (TextBox)target;
                    window.textAABB_Middle.GotFocus += window.OnValueBoxGotFocus;
                    window.textAABB_Middle.KeyDown += window.OnPositionBoxKeyDown;
                    window.textAABB_Middle.MouseWheel += window.OnValueBoxMouseWheel;
                    return;
                case 1047:
                    window.CalcButtonSideDimHD = (Fluent.Button)target;
                    window.CalcButtonSideDimHD.Click += window.OnCalculatorButtonClick;
                    return;
                case 1048:
                    window.LabelDim1Mv_Z = (WrapPanel)target;
                    return;
                case 1049:
                    window.BorderDim1Mv_Z = (Border)target;
                    return;
                case 1050:
                    window.textAABB_Shortest = (TextBox)target;
                    window.textAABB_Shortest.GotFocus += window.OnValueBoxGotFocus;
                    window.textAABB_Shortest.KeyDown += window.OnPositionBoxKeyDown;
                    window.textAABB_Shortest.MouseWheel += window.OnValueBoxMouseWheel;
                    return;
                case 1051:
                    window.CalcButtonSideDimW = (Fluent.Button)target;
                    window.CalcButtonSideDimW.Click += window.OnCalculatorButtonClick;
                    return;
                case 1052:
                    window.LabelDim1Rd_D = (WrapPanel)target;
                    return;
                case 1053:
                    window.BorderDim1Rd_D = (Border)target;
                    return;
                case 1054:
                    window.InDim1Rd_D = (TextBox)target;
                    window.InDim1Rd_D.KeyDown += window.OnRoundBoxKeyDown;
                    window.InDim1Rd_D.MouseWheel += window.OnMmTextWheelClamped;
                    return;
                case 1055:
                    window.LabelDim1Rd_X = (WrapPanel)target;
                    return;
                case 1056:
                    window.BorderDim1Rd_X = (Border)target;
                    return;
                case 1057:
                    window.InDim1Rd_X = (TextBox)target;
                    window.InDim1Rd_X.KeyDown += window.OnRoundBoxKeyDown;
                    window.InDim1Rd_X.MouseWheel += window.OnMmTextWheelClamped;
                    return;
                case 1058:
                    window.LabelDim1Rd_Y = (WrapPanel)target;
                    return;
                case 1059:
                    window.BorderDim1Rd_Y = (Border)target;
                    return;
                case 1060:
                    window.InDim1Rd_Y = (TextBox)target;
                    window.InDim1Rd_Y.KeyDown += window.OnRoundBoxKeyDown;
                    window.InDim1Rd_Y.MouseWheel += window.OnMmTextWheelClamped;
                    return;
                case 1061:
                    window.LabelDim1Rd_Z = (WrapPanel)target;
                    return;
                case 1062:
                    window.BorderDim1Rd_Z = (Border)target;
                    return;
                case 1063:
                    window.InDim1Rd_Z = (TextBox)target;
                    window.InDim1Rd_Z.KeyDown += window.OnRoundBoxKeyDown;
                    window.InDim1Rd_Z.MouseWheel += window.OnMmTextWheelClamped;
                    return;
                case 1064:
                    window.LabelDim1Rf_X = (WrapPanel)target;
                    return;
                case 1065:
                    window.BorderDim1Rf_X = (Border)target;
                    return;
                case 1066:
                    window.AabbBoxDzName = (TextBox)target;
                    window.AabbBoxDzName.KeyDown += window.OnAabbInputKeyDown;
                    return;
                case 1067:
                    window.CalcButtonSidePrtD = (Fluent.Button)target;
                    window.CalcButtonSidePrtD.Click += window.OnCalculatorButtonClick;
                    return;
                case 1068:
                    window.LabelDim1Rf_Y = (WrapPanel)target;
                    return;
                case 1069:
                    window.BorderDim1Rf_Y = (Border)target;
                    return;
                case 1070:
                    window.AabbBoxDyName = (TextBox)target;
                    window.AabbBoxDyName.KeyDown += window.OnAabbInputKeyDown;
                    return;
                case 1071:
                    window.CalcButtonSidePrtH = (Fluent.Button)target;
                    window.CalcButtonSidePrtH.Click += window.OnCalculatorButtonClick;
                    return;
                case 1072:
                    window.LabelDim1Rf_Z = (WrapPanel)target;
                    return;
                case 1073:
                    window.BorderDim1Rf_Z = (Border)target;
                    return;
                case 1074:
                    window.AabbBoxDxName = (TextBox)target;
                    window.AabbBoxDxName.KeyDown += window.OnAabbInputKeyDown;
                    return;
                case 1075:
                    window.CalcButtonSidePrtW = (Fluent.Button)target;
                    window.CalcButtonSidePrtW.Click += window.OnCalculatorButtonClick;
                    return;
                case 1076:
                    window.LabelDim1Sz_H = (WrapPanel)target;
                    return;
                case 1077:
                    window.BorderDim1Sz_H = (Border)target;
                    return;
                case 1078:
                    window.LengthBoxX1Name = (TextBox)target;
                    window.LengthBoxX1Name.KeyDown += window.OnLengthBoxKeyDown;
                    return;
                case 1079:
                    window.CalcButtonTopDimH = (Fluent.Button)target;
                    window.CalcButtonTopDimH.Click += window.OnCalculatorButtonClick;
                    return;
                case 1080:
                    window.LabelDim1Sz_L = (WrapPanel)target;
                    return;
                case 1081:
                    window.BorderDim1Sz_L = (Border)target;
                    return;
                case 1082:
                    window.LengthBoxX0Name = (TextBox)target;
                    window.LengthBoxX0Name.KeyDown += window.OnLengthBoxKeyDown;
                    return;
                case 1083:
                    window.CalcButtonTopDimW = (Fluent.Button)target;
                    window.CalcButtonTopDimW.Click += window.OnCalculatorButtonClick;
                    return;
                case 1084:
                    window.LabelDim1Sz_Rkt = (WrapPanel)target;
                    return;
                case 1085:
                    window.BorderDim1Sz_Rkt = (Border)target;
                    return;
                case 1086:
                    window.LengthBoxY1Name = (TextBox)target;
                    window.LengthBoxY1Name.KeyDown += window.OnLengthBoxKeyDown;
                    return;
                case 1087:
                    window.CalcButtonFtDimW = (Fluent.Button)target;
                    window.CalcButtonFtDimW.Click += window.OnCalculatorButtonClick;
                    return;
                case 1088:
                    window.LabelDim1Sz_W = (WrapPanel)target;
                    return;
                case 1089:
                    window.BorderDim1Sz_W = (Border)target;
                    return;
                case 1090:
                    window.LengthBoxY0Name = (TextBox)target;
                    window.LengthBoxY0Name.KeyDown += window.OnLengthBoxKeyDown;
                    return;
                case 1091:
                    window.CalcButtonTopDimD = (Fluent.Button)target;
                    window.CalcButtonTopDimD.Click += window.OnCalculatorButtonClick;
                    return;
                case 1092:
                    window.lsd_gn_size = (GroupBox)target;
                    return;
                case 1093:
                    window.ntbManipulationMove = (TextBox)target;
                    window.ntbManipulationMove.PreviewKeyDown += window.OnNudgeBoxKeyDown;
                    return;
                case 1094:
                    window.ntbManipulationMoveX = (TextBox)target;
                    window.ntbManipulationMoveX.PreviewKeyDown += window.OnNudgeBoxKeyDown;
                    return;
                case 1095:
                    window.ntbManipulationMoveY = (TextBox)target;
                    window.ntbManipulationMoveY.PreviewKeyDown += window.OnNudgeBoxKeyDown;
                    return;
                case 1096:
                    window.ntbManipulationRotSpin = (TextBox)target;
                    window.ntbManipulationRotSpin.PreviewKeyDown += window.OnNudgeBoxKeyDown;
                    return;
                case 1097:
                    window.ntbManipulationRotX = (TextBox)target;
                    window.ntbManipulationRotX.PreviewKeyDown += window.OnNudgeBoxKeyDown;
                    return;
                case 1098:
                    window.ntbManipulationRotY = (TextBox)target;
                    window.ntbManipulationRotY.PreviewKeyDown += window.OnNudgeBoxKeyDown;
                    return;
                case 1099:
                    window.ROUND_H1_CIR = (ToggleButton)target;
                    return;
                case 1100:
                    window.ROUND_H1_SIZE = (TextBox)target;
                    return;
                case 1101:
                    window.ROUND_H1_TRI = (ToggleButton)target;
                    return;
                case 1102:
                    window.ROUND_H2_CIR = (ToggleButton)target;
                    return;
                case 1103:
                    window.ROUND_H2_SIZE = (TextBox)target;
                    return;
                case 1104:
                    window.ROUND_H2_TRI = (ToggleButton)target;
                    return;
                case 1105:
                    window.ROUND_L1_CIR = (ToggleButton)target;
                    return;
                case 1106:
                    window.ROUND_L1_SIZE = (TextBox)target;
                    return;
                case 1107:
                    window.ROUND_L1_TRI = (ToggleButton)target;
                    return;
                case 1108:
                    window.ROUND_L2_CIR = (ToggleButton)target;
                    return;
                case 1109:
                    window.ROUND_L2_SIZE = (TextBox)target;
                    return;
                case 1110:
                    window.ROUND_L2_TRI = (ToggleButton)target;
                    return;
                case 1111:
                    window.set_x1_Dn = (Fluent.Button)target;
                    window.set_x1_Dn.PreviewMouseDown += window.OnOperationButtonMouseDown;
                    return;
                case 1112:
                    window.set_x1_DnEx = (Fluent.Button)target;
                    window.set_x1_DnEx.PreviewMouseDown += window.OnOperationButtonMouseDown;
                    return;
                case 1113:
                    window.set_x1_ex = (TextBox)target;
                    return;
                case 1114:
                    window.set_x1_Operation = (TextBox)target;
                    return;
                case 1115:
                    window.set_x1_Up = (Fluent.Button)target;
                    window.set_x1_Up.PreviewMouseDown += window.OnOperationButtonMouseDown;
                    return;
                case 1116:
                    window.set_x2 = (TextBox)target;
                    window.set_x2.GotFocus += window.OnValueBoxGotFocus;
                    window.set_x2.MouseWheel += window.OnValueBoxMouseWheel;
                    return;
                case 1117:
                    window.set_x2_Dn = (Fluent.Button)target;
                    window.set_x2_Dn.PreviewMouseDown += window.OnOperationButtonMouseDown;
                    return;
                case 1118:
                    window.set_x2_DnEx = (Fluent.Button)target;
                    window.set_x2_DnEx.PreviewMouseDown += window.OnOperationButtonMouseDown;
                    return;
                case 1119:
                    window.set_x2_Operation = (TextBox)target;
                    return;
                case 1120:
                    window.set_x2_Up = (Fluent.Button)target;
                    window.set_x2_Up.PreviewMouseDown += window.OnOperationButtonMouseDown;
                    return;
                case 1121:
                    window.set_y1_Dn = (Fluent.Button)target;
                    window.set_y1_Dn.PreviewMouseDown += window.OnOperationButtonMouseDown;
                    return;
                case 1122:
                    window.set_y1_DnEx = (Fluent.Button)target;
                    window.set_y1_DnEx.PreviewMouseDown += window.OnOperationButtonMouseDown;
                    return;
                case 1123:
                    window.set_y1_ex = (TextBox)target;
                    return;
                case 1124:
                    window.set_y1_Operation = (TextBox)target;
                    return;
                case 1125:
                    window.set_y1_Up = (Fluent.Button)target;
                    window.set_y1_Up.PreviewMouseDown += window.OnOperationButtonMouseDown;
                    return;
                case 1126:
                    window.set_y2 = (TextBox)target;
                    window.set_y2.GotFocus += window.OnValueBoxGotFocus;
                    window.set_y2.MouseWheel += window.OnValueBoxMouseWheel;
                    return;
                case 1127:
                    window.set_y2_Dn = (Fluent.Button)target;
                    window.set_y2_Dn.PreviewMouseDown += window.OnOperationButtonMouseDown;
                    return;
                case 1128:
                    window.set_y2_DnEx = (Fluent.Button)target;
                    window.set_y2_DnEx.PreviewMouseDown += window.OnOperationButtonMouseDown;
                    return;
                case 1129:
                    window.set_y2_ex = (TextBox)target;
                    return;
                case 1130:
                    window.set_y2_Operation = (TextBox)target;
                    return;
                case 1131:
                    window.set_y2_Up = (Fluent.Button)target;
                    window.set_y2_Up.PreviewMouseDown += window.OnOperationButtonMouseDown;
                    return;
                case 1132:
                    window.set_z1_Dn = (Fluent.Button)target;
                    window.set_z1_Dn.PreviewMouseDown += window.OnOperationButtonMouseDown;
                    return;
                case 1133:
                    window.set_z1_DnEx = (Fluent.Button)target;
                    window.set_z1_DnEx.PreviewMouseDown += window.OnOperationButtonMouseDown;
                    return;
                case 1134:
                    window.set_z1_Operation = (TextBox)target;
                    return;
                case 1135:
                    window.set_z1_Up = (Fluent.Button)target;
                    window.set_z1_Up.PreviewMouseDown += window.OnOperationButtonMouseDown;
                    return;
                case 1136:
                    window.set_z2 = (TextBox)target;
                    window.set_z2.GotFocus += window.OnValueBoxGotFocus;
                    window.set_z2.MouseWheel += window.OnValueBoxMouseWheel;
                    return;
                case 1137:
                    window.set_z2_Dn = (Fluent.Button)target;
                    window.set_z2_Dn.PreviewMouseDown += window.OnOperationButtonMouseDown;
                    return;
                case 1138:
                    window.set_z2_DnEx = (Fluent.Button)target;
                    window.set_z2_DnEx.PreviewMouseDown += window.OnOperationButtonMouseDown;
                    return;
                case 1139:
                    window.set_z2_ex = (TextBox)target;
                    return;
                case 1140:
                    window.set_z2_Operation = (TextBox)target;
                    return;
                case 1141:
                    window.set_z2_Up = (Fluent.Button)target;
                    window.set_z2_Up.PreviewMouseDown += window.OnOperationButtonMouseDown;
                    return;
                case 1142:
                    window.textAABB_Longest_Spin = (TextBox)target;
                    return;
                case 1143:
                    window.textAABB_Middle_Spin = (TextBox)target;
                    return;
                case 1144:
                    window.textAABB_Shortest_Spin = (TextBox)target;
                    return;
                case 1145:
                    window.textAABB_X0_Spin = (TextBox)target;
                    return;
                case 1146:
                    window.textAABB_X1_Spin = (TextBox)target;
                    return;
                case 1147:
                    window.textAABB_Y0_Spin = (TextBox)target;
                    return;
                case 1148:
                    window.textAABB_Y1_Spin = (TextBox)target;
                    return;
                case 1149:
                    window.TextBox1 = (TextBox)target;
                    return;
                case 1150:
                    window.TextBox17 = (TextBox)target;
                    return;
                case 1151:
                    window.TextBox19 = (TextBox)target;
                    return;
                case 1152:
                    window.TextBox2 = (TextBox)target;
                    return;
                case 1153:
                    window.TextBox21 = (TextBox)target;
                    return;
                case 1154:
                    window.TextBox26 = (TextBox)target;
                    return;
                case 1155:
                    window.TextBox3 = (TextBox)target;
                    return;
                case 1156:
                    window.TextBox4 = (TextBox)target;
                    return;
                case 1157:
                    window.TextBox5 = (TextBox)target;
                    return;
                case 1158:
                    window.TextBox6 = (TextBox)target;
                    return;
                case 1159:
                    window.textbox_ObjectDepth = (TextBox)target;
                    return;
                case 1160:
                    window.textbox_ObjectHeight = (TextBox)target;
                    return;
                case 1161:
                    window.textbox_ObjectLength = (TextBox)target;
                    return;
                case 1162:
                    window.textBoxDepth = (TextBox)target;
                    return;
                case 1163:
                    window.textBoxLength = (TextBox)target;
                    return;
                case 1164:
                    window.textBoxPrice = (TextBox)target;
                    return;
                case 1165:
                    window.textBoxThickness = (TextBox)target;
                    return;
                case 1166:
                    window.textBoxWeight = (TextBox)target;
                    return;
                case 1167:
                    window.textCutAngle_0_XZ_Spin = (TextBox)target;
                    return;
                case 1168:
                    window.textCutAngle_0_Y_Spin = (TextBox)target;
                    return;
                case 1169:
                    window.textCutAngle_0_Z_Spin = (TextBox)target;
                    return;
                case 1170:
                    window.TexteditProBack = (TextBox)target;
                    return;
                case 1171:
                    window.TexteditProFace = (TextBox)target;
                    return;
                case 1172:
                    window.TexteditProLeft = (TextBox)target;
                    return;
                case 1173:
                    window.TexteditProRight = (TextBox)target;
                    return;
                case 1174:
                    window.TextEditValueALL = (TextBox)target;
                    return;
                case 1175:
                    window.textElasticModulus = (TextBox)target;
                    return;
                case 1176:
                    window.textHeight = (TextBox)target;
                    return;
                case 1177:
                    window.textLength = (TextBox)target;
                    return;
                case 1178:
                    window.textRotate_A = (TextBox)target;
                    return;
                case 1179:
                    window.textRotate_A_Spin = (TextBox)target;
                    return;
                case 1180:
                    window.textRotate_X_Spin = (TextBox)target;
                    return;
                case 1181:
                    window.textRotate_Y_Spin = (TextBox)target;
                    return;
                case 1182:
                    window.textRotate_Z_Spin = (TextBox)target;
                    return;
                case 1183:
                    window.textTonnage = (TextBox)target;
                    return;
                case 1184:
                    window.textWidth = (TextBox)target;
                    return;
                case 1185:
                    window.tglRot0 = (ToggleButton)target;
                    window.tglRot0.Click += window.OnViewRotationClick;
                    return;
                case 1186:
                    window.tglRot180 = (ToggleButton)target;
                    window.tglRot180.Click += window.OnViewRotationClick;
                    return;
                case 1187:
                    window.tglRot270 = (ToggleButton)target;
                    window.tglRot270.Click += window.OnViewRotationClick;
                    return;
                case 1188:
                    window.tglRot90 = (ToggleButton)target;
                    window.tglRot90.Click += window.OnViewRotationClick;
                    return;
                case 1189:
                    window.tglWillChangeShape = (ToggleButton)target;
                    return;
                case 1190:
                    window.tglWillChangeSize = (ToggleButton)target;
                    return;
                case 1191:
                    window.txgPlateMagnificationTopSH = (TextBox)target;
                    return;
                case 1192:
                    window.CalcButtonPlateMagnificationTopSH = (Fluent.Button)target;
                    window.CalcButtonPlateMagnificationTopSH.Click += window.OnCalculatorButtonClick;
                    return;
                case 1193:
                    window.txtBoxFtPrtReferenceD = (TextBox)target;
                    return;
                case 1194:
                    window.CalcButtonFtPrtReferenceD = (Fluent.Button)target;
                    window.CalcButtonFtPrtReferenceD.Click += window.OnCalculatorButtonClick;
                    return;
                case 1195:
                    window.txtMousePositionCut = (TextBox)target;
                    return;
                case 1196:
                    ((TextBox)target).MouseWheel += window.OnOffsetTextWheel;
                    return;
                case 1197:
                    window.txtPlateMagnificationSideSH = (TextBox)target;
                    return;
                case 1198:
                    window.CalcButtonPlateMagnificationSideSH = (Fluent.Button)target;
                    window.CalcButtonPlateMagnificationSideSH.Click += window.OnCalculatorButtonClick;
                    return;
                case 1199:
                    window.txtPlateMagnificationTopSD = (TextBox)target;
                    return;
                case 1200:
                    window.CalcButtonPlateMagnificationTopSD = (Fluent.Button)target;
                    window.CalcButtonPlateMagnificationTopSD.Click += window.OnCalculatorButtonClick;
                    return;
                case 1201:
                    window.XSize = (TextBox)target;
                    return;
                case 1202:
                    window.ZSize = (TextBox)target;
                    return;
                case 1203:
                    ((Fluent.Button)target).Click += window.OnCalculatorOpenClick;
                    return;
                case 1204:
                    ((Fluent.Button)target).Click += window.OnCalculateDeflection;
                    return;
                case 1205:
                    window.TabGroup = (TabItem)target;
                    return;
                case 1206:
                    window.checkBox_GroupCriteria = (CheckBox)target;
                    window.checkBox_GroupCriteria.Click += window.OnGroupCriteriaToggled;
                    return;
                case 1207:
                    window.drawToolsGroup = (StackPanel)target;
                    return;
                case 1208:
                    window.editToolsGroup = (StackPanel)target;
                    return;
                case 1209:
                    window.tabCutFigure = (TabItem)target;
                    return;
                case 1210:
                    window.btnCutFigure = (Fluent.Button)target;
                    return;
                case 1211:
                    window.chkCutFrontVisible = (CheckBox)target;
                    return;
                case 1212:
                    window.figureModePanel = (StackPanel)target;
                    return;
                case 1213:
                    window.grpCutFigure = (GroupBox)target;
                    return;
                case 1214:
                    window.menuCuttingList = (ListBox)target;
                    return;
                case 1215:
                    window.menuDeleteNewPage = (MenuItem)target;
                    ((MenuItem)target).Click += window.OnDeleteElementClick;
                    return;
                case 1216:
                    window.menuListCopyboard = (MenuItem)target;
                    return;
                case 1217:
                    window.menuResize = (MenuItem)target;
                    ((MenuItem)target).Click += window.OnPartsSeparateClick;
                    return;
                case 1218:
                    window.pnlCutFigure = (StackPanel)target;
                    return;
                case 1219:
                    window.pnlFigureInfo = (StackPanel)target;
                    return;
                case 1220:
                    window.pnlFigureStatus = (StackPanel)target;
                    return;
                case 1221:
                    window.toolCutOut = (Fluent.Button)target;
                    return;
                case 1222:
                    ((Fluent.MenuItem)target).Click += window.OnArrangeBaseClick;
                    return;
                case 1223:
                    ((Fluent.MenuItem)target).Click += window.OnFitSizeClick;
                    return;
                case 1224:
                    window.ribbonTabAddObject = (TabItem)target;
                    return;
                case 1225:
                    window.ControlPanel_HoleModels = (GroupBox)target;
                    return;
                case 1226:
                    window.menuItem_AddObj = (MenuItem)target;
                    return;
                case 1227:
                    window.Ribbon_Btn_MakeGear = (Fluent.Button)target;
                    window.Ribbon_Btn_MakeGear.Click += window.MakeGear;
                    return;
                case 1228:
                    window.Ribbon_Btn_MakeProtractor = (Fluent.Button)target;
                    window.Ribbon_Btn_MakeProtractor.Click += window.MakeProtractor;
                    return;
                case 1229:
                    window.Ribbon_Btn_MakeRack = (Fluent.Button)target;
                    window.Ribbon_Btn_MakeRack.Click += window.MakeRack;
                    return;
                case 1230:
                    window.Ribbon_Btn_MakeReserve = (Fluent.Button)target;
                    window.Ribbon_Btn_MakeReserve.Click += window.MakeReserve;
                    return;
                case 1231:
                    window.Ribbon_Btn_MakeTwisteNut = (Fluent.Button)target;
                    window.Ribbon_Btn_MakeTwisteNut.Click += window.MakeTwisteNut;
                    return;
                case 1232:
                    window.shdShapeMenu = (GroupBox)target;
                    return;
                case 1233:
                    window.shdShapeOperationMenu = (GroupBox)target;
                    return;
                case 1234:
                    window.shdShapeSelectionMenu = (GroupBox)target;
                    return;
                case 1235:
                    window.tbToggleAddObj = (ToggleButton)target;
                    return;
                case 1236:
                    window.tabModeling = (TabItem)target;
                    return;
                case 1237:
                    window.AreaSelect = (ToggleButton)target;
                    window.AreaSelect.Click += window.OnSelectionCheck;
                    return;
                case 1238:
                    window.break1 = (Fluent.Button)target;
                    return;
                case 1239:
                    window.break2 = (Fluent.Button)target;
                    return;
                case 1240:
                    window.breakAll = (Fluent.Button)target;
                    return;
                case 1241:
                    window.btgButtonPriceExceptFromEstimation_Square = (ToggleButton)target;
                    window.btgButtonPriceExceptFromEstimation_Square.Click += window.OnNoAggregateToggleClick;
                    return;
                case 1242:
                    window.btnAppendLine = (Fluent.Button)target;
                    return;
                case 1243:
                    window.btnEditShape = (ToggleButton)target;
                    return;
                case 1244:
                    window.btnLimit01 = (Fluent.Button)target;
                    return;
                case 1245:
                    window.btnLimit02 = (Fluent.Button)target;
                    return;
                case 1246:
                    window.btnLimit03 = (Fluent.Button)target;
                    return;
                case 1247:
                    window.btnLimit04 = (Fluent.Button)target;
                    return;
                case 1248:
                    window.btnLimit05 = (Fluent.Button)target;
                    return;
                case 1249:
                    window.btnLimit06 = (Fluent.Button)target;
                    return;
                case 1250:
                    window.btnLimit07 = (Fluent.Button)target;
                    return;
                case 1251:
                    window.btnLimit08 = (Fluent.Button)target;
                    return;
                case 1252:
                    window.btnLimit09 = (Fluent.Button)target;
                    return;
                case 1253:
                    window.btnLimit10 = (Fluent.Button)target;
                    return;
                case 1254:
                    window.btnLimit11 = (Fluent.Button)target;
                    return;
                case 1255:
                    window.btnLimit12 = (Fluent.Button)target;
                    return;
                case 1256:
                    window.btnLimit13 = (Fluent.Button)target;
                    return;
                case 1257:
                    window.btnLimit14 = (Fluent.Button)target;
                    return;
                case 1258:
                    window.btnLimit15 = (Fluent.Button)target;
                    return;
                case 1259:
                    window.btnLimit16 = (Fluent.Button)target;
                    return;
                case 1260:
                    window.btnLimit17 = (Fluent.Button)target;
                    return;
                case 1261:
                    window.btnLimit18 = (Fluent.Button)target;
                    return;
                case 1262:
                    window.btnLimit19 = (Fluent.Button)target;
                    return;
                case 1263:
                    window.btnLimit20 = (Fluent.Button)target;
                    return;
                case 1264:
                    window.btnLockedOp01 = (Fluent.Button)target;
                    ((Fluent.Button)target).IsEnabledChanged += window.OnLockedButtonsStateChanged;
                    return;
                case 1265:
                    window.btnLockedOp02 = (Fluent.Button)target;
                    ((Fluent.Button)target).IsEnabledChanged += window.OnLockedButtonsStateChanged;
                    return;
                case 1266:
                    window.btnLockedOp03 = (Fluent.Button)target;
                    ((Fluent.Button)target).IsEnabledChanged += window.OnLockedButtonsStateChanged;
                    return;
                case 1267:
                    window.btnLockedOp04 = (Fluent.Button)target;
                    ((Fluent.Button)target).IsEnabledChanged += window.OnLockedButtonsStateChanged;
                    return;
                case 1268:
                    window.btnObjectCol00 = (Fluent.Button)target;
                    window.btnObjectCol00.Click += window.OnApplyColorClick;
                    return;
                case 1269:
                    window.btnObjectCol01 = (Fluent.Button)target;
                    window.btnObjectCol01.Click += window.OnApplySelectedObjectColorClick;
                    return;
                case 1270:
                    window.btnObjectCol02 = (Fluent.Button)target;
                    window.btnObjectCol02.Click += window.OnApplySelectedObjectColorClick;
                    return;
                case 1271:
                    window.btnObjectCol03 = (Fluent.Button)target;
                    window.btnObjectCol03.Click += window.OnApplySelectedObjectColorClick;
                    return;
                case 1272:
                    window.btnSelectMode = (ToggleButton)target;
                    return;
                case 1273:
                    window.btnShapeRotation = (Fluent.Button)target;
                    return;
                case 1274:
                    window.btnUnion = (Fluent.Button)target;
                    window.btnUnion.Tag = global::App.Strings.StringTable.UnionTag();
                    ((Fluent.Button)target).Click += window.OnBooleanOperationClick;
                    return;
                case 1275:
                    window.checkBox_Dummy = (CheckBox)target;
                    return;
                case 1276:
                    window.cmbMode = (ComboBox)target;
                    return;
                case 1277:
                    window.cog3d = (CheckBox)target;
                    return;
                case 1278:
                    window.imgCopy = (Fluent.Button)target;
                    return;
                case 1279:
                    window.imgLeft90 = (Fluent.Button)target;
                    return;
                case 1280:
                    window.imgRight90 = (Fluent.Button)target;
                    return;
                case 1281:
                    window.imgRotate180 = (Fluent.Button)target;
                    return;
                case 1282:
                    window.imgRotate90 = (Fluent.Button)target;
                    return;
                case 1283:
                    window.modeAggregate = (ToggleButton)target;
                    return;
                case 1284:
                    window.rectObjectColor = (Rectangle)target;
                    return;
                case 1285:
                    window.rectObjectColorOnMenu = (Rectangle)target;
                    return;
                case 1286:
                    window.rectObjectColorOnPanel = (Rectangle)target;
                    return;
                case 1287:
                    window.Ribbon_Btn_A = (Fluent.Button)target;
                    ((Fluent.Button)target).Click += window.ModelGrouping;
                    return;
                case 1288:
                    window.Ribbon_Btn_Disp = (Fluent.Button)target;
                    ((Fluent.Button)target).Click += window.DispButtonClicking;
                    return;
                case 1289:
                    window.Ribbon_Btn_Invisiblity = (Fluent.Button)target;
                    ((Fluent.Button)target).Click += window.OnHideSelectedClick;
                    return;
                case 1290:
                    window.Ribbon_Btn_NotDisp = (Fluent.Button)target;
                    ((Fluent.Button)target).Click += window.NotDispButtonClicking;
                    return;
                case 1291:
                    window.Ribbon_Btn_RoundAll = (Fluent.Button)target;
                    ((Fluent.Button)target).Click += window.OnSetLengthClick;
                    return;
                case 1292:
                    window.Ribbon_Btn_ToWorkSpace = (Fluent.Button)target;
                    ((Fluent.Button)target).Click += window.SelectAllObjects;
                    return;
                case 1293:
                    window.Ribbon_Btn_Visiblity = (Fluent.Button)target;
                    ((Fluent.Button)target).Click += window.OnShowAllClick;
                    return;
                case 1294:
                    window.Ribbon_Btn_WorkSpaceBase = (Fluent.Button)target;
                    ((Fluent.Button)target).Click += window.WorkSpaceSelect;
                    return;
                case 1295:
                    window.Ribbon_LeftAfterButton = (Fluent.Button)target;
                    ((Fluent.Button)target).Click += window.OnRedoClick;
                    return;
                case 1296:
                    window.Ribbon_LeftBeforButton = (Fluent.Button)target;
                    ((Fluent.Button)target).Click += window.OnUndoClick;
                    return;
                case 1297:
                    window.Ribbon_License = (Fluent.ToggleButton)target;
                    return;
                case 1298:
                    window.Ribbon_Menu_HelpMovie = (Fluent.Button)target;
                    return;
                case 1299:
                    window.Ribbon_MoveObjectAlign = (Fluent.Button)target;
                    return;
                case 1300:
                    window.Ribbon_MoveObjectYRotMinus = (Fluent.Button)target;
                    window.Ribbon_MoveObjectYRotMinus.Click += window.RotPosition_Click_Right;
                    return;
                case 1301:
                    window.Ribbon_MoveObjectYRotPlus = (Fluent.Button)target;
                    window.Ribbon_MoveObjectYRotPlus.Click += window.RotPosition_Click;
                    return;
                case 1302:
                    window.Ribbon_Tgl_Capture = (Fluent.ToggleButton)target;
                    window.Ribbon_Tgl_Capture.Click += window.ToggleCaptureMode;
                    return;
                case 1303:
                    window.Ribbon_Tgl_Debug = (Fluent.ToggleButton)target;
                    return;
                case 1304:
                    window.tbtnSubPick = (ToggleButton)target;
                    return;
                case 1305:
                    window.tbtnzoomOut = (ToggleButton)target;
                    return;
                case 1306:
                    window.ToolBarTabModeling = (GroupBox)target;
                    return;
                case 1307:
                    ((Fluent.ToggleButton)target).Click += window.OnSelectRotFixModeClick;
                    return;
                case 1308:
                    ((Fluent.Button)target).Click += window.OnLayObjectsFlatClick;
                    return;
                case 1309:
                    ((Fluent.Button)target).Click += window.OnApplyColorClick;
                    return;
                case 1310:
                    ((Fluent.Button)target).Click += window.OnApplySelectedObjectColorClick;
                    return;
                case 1311:
                    window.btnGuideLocked1 = (Fluent.Button)target;
                    return;
                case 1312:
                    window.btnGuideLocked2 = (Fluent.Button)target;
                    return;
                case 1313:
                    window.btnLight00 = (Fluent.Button)target;
                    return;
                case 1314:
                    window.btnLight01 = (Fluent.Button)target;
                    return;
                case 1315:
                    window.btnLight02 = (Fluent.Button)target;
                    return;
                case 1316:
                    window.btnLight03 = (Fluent.Button)target;
                    return;
                case 1317:
                    window.btnLightEnable = (Fluent.Button)target;
                    return;
                case 1318:
                    window.btnShowLight = (Fluent.Button)target;
                    return;
                case 1319:
                    window.btnViewEdge = (ToggleButton)target;
                    window.btnViewEdge.Click += window.OnSceneDrawModeClick;
                    return;
                case 1320:
                    window.btnViewFace = (ToggleButton)target;
                    window.btnViewFace.Click += window.OnSceneDrawModeClick;
                    return;
                case 1321:
                    window.btnViewFaceEdge = (ToggleButton)target;
                    window.btnViewFaceEdge.Click += window.OnSceneDrawModeClick;
                    return;
                case 1322:
                    window.btnViewFaceEdgeAll = (ToggleButton)target;
                    window.btnViewFaceEdgeAll.Click += window.OnSceneDrawModeClick;
                    return;
                case 1323:
                    window.btnViewOption1 = (Fluent.Button)target;
                    return;
                case 1324:
                    window.btnViewOption2 = (Fluent.Button)target;
                    return;
                case 1325:
                    window.cb3DView = (CheckBox)target;
                    return;
                case 1326:
                    window.cbBandMode = (ComboBox)target;
                    return;
                case 1327:
                    window.chkCutPlaneFront = (CheckBox)target;
                    return;
                case 1328:
                    window.drawModeComboBox = (ComboBox)target;
                    window.drawModeComboBox.SelectionChanged += window.OnDrawModeSelectionChanged;
                    return;
                case 1329:
                    window.drawStyleComboBox = (ComboBox)target;
                    window.drawStyleComboBox.SelectionChanged += window.OnDrawStyleChanged;
                    return;
                case 1330:
                    window.floorBright = (Slider)target;
                    window.floorBright.ValueChanged += window.OnFloorMainBrightnessChanged;
                    return;
                case 1331:
                    window.floorDiv = (ComboBox)target;
                    window.floorDiv.SelectionChanged += window.OnFloorGridDivChanged;
                    return;
                case 1332:
                    window.floorTreshold = (Slider)target;
                    window.floorTreshold.ValueChanged += window.OnFloorSubBrightnessChanged;
                    return;
                case 1333:
                    window.grid_Separator = (GridSplitter)target;
                    return;
                case 1334:
                    window.guideCheckBox = (CheckBox)target;
                    ((CheckBox)target).Click += window.OnEnabledToggled;
                    return;
                case 1335:
                    window.rbtnAutoSpeed01 = (ToggleButton)target;
                    return;
                case 1336:
                    window.rbtnAutoSpeed02 = (ToggleButton)target;
                    return;
                case 1337:
                    window.rbtnEffectSound = (ToggleButton)target;
                    window.rbtnEffectSound.Click += window.OnMuteToggled;
                    return;
                case 1338:
                    window.rbtnStumpMenu = (ToggleButton)target;
                    return;
                case 1339:
                    window.snapGuide = (CheckBox)target;
                    return;
                case 1340:
                    window.toggleButtonEditMode = (ToggleButton)target;
                    window.toggleButtonEditMode.Click += window.OnPanelToggleClick;
                    return;
                case 1341:
                    window.toggleSceneBrightness = (ToggleButton)target;
                    return;
                case 1342:
                    window.cth = (Expander)target;
                    window.cth.Collapsed += window.OnExpanderCollapsed;
                    window.cth.Expanded += window.OnExpanderExpanded;
                    return;
                case 1343:
                    window.cyr = (Expander)target;
                    window.cyr.Collapsed += window.OnExpanderCollapsed2;
                    window.cyr.Expanded += window.OnExpanderExpanded2;
                    return;
                case 1344:
                    ((Fluent.Button)target).Click += window.StartFullRotation;
                    return;
                case 1345:
                    ((Fluent.Button)target).Click += window.OnResetFloorGridClick;
                    return;
                case 1346:
                    ((Fluent.Button)target).Click += window.OnRenderRequested;
                    return;
                case 1347:
                    window.OptGroup = (TabItem)target;
                    return;
                case 1348:
                    window.abp = (Fluent.Button)target;
                    return;
                case 1349:
                    window.acj = (Image)target;
                    return;
                case 1350:
                    window.aev = (ToggleButton)target;
                    return;
                case 1351:
                    window.aew = (ToggleButton)target;
                    return;
                case 1352:
                    window.aex = (Fluent.Button)target;
                    return;
                case 1353:
                    window.aey = (Fluent.Button)target;
                    return;
                case 1354:
                    window.aez = (Fluent.Button)target;
                    return;
                case 1355:
                    window.afm = (Fluent.DropDownButton)target;
                    return;
                case 1356:
                    window.agi = (Fluent.Button)target;
                    return;
                case 1357:
                    window.agj = (Fluent.Button)target;
                    return;
                case 1358:
                    window.agk = (Fluent.Button)target;
                    return;
                case 1359:
                    window.ahe = (Fluent.Button)target;
                    return;
                case 1360:
                    window.asi = (Fluent.Button)target;
                    return;
                case 1361:
                    window.azn = (Fluent.Button)target;
                    window.azn.Click += window.ToggleLayerColorMode;
                    return;
                case 1362:
                    window.btnEnvironmentInformation = (ToggleButton)target;
                    return;
                case 1363:
                    window.cmbInformationSend = (ComboBox)target;
                    return;
                case 1364:
                    window.grdInformationSend = (Grid)target;
                    return;
                case 1365:
                    window.grdInformationSend2 = (GroupBox)target;
                    return;
                case 1366:
                    window.LbTipsNavi = (TextBlock)target;
                    return;
                case 1367:
                    window.menuItemManual = (MenuItem)target;
                    return;
                case 1368:
                    window.popType = (Popup)target;
                    return;
                case 1369:
                    window.rpwAttention = (Popup)target;
                    return;
                case 1370:
                    window.toolTabInformationSend = (Fluent.Button)target;
                    return;
                case 1371:
                    window.txtAutoPlay = (TextBox)target;
                    return;
                case 1372:
                    window.txtOSVersion = (TextBox)target;
                    return;
                case 1373:
                    window.txtVersionOpenGL = (TextBox)target;
                    return;
                case 1374:
                    ((Fluent.Button)target).Click += window.OnOpenErrorLogClick;
                    return;
                case 1375:
                    ((Fluent.Button)target).Click += window.OnCultureSelectionChanged;
                    return;
                case 1376:
                    window.bae = (ComboBox)target;
                    return;
                case 1377:
                    window.baf = (ComboBox)target;
                    return;
                case 1378:
                    window.btnWorkPlane = (ToggleButton)target;
                    return;
                case 1379:
                    window.Button_CopyToClipBoard = (Fluent.Button)target;
                    return;
                case 1380:
                    window.Expand_GrpObj = (Expander)target;
                    window.Expand_GrpObj.Expanded += window.CollapseOtherExpanders;
                    return;
                case 1381:
                    window.expDesignMode = (Expander)target;
                    return;
                case 1382:
                    window.expImageEdit = (Expander)target;
                    return;
                case 1383:
                    window.expLineMode = (Expander)target;
                    return;
                case 1384:
                    window.expNumber = (Expander)target;
                    return;
                case 1385:
                    window.materialEditPanel = (StackPanel)target;
                    return;
                case 1386:
                    window.materialListPanel = (StackPanel)target;
                    return;
                case 1387:
                    window.rdoColorMode = (ComboBox)target;
                    return;
                case 1388:
                    window.tabRightPalette = (StackPanel)target;
                    return;
                case 1389:
                    ((Fluent.Button)target).Tag = global::App.Strings.StringTable.DifferenceTag();
                    ((Fluent.Button)target).Click += window.OnBooleanOperationClick;
                    return;
                case 1390:
                    ((Fluent.Button)target).Tag = global::App.Strings.StringTable.IntersectionTag();
                    ((Fluent.Button)target).Click += window.OnBooleanOperationClick;
                    return;
                case 1391:
                    window.tabItemModel = (TabItem)target;
                    return;
                case 1392:
                    window.objPnlLayout = (TabItem)target;
                    return;
                case 1393:
                    window.Ribbon_Tab_Optimize = (TabItem)target;
                    return;
                case 1394:
                    ((MenuItem)target).Click += window.OnCopyItemClick;
                    return;
                case 1395:
                    ((MenuItem)target).Click += window.OnMaterialDeleteClick;
                    return;
                }
                window._contentLoaded = true;
            }
        }
    }
}
