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
                    window.OpenOptionCheckBox = (CheckBox)target;
                    return;
                case 12:
                    window.OpenRecentFileButton = (Fluent.Button)target;
                    window.OpenRecentFileButton.Click += window.OnOpenRecentFileClick;
                    return;
                case 13:
                    window.RecentFilesListBox = (ListBox)target;
                    window.RecentFilesListBox.SelectionChanged += window.RecentFilesListBox_SelectionChanged;
                    window.RecentFilesListBox.MouseDoubleClick += window.OpenHistoryItem;
                    return;
                case 14:
                    window.RecentFilePreviewImage = (Image)target;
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
                    window.PrintButton = (Fluent.Button)target;
                    window.PrintButton.Click += window.OnPrintClick;
                    return;
                case 20:
                    window.PrinterComboBox = (ComboBox)target;
                    return;
                case 21:
                    window.PaperSizeComboBox = (ComboBox)target;
                    return;
                case 22:
                    window.PrintSetupButton = (Fluent.Button)target;
                    window.PrintSetupButton.Click += window.OnPrinterSetupClick;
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
                    window.PrintPageListBox = (ListBox)target;
                    window.PrintPageListBox.SelectionChanged += window.OnPrintSettingsChanged;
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
                    window.PrintOrientationComboBox = (ComboBox)target;
                    window.PrintOrientationComboBox.SelectionChanged += window.OnPaperOrientationChanged;
                    return;
                case 34:
                    window.PrintQualityComboBox = (ComboBox)target;
                    window.PrintQualityComboBox.SelectionChanged += window.OnPaperOrientationChanged;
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
                    window.LanguageComboBox = (ComboBox)target;
                    window.LanguageComboBox.SelectionChanged += window.OnLanguageChanged;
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
                    window.AboutTextBlock = (TextBlock)target;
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
                    window.VersionInfoTextBlock = (TextBlock)target;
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
                    window.HomeTab = (Fluent.RibbonTabItem)target;
                    return;
                case 63:
                    window.EditGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 64:
                    window.UndoButton = (Fluent.Button)target;
                    window.UndoButton.Click += window.OnUndoClick;
                    return;
                case 65:
                    window.UndoScreenTip = (Fluent.ScreenTip)target;
                    return;
                case 66:
                    window.RedoButton = (Fluent.Button)target;
                    window.RedoButton.Click += window.OnRedoClick;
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
                    window.DeleteButton = (Fluent.Button)target;
                    window.DeleteButton.Click += window.OnDeleteClicked;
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
                    window.HideButton = (Fluent.Button)target;
                    window.HideButton.Click += window.OnHideSelectedClick;
                    return;
                case 76:
                    window.ShowAllButton = (Fluent.Button)target;
                    window.ShowAllButton.Click += window.OnShowAllClick;
                    return;
                case 77:
                    window.SnapToggleButton = (Fluent.ToggleButton)target;
                    window.SnapToggleButton.Click += window.OnSnapToggleClick;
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
                    window.MoveModeToggle = (Fluent.ToggleButton)target;
                    window.MoveModeToggle.Checked += window.OnSelectMoveModeClick;
                    return;
                case 83:
                    window.RotateModeToggle = (Fluent.ToggleButton)target;
                    window.RotateModeToggle.Checked += window.OnSelectRotFreeModeClick;
                    return;
                case 84:
                    window.SizeModeToggle = (Fluent.ToggleButton)target;
                    window.SizeModeToggle.Checked += window.OnSelectSizeModeClick;
                    return;
                case 85:
                    window.CutModeToggle = (Fluent.ToggleButton)target;
                    window.CutModeToggle.Checked += window.OnSelectCutModeClick;
                    return;
                case 86:
                    window.RoundModeToggle = (Fluent.ToggleButton)target;
                    window.RoundModeToggle.Checked += window.OnSelectRoundModeClick;
                    return;
                case 87:
                    window.DisplayGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 88:
                    window.ShowDimensionsToggle = (Fluent.ToggleButton)target;
                    window.ShowDimensionsToggle.Checked += window.ToggleDimensionText;
                    window.ShowDimensionsToggle.Unchecked += window.ToggleDimensionText;
                    window.ShowDimensionsToggle.IsEnabledChanged += window.OnButtonEnabledStateChanged;
                    return;
                case 89:
                    window.ShowGridToggle = (Fluent.ToggleButton)target;
                    window.ShowGridToggle.Checked += window.OnShowGridChecked;
                    window.ShowGridToggle.Unchecked += window.OnShowGridUnchecked;
                    window.ShowGridToggle.IsEnabledChanged += window.OnButtonEnabledStateChanged;
                    return;
                case 90:
                    window.ZoomFitButton = (Fluent.Button)target;
                    window.ZoomFitButton.Click += window.OnZoomFitClick;
                    window.ZoomFitButton.IsEnabledChanged += window.OnButtonEnabledStateChanged;
                    return;
                case 91:
                    window.ZoomInButton = (Fluent.Button)target;
                    window.ZoomInButton.Click += window.OnZoomInClick;
                    window.ZoomInButton.IsEnabledChanged += window.OnButtonEnabledStateChanged;
                    return;
                case 92:
                    window.ZoomOutButton = (Fluent.Button)target;
                    window.ZoomOutButton.Click += window.OnZoomOutClick;
                    window.ZoomOutButton.IsEnabledChanged += window.OnButtonEnabledStateChanged;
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
                    window.CutListPrintButton.Click += window.OnPrintClick;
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
                    window.PerspectiveRadio.Checked += window.OnRefreshViewClick;
                    return;
                case 115:
                    window.OrthographicRadio = (Fluent.RadioButton)target;
                    window.OrthographicRadio.Checked += window.OnRefreshViewClick;
                    return;
                case 116:
                    window.ViewGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 117:
                    window.ViewFrontButton = (Fluent.Button)target;
                    window.ViewFrontButton.Click += window.OnViewButtonClick;
                    return;
                case 118:
                    window.ViewBackButton = (Fluent.Button)target;
                    window.ViewBackButton.Click += window.OnViewButtonClick;
                    return;
                case 119:
                    window.ViewLeftButton = (Fluent.Button)target;
                    window.ViewLeftButton.Click += window.OnViewButtonClick;
                    return;
                case 120:
                    window.ViewRightButton = (Fluent.Button)target;
                    window.ViewRightButton.Click += window.OnViewButtonClick;
                    return;
                case 121:
                    window.ViewTopButton = (Fluent.Button)target;
                    window.ViewTopButton.Click += window.OnViewButtonClick;
                    return;
                case 122:
                    window.ViewBottomButton = (Fluent.Button)target;
                    window.ViewBottomButton.Click += window.OnViewButtonClick;
                    return;
                case 123:
                    window.ZoomAllButton = (Fluent.Button)target;
                    window.ZoomAllButton.Click += window.OnZoomAllClick;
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
                    window.DisplayTab = (Fluent.RibbonTabItem)target;
                    return;
                case 131:
                    window.VisibilityGroup = (Fluent.RibbonGroupBox)target;
                    return;
                case 132:
                    window.ShowAxesToggle = (Fluent.ToggleButton)target;
                    window.ShowAxesToggle.Checked += window.OnShowAxesChecked;
                    return;
                case 133:
                    window.ShowFloorToggle = (Fluent.ToggleButton)target;
                    window.ShowFloorToggle.Checked += window.OnFloorToggled;
                    return;
                case 134:
                    window.ShowShadowToggle = (Fluent.ToggleButton)target;
                    window.ShowShadowToggle.Checked += window.OnShadowToggled;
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
                    window.EdgesCheckBox = (Fluent.CheckBox)target;
                    window.EdgesCheckBox.Click += window.OnOutlineToggled;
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
                    window.BackgroundPlainRadio = (Fluent.RadioButton)target;
                    return;
                case 158:
                    window.BackgroundGradientRadio = (Fluent.RadioButton)target;
                    return;
                case 159:
                    window.BackgroundImageRadio = (Fluent.RadioButton)target;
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
                    window.GridSizeTextBox = (TextBox)target;
                    window.GridSizeTextBox.TextChanged += window.OnFloorGridPitchTextChanged;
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
                    window.ShowTipsCheckBox = (Fluent.CheckBox)target;
                    window.ShowTipsCheckBox.Checked += window.OnHideToggled;
                    window.ShowTipsCheckBox.Unchecked += window.OnHideToggled;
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
                    window.RotateLeftButton.Click += window.OnRotateCcwClick;
                    return;
                case 214:
                    window.RotateRightButton = (Fluent.Button)target;
                    window.RotateRightButton.Click += window.OnRotateCwClick;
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
                    window.MainGrid = (Grid)target;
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
                    window.ViewportCanvas = (Canvas)target;
                    window.ViewportCanvas.PreviewMouseLeftButtonDown += window.OnCutCanvasMouseDown;
                    window.ViewportCanvas.PreviewMouseMove += window.ViewportCanvas_PreviewMouseMove;
                    window.ViewportCanvas.PreviewMouseLeftButtonUp += window.ViewportCanvas_PreviewMouseLeftButtonUp;
                    window.ViewportCanvas.PreviewMouseRightButtonDown += window.ViewportCanvas_PreviewMouseRightButtonDown;
                    window.ViewportCanvas.ContextMenuOpening += window.UpdateCutContextMenu;
                    return;
                case 259:
                    window.ViewportContextMenu = (Fluent.ContextMenu)target;
                    return;
                case 260:
                    window.ContextMenuHeaderItem = (MenuItem)target;
                    return;
                case 261:
                    window.ContextDeleteMenuItem = (MenuItem)target;
                    window.ContextDeleteMenuItem.Click += window.OnDeletePartsClick;
                    return;
                case 262:
                    window.ContextRotateLeftMenuItem = (MenuItem)target;
                    window.ContextRotateLeftMenuItem.Click += window.OnRotateCcwClick;
                    return;
                case 263:
                    window.ContextRotateRightMenuItem = (MenuItem)target;
                    window.ContextRotateRightMenuItem.Click += window.OnRotateCwClick;
                    return;
                case 264:
                    window.ContextHideMenuItem = (MenuItem)target;
                    window.ContextHideMenuItem.Click += window.OnHideSelectedClick;
                    return;
                case 265:
                    window.ContextPropertiesMenuItem = (MenuItem)target;
                    window.ContextPropertiesMenuItem.Click += window.OnContextMenuPropertiesClick;
                    return;
                case 266:
                    window.ContextMoveUpMenuItem = (MenuItem)target;
                    window.ContextMoveUpMenuItem.Click += window.OnExchangeUpperClick;
                    return;
                case 267:
                    window.ContextMoveDownMenuItem = (MenuItem)target;
                    window.ContextMoveDownMenuItem.Click += window.OnExchangeLowerClick;
                    return;
                case 268:
                    window.PartsListGrid = (Grid)target;
                    return;
                case 269:
                    window.PartsList = (CutAggregateList)target;
                    return;
                case 270:
                    window.PartsListSplitter = (GridSplitter)target;
                    return;
                case 271:
                    window.SidePanelGrid = (Grid)target;
                    return;
                case 272:
                    break;
                case 273:
                    break;
                case 274:
                    window.SideTabControl = (TabControl)target;
                    return;
                case 275:
                    window.BoardTreeView = (TreeView)target;
                    window.BoardTreeView.SelectedItemChanged += window.DiyTransparencyChanged;
                    return;
                case 276:
                    window.LumberTreeView = (TreeView)target;
                    window.LumberTreeView.SelectedItemChanged += window.DiyTransparencyChanged;
                    return;
                case 277:
                    window.PanelTreeView = (TreeView)target;
                    window.PanelTreeView.SelectedItemChanged += window.DiyTransparencyChanged;
                    return;
                case 278:
                    window.HardwareTreeView = (TreeView)target;
                    window.HardwareTreeView.SelectedItemChanged += window.DiyTransparencyChanged;
                    return;
                case 279:
                    window.UserTreeView = (TreeView)target;
                    window.UserTreeView.SelectedItemChanged += window.DiyTransparencyChanged;
                    return;
                case 280:
                    window.StandardButtonsPanel = (StackPanel)target;
                    return;
                case 281:
                    window.StandardInfoPanel = (StackPanel)target;
                    return;
                case 282:
                    ((Button)target).Click += window.OnCloseSidePanelClick;
                    return;
                case 283:
                    window.StandardSearchGrid = (Grid)target;
                    return;
                case 284:
                    window.StandardSearchTextBox = (TextBox)target;
                    window.StandardSearchTextBox.TextChanged += window.StandardSearchTextBox_TextChanged;
                    return;
                case 285:
                    window.StandardActionPanel = (StackPanel)target;
                    return;
                case 286:
                    window.AddStandardObjectButton = (Button)target;
                    window.AddStandardObjectButton.Click += window.AddStandardObjectToScene;
                    return;
                case 287:
                    window.InsertStandardObjectButton = (Button)target;
                    window.InsertStandardObjectButton.Click += window.AddStandardObjectToScene;
                    return;
                case 288:
                    window.RefreshSelectedButton = (Button)target;
                    window.RefreshSelectedButton.Click += window.RefreshSelectedObjects;
                    return;
                case 289:
                    window.ModelListPanel = (WrapPanel)target;
                    return;
                case 290:
                    window.ModelToolPanel = (WrapPanel)target;
                    return;
                case 291:
                    window.ModelMoveUpButton = (Button)target;
                    window.ModelMoveUpButton.Click += window.OnModelMoveUpClick;
                    return;
                case 292:
                    window.ModelMoveDownButton = (Button)target;
                    window.ModelMoveDownButton.Click += window.OnModelMoveDownClick;
                    return;
                case 293:
                    window.ModelShowButton = (Button)target;
                    window.ModelShowButton.Click += window.OnShowAllClick;
                    return;
                case 294:
                    window.ModelHideButton = (Button)target;
                    window.ModelHideButton.Click += window.OnHideSelectedClick;
                    return;
                case 295:
                    window.ModelLockButton = (Button)target;
                    window.ModelLockButton.Click += window.OnModelLockClick;
                    return;
                case 296:
                    window.ModelUnlockButton = (Button)target;
                    window.ModelUnlockButton.Click += window.OnModelUnlockClick;
                    return;
                case 297:
                    window.ModelActionPanel = (WrapPanel)target;
                    return;
                case 298:
                    window.ModelSelectAllButton = (Button)target;
                    window.ModelSelectAllButton.Click += window.SelectAllObjects;
                    return;
                case 299:
                    window.ModelDeleteButton = (Button)target;
                    window.ModelDeleteButton.Click += window.OnDeleteClicked;
                    return;
                case 300:
                    window.ModelDuplicateButton = (Button)target;
                    window.ModelDuplicateButton.Click += window.OnCopyItemClick;
                    return;
                case 301:
                    window.Import3dModelButton = (Button)target;
                    window.Import3dModelButton.Click += window.Import3dModelClick;
                    return;
                case 302:
                    window.ObjectGroupBox = (GroupBox)target;
                    return;
                case 303:
                    window.ObjectNameLabel = (Label)target;
                    return;
                case 304:
                    window.ObjectNameTextBox = (TextBox)target;
                    window.ObjectNameTextBox.MouseEnter += window.OnInputMouseEnter;
                    return;
                case 305:
                    window.ObjectMaterialComboBox = (ComboBox)target;
                    window.ObjectMaterialComboBox.SelectionChanged += window.ObjectMaterialComboBox_SelectionChanged;
                    return;
                case 306:
                    window.ObjectColorComboBox = (ComboBox)target;
                    window.ObjectColorComboBox.SelectionChanged += window.ObjectColorComboBox_SelectionChanged;
                    return;
                case 307:
                    window.ObjectPreviewPanel = (StackPanel)target;
                    return;
                case 308:
                    window.ObjectPreviewLabel = (Label)target;
                    return;
                case 309:
                    window.ObjectPreviewImage = (Image)target;
                    return;
                case 310:
                    window.EditMaterialButton = (Button)target;
                    window.EditMaterialButton.Click += window.OnMaterialEditClick;
                    return;
                case 311:
                    window.DeleteMaterialButton = (Button)target;
                    window.DeleteMaterialButton.Click += window.OnMaterialDeleteClick;
                    return;
                case 312:
                    window.ApplyMaterialButton = (Button)target;
                    window.ApplyMaterialButton.Click += window.ApplyMaterialSelection;
                    return;
                case 313:
                    window.StandardMaterialGroupBox = (GroupBox)target;
                    return;
                case 314:
                    window.StandardNamePanel = (StackPanel)target;
                    return;
                case 315:
                    window.StandardNameLabel = (Label)target;
                    return;
                case 316:
                    window.StandardNameTextBox = (TextBox)target;
                    window.StandardNameTextBox.TextChanged += window.MaterialTextBox_TextChanged;
                    return;
                case 317:
                    window.StandardWidthPanel = (StackPanel)target;
                    return;
                case 318:
                    window.StandardWidthLabel = (Label)target;
                    return;
                case 319:
                    window.StandardWidthTextBox = (TextBox)target;
                    window.StandardWidthTextBox.TextChanged += window.MaterialTextBox_TextChanged;
                    return;
                case 320:
                    window.StandardHeightPanel = (StackPanel)target;
                    return;
                case 321:
                    window.StandardHeightLabel = (Label)target;
                    return;
                case 322:
                    window.StandardHeightTextBox = (TextBox)target;
                    window.StandardHeightTextBox.TextChanged += window.MaterialTextBox_TextChanged;
                    return;
                case 323:
                    window.StandardLengthPanel = (StackPanel)target;
                    return;
                case 324:
                    window.StandardLengthLabel = (Label)target;
                    return;
                case 325:
                    window.StandardLengthTextBox = (TextBox)target;
                    return;
                case 326:
                    window.StandardPriceLabel = (Label)target;
                    return;
                case 327:
                    window.StandardPriceTextBox = (TextBox)target;
                    return;
                case 328:
                    window.AddStandardMaterialButton = (Button)target;
                    window.AddStandardMaterialButton.Click += window.OnAddModelClick;
                    return;
                case 329:
                    window.DiyMaterialPanel = (StackPanel)target;
                    return;
                case 330:
                    window.DiyMaterialTabControl = (TabControl)target;
                    return;
                case 331:
                    window.WireMeshTab = (TabItem)target;
                    return;
                case 332:
                    window.WireMeshWidthLabel = (Label)target;
                    return;
                case 333:
                    window.WireMeshWidthTextBox = (TextBox)target;
                    window.WireMeshWidthTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.WireMeshWidthTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.WireMeshWidthTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 334:
                    window.WireMeshHeightLabel = (Label)target;
                    return;
                case 335:
                    window.WireMeshHeightTextBox = (TextBox)target;
                    window.WireMeshHeightTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.WireMeshHeightTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.WireMeshHeightTextBox.TextChanged += window.DiyMaterialInputChanged;
                    window.WireMeshHeightTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 336:
                    window.WireMeshSpacingLabel = (Label)target;
                    return;
                case 337:
                    window.WireMeshUnitLabel = (Label)target;
                    return;
                case 338:
                    window.WireMeshSpacingTextBox = (TextBox)target;
                    window.WireMeshSpacingTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.WireMeshSpacingTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.WireMeshSpacingTextBox.TextChanged += window.DiyMaterialInputChanged;
                    window.WireMeshSpacingTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 339:
                    window.WireMeshColorDropDown = (Fluent.DropDownButton)target;
                    return;
                case 340:
                    window.WireMeshColorRectangle = (Rectangle)target;
                    return;
                case 341:
                    window.WireMeshStandardColorGallery = (Fluent.Gallery)target;
                    window.WireMeshStandardColorGallery.SelectionChanged += window.WireMeshColorGallerySelectionChanged;
                    return;
                case 342:
                    window.WireMeshThemeColorGallery = (Fluent.Gallery)target;
                    window.WireMeshThemeColorGallery.SelectionChanged += window.WireMeshColorGallerySelectionChanged;
                    return;
                case 343:
                    window.WireMeshRecentColorGallery = (Fluent.Gallery)target;
                    window.WireMeshRecentColorGallery.SelectionChanged += window.WireMeshColorGallerySelectionChanged;
                    return;
                case 344:
                    window.WireMeshColorMenuItem = (Fluent.MenuItem)target;
                    window.WireMeshColorMenuItem.Click += window.WireMeshColorButtonClick;
                    return;
                case 345:
                    window.WireMeshThicknessLabel = (Label)target;
                    return;
                case 346:
                    window.WireMeshThicknessTextBox = (TextBox)target;
                    window.WireMeshThicknessTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.WireMeshThicknessTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.WireMeshThicknessTextBox.TextChanged += window.DiyMaterialInputChanged;
                    window.WireMeshThicknessTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 347:
                    window.WireMeshDiameterLabel = (Label)target;
                    return;
                case 348:
                    window.WireMeshDiameterTextBox = (TextBox)target;
                    window.WireMeshDiameterTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.WireMeshDiameterTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.WireMeshDiameterTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 349:
                    window.DiyColorTab = (TabItem)target;
                    return;
                case 350:
                    window.DiyNameLabel = (Label)target;
                    return;
                case 351:
                    window.DiyNameTextBox = (TextBox)target;
                    window.DiyNameTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyNameTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyNameTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 352:
                    window.DiyColorDropDown = (Fluent.DropDownButton)target;
                    return;
                case 353:
                    window.DiyColorRectangle = (Rectangle)target;
                    return;
                case 354:
                    window.DiyStandardColorGallery = (Fluent.Gallery)target;
                    window.DiyStandardColorGallery.SelectionChanged += window.DiyColorGallerySelectionChanged;
                    return;
                case 355:
                    window.DiyThemeColorGallery = (Fluent.Gallery)target;
                    window.DiyThemeColorGallery.SelectionChanged += window.DiyColorGallerySelectionChanged;
                    return;
                case 356:
                    window.DiyRecentColorGallery = (Fluent.Gallery)target;
                    window.DiyRecentColorGallery.SelectionChanged += window.DiyColorGallerySelectionChanged;
                    return;
                case 357:
                    window.DiyColorMenuItem = (Fluent.MenuItem)target;
                    window.DiyColorMenuItem.Click += window.DiyColorButtonClick;
                    return;
                case 358:
                    window.DiyTransparencyLabel = (Label)target;
                    return;
                case 359:
                    window.DiyTransparencySlider = (Slider)target;
                    window.DiyTransparencySlider.ValueChanged += window.DiyTransparencyChanged;
                    return;
                case 360:
                    window.DiySpecularLabel = (Label)target;
                    return;
                case 361:
                    window.DiySpecularSlider = (Slider)target;
                    window.DiySpecularSlider.ValueChanged += window.DiySpecularChanged;
                    return;
                case 362:
                    window.DiyThicknessLabel = (Label)target;
                    return;
                case 363:
                    window.DiyThicknessTextBox = (TextBox)target;
                    window.DiyThicknessTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyThicknessTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyThicknessTextBox.TextChanged += window.DiyMaterialInputChanged;
                    window.DiyThicknessTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 364:
                    window.DiyDensityLabel = (Label)target;
                    return;
                case 365:
                    window.DiyDensityTextBox = (TextBox)target;
                    window.DiyDensityTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyDensityTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyDensityTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 366:
                    window.DiyBoardTab = (TabItem)target;
                    return;
                case 367:
                    window.DiyBoardWidthTextBox = (TextBox)target;
                    window.DiyBoardWidthTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyBoardWidthTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyBoardWidthTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.DiyBoardWidthTextBox.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 368:
                    window.DiyBoardHeightTextBox = (TextBox)target;
                    window.DiyBoardHeightTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyBoardHeightTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyBoardHeightTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.DiyBoardHeightTextBox.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 369:
                    window.DiyBoardDepthTextBox = (TextBox)target;
                    window.DiyBoardDepthTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyBoardDepthTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyBoardDepthTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.DiyBoardDepthTextBox.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 370:
                    window.DiyBoardWidthLabel = (Label)target;
                    return;
                case 371:
                    window.DiyBoardHeightLabel = (Label)target;
                    return;
                case 372:
                    window.DiyBoardDepthLabel = (Label)target;
                    return;
                case 373:
                    window.DiySquareTab = (TabItem)target;
                    return;
                case 374:
                    window.DiySquareWidthTextBox = (TextBox)target;
                    window.DiySquareWidthTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiySquareWidthTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiySquareWidthTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.DiySquareWidthTextBox.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 375:
                    window.DiySquareLengthTextBox = (TextBox)target;
                    window.DiySquareLengthTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiySquareLengthTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiySquareLengthTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.DiySquareLengthTextBox.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 376:
                    window.DiySquareWidthLabel = (Label)target;
                    return;
                case 377:
                    window.DiySquareLengthLabel = (Label)target;
                    return;
                case 378:
                    window.DiyRoundTab = (TabItem)target;
                    return;
                case 379:
                    window.DiyRoundDiameterTextBox = (TextBox)target;
                    window.DiyRoundDiameterTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyRoundDiameterTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyRoundDiameterTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.DiyRoundDiameterTextBox.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 380:
                    window.DiyRoundInnerTextBox = (TextBox)target;
                    window.DiyRoundInnerTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyRoundInnerTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyRoundInnerTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.DiyRoundInnerTextBox.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 381:
                    window.DiyRoundLengthTextBox = (TextBox)target;
                    window.DiyRoundLengthTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyRoundLengthTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyRoundLengthTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.DiyRoundLengthTextBox.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 382:
                    window.DiyRoundDiameterLabel = (Label)target;
                    return;
                case 383:
                    window.DiyRoundInnerLabel = (Label)target;
                    return;
                case 384:
                    window.DiyRoundLengthLabel = (Label)target;
                    return;
                case 385:
                    window.DiyPipeTab = (TabItem)target;
                    return;
                case 386:
                    window.DiyPipeDiameterTextBox = (TextBox)target;
                    window.DiyPipeDiameterTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyPipeDiameterTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyPipeDiameterTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.DiyPipeDiameterTextBox.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 387:
                    window.DiyPipeWallTextBox = (TextBox)target;
                    window.DiyPipeWallTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyPipeWallTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyPipeWallTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.DiyPipeWallTextBox.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 388:
                    window.DiyPipeLengthTextBox = (TextBox)target;
                    window.DiyPipeLengthTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyPipeLengthTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyPipeLengthTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.DiyPipeLengthTextBox.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 389:
                    window.DiyPipeDiameterLabel = (Label)target;
                    return;
                case 390:
                    window.DiyPipeWallLabel = (Label)target;
                    return;
                case 391:
                    window.DiyPipeLengthLabel = (Label)target;
                    return;
                case 392:
                    window.DiyAngleTab = (TabItem)target;
                    return;
                case 393:
                    window.DiyAngleWidthTextBox = (TextBox)target;
                    window.DiyAngleWidthTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyAngleWidthTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyAngleWidthTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.DiyAngleWidthTextBox.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 394:
                    window.DiyAngleThicknessTextBox = (TextBox)target;
                    window.DiyAngleThicknessTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyAngleThicknessTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyAngleThicknessTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.DiyAngleThicknessTextBox.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 395:
                    window.DiyAngleLengthTextBox = (TextBox)target;
                    window.DiyAngleLengthTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyAngleLengthTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyAngleLengthTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.DiyAngleLengthTextBox.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 396:
                    window.DiyAngleWidthLabel = (Label)target;
                    return;
                case 397:
                    window.DiyAngleThicknessLabel = (Label)target;
                    return;
                case 398:
                    window.DiyAngleLengthLabel = (Label)target;
                    return;
                case 399:
                    window.DiyChannelTab = (TabItem)target;
                    return;
                case 400:
                    window.DiyChannelWidthTextBox = (TextBox)target;
                    window.DiyChannelWidthTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyChannelWidthTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyChannelWidthTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.DiyChannelWidthTextBox.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 401:
                    window.DiyChannelHeightTextBox = (TextBox)target;
                    window.DiyChannelHeightTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyChannelHeightTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyChannelHeightTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.DiyChannelHeightTextBox.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 402:
                    window.DiyChannelLengthTextBox = (TextBox)target;
                    window.DiyChannelLengthTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyChannelLengthTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyChannelLengthTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.DiyChannelLengthTextBox.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 403:
                    window.DiyChannelWidthLabel = (Label)target;
                    return;
                case 404:
                    window.DiyChannelHeightLabel = (Label)target;
                    return;
                case 405:
                    window.DiyChannelLengthLabel = (Label)target;
                    return;
                case 406:
                    window.DiyCustomTab = (TabItem)target;
                    return;
                case 407:
                    window.DiyCustomWidthTextBox = (TextBox)target;
                    window.DiyCustomWidthTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyCustomWidthTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyCustomWidthTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.DiyCustomWidthTextBox.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 408:
                    window.DiyCustomHeightTextBox = (TextBox)target;
                    window.DiyCustomHeightTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyCustomHeightTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyCustomHeightTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.DiyCustomHeightTextBox.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 409:
                    window.DiyCustomLengthTextBox = (TextBox)target;
                    window.DiyCustomLengthTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyCustomLengthTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyCustomLengthTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    window.DiyCustomLengthTextBox.TextChanged += window.DiyMaterialInputChanged;
                    return;
                case 410:
                    window.DiyCustomWidthLabel = (Label)target;
                    return;
                case 411:
                    window.DiyCustomHeightLabel = (Label)target;
                    return;
                case 412:
                    window.DiyCustomLengthLabel = (Label)target;
                    return;
                case 413:
                    window.DiyCustomUnitLabel = (Label)target;
                    return;
                case 414:
                    window.DiyPriceTextBox = (TextBox)target;
                    window.DiyPriceTextBox.TextChanged += window.DiyMaterialInputChanged;
                    window.DiyPriceTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyPriceTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyPriceTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 415:
                    window.DiyMaterialNameLabel = (Label)target;
                    return;
                case 416:
                    window.DiyMaterialNameTextBox = (TextBox)target;
                    window.DiyMaterialNameTextBox.TextChanged += window.MaterialTextBox_TextChanged;
                    window.DiyMaterialNameTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.DiyMaterialNameTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.DiyMaterialNameTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 417:
                    window.AddDiyMaterialButton = (Button)target;
                    window.AddDiyMaterialButton.Click += window.AddDiyMaterialClick;
                    return;
                case 418:
                    window.ImageMaterialGroupBox = (GroupBox)target;
                    return;
                case 419:
                    window.ImageMaterialPanel = (StackPanel)target;
                    return;
                case 420:
                    window.ImageNamePanel = (StackPanel)target;
                    return;
                case 421:
                    window.ImageNameLabel = (Label)target;
                    return;
                case 422:
                    window.ImageNameTextBox = (TextBox)target;
                    window.ImageNameTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.ImageNameTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.ImageNameTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 423:
                    window.ImageTypeLabel = (Label)target;
                    return;
                case 424:
                    window.ImageTypeComboBox = (ComboBox)target;
                    return;
                case 425:
                    window.ImageWidthLabel = (Label)target;
                    return;
                case 426:
                    window.ImageWidthTextBox = (TextBox)target;
                    window.ImageWidthTextBox.TextChanged += window.MaterialTextBox_TextChanged;
                    window.ImageWidthTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.ImageWidthTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.ImageWidthTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 427:
                    window.ImageHeightLabel = (Label)target;
                    return;
                case 428:
                    window.ImageHeightTextBox = (TextBox)target;
                    window.ImageHeightTextBox.TextChanged += window.MaterialTextBox_TextChanged;
                    window.ImageHeightTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.ImageHeightTextBox.MouseEnter += window.OnInputMouseEnter;
                    window.ImageHeightTextBox.PreviewKeyDown += window.DiyTextBox_PreviewKeyDown;
                    return;
                case 429:
                    window.ImageColorDropDown = (Fluent.DropDownButton)target;
                    return;
                case 430:
                    window.ImageColorRectangle = (Rectangle)target;
                    return;
                case 431:
                    window.ImageStandardColorGallery = (Fluent.Gallery)target;
                    window.ImageStandardColorGallery.SelectionChanged += window.ImageColorGallery_SelectionChanged;
                    return;
                case 432:
                    window.ImageThemeColorGallery = (Fluent.Gallery)target;
                    window.ImageThemeColorGallery.SelectionChanged += window.ImageColorGallery_SelectionChanged;
                    return;
                case 433:
                    window.ImageRecentColorGallery = (Fluent.Gallery)target;
                    window.ImageRecentColorGallery.SelectionChanged += window.ImageColorGallery_SelectionChanged;
                    return;
                case 434:
                    window.ImageColorMenuItem = (Fluent.MenuItem)target;
                    window.ImageColorMenuItem.Click += window.OnImageColorClick;
                    return;
                case 435:
                    window.ImageTransparencyLabel = (Label)target;
                    return;
                case 436:
                    window.ImageTransparencySlider = (Slider)target;
                    window.ImageTransparencySlider.ValueChanged += window.OnTransparencySliderChanged;
                    return;
                case 437:
                    window.ImageSpecularLabel = (Label)target;
                    return;
                case 438:
                    window.ImageSpecularSlider = (Slider)target;
                    window.ImageSpecularSlider.ValueChanged += window.OnSpecularSliderChanged;
                    return;
                case 439:
                    window.ImageRepeatPanel = (StackPanel)target;
                    return;
                case 440:
                    window.ImageRepeatNoneRadio = (RadioButton)target;
                    window.ImageRepeatNoneRadio.Checked += window.OnImageRepeatChecked;
                    return;
                case 441:
                    window.ImageRepeatTileRadio = (RadioButton)target;
                    window.ImageRepeatTileRadio.Checked += window.OnImageRepeatChecked;
                    return;
                case 442:
                    window.ImageRepeatStretchRadio = (RadioButton)target;
                    window.ImageRepeatStretchRadio.Checked += window.OnImageRepeatChecked;
                    return;
                case 443:
                    window.ImageAlignPanel = (StackPanel)target;
                    return;
                case 444:
                    window.ImageAlignXRadio = (RadioButton)target;
                    window.ImageAlignXRadio.Checked += window.OnImageAlignChecked;
                    return;
                case 445:
                    window.ImageAlignYRadio = (RadioButton)target;
                    window.ImageAlignYRadio.Checked += window.OnImageAlignChecked;
                    return;
                case 446:
                    window.ImageAlignZRadio = (RadioButton)target;
                    window.ImageAlignZRadio.Checked += window.OnImageAlignChecked;
                    return;
                case 447:
                    window.ImagePreviewLabel = (Label)target;
                    return;
                case 448:
                    window.ImagePreviewImage = (Image)target;
                    return;
                case 449:
                    window.ApplyImageButton = (Button)target;
                    window.ApplyImageButton.Click += window.OnImageApplyClick;
                    return;
                case 450:
                    window.OpenImageFileButton = (Button)target;
                    window.OpenImageFileButton.Click += window.OpenImageFileClick;
                    return;
                case 451:
                    window.ClearImageButton = (Button)target;
                    window.ClearImageButton.Click += window.ClearImageClick;
                    return;
                case 452:
                    window.AddImageMaterialButton = (Button)target;
                    window.AddImageMaterialButton.Click += window.OnImageAddMaterialClick;
                    return;
                case 453:
                    window.LeftSplitter = (GridSplitter)target;
                    return;
                case 454:
                    window.ViewportHost = (System.Windows.Forms.Integration.WindowsFormsHost)target;
                    return;
                case 455:
                    window.RightSplitter = (GridSplitter)target;
                    return;
                case 456:
                    window.RightPanelGrid = (Grid)target;
                    return;
                case 457:
                    window.PropertiesExpander = (Expander)target;
                    window.PropertiesExpander.Collapsed += window.OnExpanderCollapsed2;
                    window.PropertiesExpander.Expanded += window.OnExpanderExpanded2;
                    return;
                case 458:
                    window.PropertiesGrid = (Grid)target;
                    return;
                case 459:
                    window.SearchLabel = (Label)target;
                    return;
                case 460:
                    window.SearchTextBox = (TextBox)target;
                    window.SearchTextBox.KeyDown += window.SearchTextBox_KeyDown;
                    window.SearchTextBox.TextChanged += window.SearchTextBox_TextChanged;
                    window.SearchTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    return;
                case 461:
                    window.SearchCategoryComboBox = (ComboBox)target;
                    window.SearchCategoryComboBox.SelectionChanged += window.SearchCategoryComboBox_SelectionChanged;
                    return;
                case 462:
                    window.SearchSortComboBox = (ComboBox)target;
                    window.SearchSortComboBox.SelectionChanged += window.SearchSortComboBox_SelectionChanged;
                    return;
                case 463:
                    window.ShowHiddenCheckBox = (CheckBox)target;
                    window.ShowHiddenCheckBox.Click += window.OnShowHiddenClick;
                    return;
                case 464:
                    window.ShowLockedCheckBox = (CheckBox)target;
                    window.ShowLockedCheckBox.Click += window.OnShowLockedClick;
                    return;
                case 465:
                    window.ShowGroupedCheckBox = (CheckBox)target;
                    window.ShowGroupedCheckBox.Click += window.OnShowGroupedClick;
                    return;
                case 466:
                    window.ModelListGrid = (Grid)target;
                    return;
                case 467:
                    window.ModelListExpander = (Expander)target;
                    return;
                case 468:
                    window.ModelListInfoTextBlock = (TextBlock)target;
                    return;
                case 469:
                    window.ModelListTabControl = (TabControl)target;
                    window.ModelListTabControl.SelectionChanged += window.ModelListTabControl_SelectionChanged;
                    return;
                case 470:
                    window.BoardItemABorder = (Border)target;
                    return;
                case 471:
                    window.BoardItemAPanel = (WrapPanel)target;
                    return;
                case 472:
                    window.BoardItemALabel = (Label)target;
                    return;
                case 473:
                    window.BoardItemATextBox = (TextBox)target;
                    window.BoardItemATextBox.KeyDown += window.OnLengthTextKeyDown;
                    window.BoardItemATextBox.PreviewKeyDown += window.NumericTextBox_PreviewKeyDown;
                    window.BoardItemATextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.BoardItemATextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.BoardItemATextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 474:
                    window.BoardItemAButton = (Fluent.Button)target;
                    window.BoardItemAButton.Click += window.OnModelItemButtonClick;
                    window.BoardItemAButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.BoardItemAButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 475:
                    window.BoardItemBBorder = (Border)target;
                    return;
                case 476:
                    window.BoardItemBPanel = (WrapPanel)target;
                    return;
                case 477:
                    window.BoardItemBLabel = (Label)target;
                    return;
                case 478:
                    window.BoardItemBTextBox = (TextBox)target;
                    window.BoardItemBTextBox.KeyDown += window.OnLengthTextKeyDown;
                    window.BoardItemBTextBox.PreviewKeyDown += window.NumericTextBox_PreviewKeyDown;
                    window.BoardItemBTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.BoardItemBTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.BoardItemBTextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 479:
                    window.BoardItemBButton = (Fluent.Button)target;
                    window.BoardItemBButton.Click += window.OnModelItemButtonClick;
                    window.BoardItemBButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.BoardItemBButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 480:
                    window.BoardItemCBorder = (Border)target;
                    return;
                case 481:
                    window.BoardItemCPanel = (WrapPanel)target;
                    return;
                case 482:
                    window.BoardItemCLabel = (Label)target;
                    return;
                case 483:
                    window.BoardItemCTextBox = (TextBox)target;
                    window.BoardItemCTextBox.KeyDown += window.OnLengthTextKeyDown;
                    window.BoardItemCTextBox.PreviewKeyDown += window.NumericTextBox_PreviewKeyDown;
                    window.BoardItemCTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.BoardItemCTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.BoardItemCTextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 484:
                    window.BoardItemCButton = (Fluent.Button)target;
                    window.BoardItemCButton.Click += window.OnModelItemButtonClick;
                    window.BoardItemCButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.BoardItemCButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 485:
                    window.LumberTab = (TabItem)target;
                    return;
                case 486:
                    window.LumberItemABorder = (Border)target;
                    return;
                case 487:
                    window.LumberItemAPanel = (WrapPanel)target;
                    return;
                case 488:
                    window.LumberItemALabel = (Label)target;
                    return;
                case 489:
                    window.LumberItemATextBox = (TextBox)target;
                    window.LumberItemATextBox.KeyDown += window.OnLengthTextKeyDown;
                    window.LumberItemATextBox.PreviewKeyDown += window.DecimalTextBox_PreviewKeyDown;
                    window.LumberItemATextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.LumberItemATextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.LumberItemATextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 490:
                    window.LumberItemAButton = (Fluent.Button)target;
                    window.LumberItemAButton.Click += window.OnModelItemButtonClick;
                    window.LumberItemAButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.LumberItemAButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 491:
                    window.LumberItemBBorder = (Border)target;
                    return;
                case 492:
                    window.LumberItemBPanel = (WrapPanel)target;
                    return;
                case 493:
                    window.LumberItemBLabel = (Label)target;
                    return;
                case 494:
                    window.LumberItemBTextBox = (TextBox)target;
                    window.LumberItemBTextBox.KeyDown += window.OnLengthTextKeyDown;
                    window.LumberItemBTextBox.PreviewKeyDown += window.DecimalTextBox_PreviewKeyDown;
                    window.LumberItemBTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.LumberItemBTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.LumberItemBTextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 495:
                    window.LumberItemBButton = (Fluent.Button)target;
                    window.LumberItemBButton.Click += window.OnModelItemButtonClick;
                    window.LumberItemBButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.LumberItemBButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 496:
                    window.LumberItemCBorder = (Border)target;
                    return;
                case 497:
                    window.LumberItemCPanel = (WrapPanel)target;
                    return;
                case 498:
                    window.LumberItemCLabel = (Label)target;
                    return;
                case 499:
                    window.LumberItemCTextBox = (TextBox)target;
                    window.LumberItemCTextBox.KeyDown += window.OnLengthTextKeyDown;
                    window.LumberItemCTextBox.PreviewKeyDown += window.DecimalTextBox_PreviewKeyDown;
                    window.LumberItemCTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.LumberItemCTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.LumberItemCTextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 500:
                    window.LumberItemCButton = (Fluent.Button)target;
                    window.LumberItemCButton.Click += window.OnModelItemButtonClick;
                    window.LumberItemCButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.LumberItemCButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 501:
                    window.ModelListAddButton = (Button)target;
                    window.ModelListAddButton.Click += window.OnAddSizeClick;
                    return;
                case 502:
                    window.PanelTab = (TabItem)target;
                    return;
                case 503:
                    window.PanelItemABorder = (Border)target;
                    return;
                case 504:
                    window.PanelItemAPanel = (WrapPanel)target;
                    return;
                case 505:
                    window.PanelItemALabel = (Label)target;
                    return;
                case 506:
                    window.PanelItemATextBox = (TextBox)target;
                    window.PanelItemATextBox.KeyDown += window.OnLengthTextKeyDown;
                    window.PanelItemATextBox.PreviewKeyDown += window.NumericTextBox_PreviewKeyDown;
                    window.PanelItemATextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.PanelItemATextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.PanelItemATextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 507:
                    window.PanelItemAButton = (Fluent.Button)target;
                    window.PanelItemAButton.Click += window.OnModelItemButtonClick;
                    window.PanelItemAButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.PanelItemAButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 508:
                    window.PanelItemBBorder = (Border)target;
                    return;
                case 509:
                    window.PanelItemBPanel = (WrapPanel)target;
                    return;
                case 510:
                    window.PanelItemBLabel = (Label)target;
                    return;
                case 511:
                    window.PanelItemBTextBox = (TextBox)target;
                    window.PanelItemBTextBox.KeyDown += window.OnLengthTextKeyDown;
                    window.PanelItemBTextBox.PreviewKeyDown += window.NumericTextBox_PreviewKeyDown;
                    window.PanelItemBTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.PanelItemBTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.PanelItemBTextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 512:
                    window.PanelItemBButton = (Fluent.Button)target;
                    window.PanelItemBButton.Click += window.OnModelItemButtonClick;
                    window.PanelItemBButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.PanelItemBButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 513:
                    window.PanelItemCBorder = (Border)target;
                    return;
                case 514:
                    window.PanelItemCPanel = (WrapPanel)target;
                    return;
                case 515:
                    window.PanelItemCLabel = (Label)target;
                    return;
                case 516:
                    window.PanelItemCTextBox = (TextBox)target;
                    window.PanelItemCTextBox.KeyDown += window.OnLengthTextKeyDown;
                    window.PanelItemCTextBox.PreviewKeyDown += window.NumericTextBox_PreviewKeyDown;
                    window.PanelItemCTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.PanelItemCTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.PanelItemCTextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 517:
                    window.PanelItemCButton = (Fluent.Button)target;
                    window.PanelItemCButton.Click += window.OnModelItemButtonClick;
                    window.PanelItemCButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.PanelItemCButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 518:
                    window.PanelItemDBorder = (Border)target;
                    return;
                case 519:
                    window.PanelItemDPanel = (WrapPanel)target;
                    return;
                case 520:
                    window.PanelItemDLabel = (Label)target;
                    return;
                case 521:
                    window.PanelItemDTextBox = (TextBox)target;
                    window.PanelItemDTextBox.KeyDown += window.OnLengthTextKeyDown;
                    window.PanelItemDTextBox.PreviewKeyDown += window.NumericTextBox_PreviewKeyDown;
                    window.PanelItemDTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.PanelItemDTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.PanelItemDTextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 522:
                    window.PanelItemDButton = (Fluent.Button)target;
                    window.PanelItemDButton.Click += window.OnModelItemButtonClick;
                    window.PanelItemDButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.PanelItemDButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 523:
                    window.RoundBarTab = (TabItem)target;
                    return;
                case 524:
                    window.RoundBarItemABorder = (Border)target;
                    return;
                case 525:
                    window.RoundBarItemAPanel = (WrapPanel)target;
                    return;
                case 526:
                    window.RoundBarItemALabel = (Label)target;
                    return;
                case 527:
                    window.RoundBarItemATextBox = (TextBox)target;
                    window.RoundBarItemATextBox.KeyDown += window.OnRotationStepKeyDown;
                    window.RoundBarItemATextBox.PreviewKeyDown += window.DecimalTextBox_PreviewKeyDown;
                    window.RoundBarItemATextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.RoundBarItemATextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.RoundBarItemATextBox.MouseWheel += window.OnTenthTextWheel;
                    return;
                case 528:
                    window.RoundBarItemAButton = (Fluent.Button)target;
                    window.RoundBarItemAButton.Click += window.OnModelItemButtonClick;
                    window.RoundBarItemAButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.RoundBarItemAButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 529:
                    window.RoundBarItemBBorder = (Border)target;
                    return;
                case 530:
                    window.RoundBarItemBPanel = (WrapPanel)target;
                    return;
                case 531:
                    window.RoundBarItemBLabel = (Label)target;
                    return;
                case 532:
                    window.RoundBarItemBTextBox = (TextBox)target;
                    window.RoundBarItemBTextBox.KeyDown += window.OnRotationStepKeyDown;
                    window.RoundBarItemBTextBox.PreviewKeyDown += window.DecimalTextBox_PreviewKeyDown;
                    window.RoundBarItemBTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.RoundBarItemBTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.RoundBarItemBTextBox.MouseWheel += window.OnTenthTextWheel;
                    return;
                case 533:
                    window.RoundBarItemBButton = (Fluent.Button)target;
                    window.RoundBarItemBButton.Click += window.OnModelItemButtonClick;
                    window.RoundBarItemBButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.RoundBarItemBButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 534:
                    window.RoundBarItemCBorder = (Border)target;
                    return;
                case 535:
                    window.RoundBarItemCPanel = (WrapPanel)target;
                    return;
                case 536:
                    window.RoundBarItemCLabel = (Label)target;
                    return;
                case 537:
                    window.RoundBarItemCTextBox = (TextBox)target;
                    window.RoundBarItemCTextBox.KeyDown += window.OnRotationStepKeyDown;
                    window.RoundBarItemCTextBox.PreviewKeyDown += window.DecimalTextBox_PreviewKeyDown;
                    window.RoundBarItemCTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.RoundBarItemCTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.RoundBarItemCTextBox.MouseWheel += window.OnTenthTextWheel;
                    return;
                case 538:
                    window.RoundBarItemCButton = (Fluent.Button)target;
                    window.RoundBarItemCButton.Click += window.OnModelItemButtonClick;
                    window.RoundBarItemCButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.RoundBarItemCButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 539:
                    window.RoundBarItemDBorder = (Border)target;
                    return;
                case 540:
                    window.RoundBarItemDPanel = (WrapPanel)target;
                    return;
                case 541:
                    window.RoundBarItemDLabel = (Label)target;
                    return;
                case 542:
                    window.RoundBarItemDTextBox = (TextBox)target;
                    window.RoundBarItemDTextBox.KeyDown += window.OnRotationStepKeyDown;
                    window.RoundBarItemDTextBox.PreviewKeyDown += window.DecimalTextBox_PreviewKeyDown;
                    window.RoundBarItemDTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.RoundBarItemDTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.RoundBarItemDTextBox.MouseWheel += window.OnTenthTextWheel;
                    return;
                case 543:
                    window.RoundBarItemDButton = (Fluent.Button)target;
                    window.RoundBarItemDButton.Click += window.OnModelItemButtonClick;
                    window.RoundBarItemDButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.RoundBarItemDButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 544:
                    window.AngleTab = (TabItem)target;
                    return;
                case 545:
                    window.AngleItemABorder = (Border)target;
                    return;
                case 546:
                    window.AngleItemAPanel = (WrapPanel)target;
                    return;
                case 547:
                    window.AngleItemALabel = (Label)target;
                    return;
                case 548:
                    window.AngleItemALeftRadio = (RadioButton)target;
                    window.AngleItemALeftRadio.Click += window.OnItemModeClick;
                    window.AngleItemALeftRadio.MouseEnter += window.OnRadioMouseEnter;
                    return;
                case 549:
                    window.AngleItemARightRadio = (RadioButton)target;
                    window.AngleItemARightRadio.Click += window.OnItemModeClick;
                    window.AngleItemARightRadio.MouseEnter += window.OnRadioMouseEnter;
                    return;
                case 550:
                    window.AngleItemATextBox = (TextBox)target;
                    window.AngleItemATextBox.KeyDown += window.OnTextBoxEnterKey;
                    window.AngleItemATextBox.PreviewKeyDown += window.NumericTextBox_PreviewKeyDown;
                    window.AngleItemATextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.AngleItemATextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.AngleItemATextBox.MouseWheel += window.OnTextBoxMouseWheel;
                    return;
                case 551:
                    window.AngleItemAButton = (Fluent.Button)target;
                    window.AngleItemAButton.Click += window.OnModelItemButtonClick;
                    window.AngleItemAButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.AngleItemAButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 552:
                    window.AngleItemBBorder = (Border)target;
                    return;
                case 553:
                    window.AngleItemBPanel = (WrapPanel)target;
                    return;
                case 554:
                    window.AngleItemBLabel = (Label)target;
                    return;
                case 555:
                    window.AngleItemBLeftRadio = (RadioButton)target;
                    window.AngleItemBLeftRadio.Click += window.OnItemModeClick;
                    window.AngleItemBLeftRadio.MouseEnter += window.OnRadioMouseEnter;
                    return;
                case 556:
                    window.AngleItemBRightRadio = (RadioButton)target;
                    window.AngleItemBRightRadio.Click += window.OnItemModeClick;
                    window.AngleItemBRightRadio.MouseEnter += window.OnRadioMouseEnter;
                    return;
                case 557:
                    window.AngleItemBTextBox = (TextBox)target;
                    window.AngleItemBTextBox.KeyDown += window.OnTextBoxEnterKey;
                    window.AngleItemBTextBox.PreviewKeyDown += window.NumericTextBox_PreviewKeyDown;
                    window.AngleItemBTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.AngleItemBTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.AngleItemBTextBox.MouseWheel += window.OnTextBoxMouseWheel;
                    return;
                case 558:
                    window.AngleItemBButton = (Fluent.Button)target;
                    window.AngleItemBButton.Click += window.OnModelItemButtonClick;
                    window.AngleItemBButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.AngleItemBButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 559:
                    window.AngleItemCBorder = (Border)target;
                    return;
                case 560:
                    window.AngleItemCPanel = (WrapPanel)target;
                    return;
                case 561:
                    window.AngleItemCLabel = (Label)target;
                    return;
                case 562:
                    window.AngleItemCLeftRadio = (RadioButton)target;
                    window.AngleItemCLeftRadio.Click += window.OnItemModeClick;
                    window.AngleItemCLeftRadio.MouseEnter += window.OnRadioMouseEnter;
                    return;
                case 563:
                    window.AngleItemCRightRadio = (RadioButton)target;
                    window.AngleItemCRightRadio.Click += window.OnItemModeClick;
                    window.AngleItemCRightRadio.MouseEnter += window.OnRadioMouseEnter;
                    return;
                case 564:
                    window.AngleItemCTextBox = (TextBox)target;
                    window.AngleItemCTextBox.KeyDown += window.OnTextBoxEnterKey;
                    window.AngleItemCTextBox.PreviewKeyDown += window.NumericTextBox_PreviewKeyDown;
                    window.AngleItemCTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.AngleItemCTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.AngleItemCTextBox.MouseWheel += window.OnTextBoxMouseWheel;
                    return;
                case 565:
                    window.AngleItemCButton = (Fluent.Button)target;
                    window.AngleItemCButton.Click += window.OnModelItemButtonClick;
                    window.AngleItemCButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.AngleItemCButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 566:
                    window.AngleItemDBorder = (Border)target;
                    return;
                case 567:
                    window.AngleItemDPanel = (WrapPanel)target;
                    return;
                case 568:
                    window.AngleItemDLabel = (Label)target;
                    return;
                case 569:
                    window.AngleItemDLeftRadio = (RadioButton)target;
                    window.AngleItemDLeftRadio.Click += window.OnItemModeClick;
                    window.AngleItemDLeftRadio.MouseEnter += window.OnRadioMouseEnter;
                    return;
                case 570:
                    window.AngleItemDRightRadio = (RadioButton)target;
                    window.AngleItemDRightRadio.Click += window.OnItemModeClick;
                    window.AngleItemDRightRadio.MouseEnter += window.OnRadioMouseEnter;
                    return;
                case 571:
                    window.AngleItemDTextBox = (TextBox)target;
                    window.AngleItemDTextBox.KeyDown += window.OnTextBoxEnterKey;
                    window.AngleItemDTextBox.PreviewKeyDown += window.DecimalTextBox_PreviewKeyDown;
                    window.AngleItemDTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.AngleItemDTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.AngleItemDTextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 572:
                    window.AngleItemDButton = (Fluent.Button)target;
                    window.AngleItemDButton.Click += window.OnModelItemButtonClick;
                    window.AngleItemDButton.MouseEnter += window.OnItemButtonMouseEnter;
                    window.AngleItemDButton.MouseLeave += window.OnBalloonReset;
                    return;
                case 573:
                    window.CutOptionsExpander = (Expander)target;
                    window.CutOptionsExpander.Expanded += window.OnExpanderExpanded;
                    return;
                case 574:
                    window.CutOptionsInfoTextBlock = (TextBlock)target;
                    return;
                case 575:
                    window.CutOptionsPanel = (WrapPanel)target;
                    return;
                case 576:
                    window.CutColorDropDown = (Fluent.DropDownButton)target;
                    return;
                case 577:
                    window.CutColorRectangle = (Rectangle)target;
                    return;
                case 578:
                    window.CutDefaultColorMenuItem = (Fluent.MenuItem)target;
                    window.CutDefaultColorMenuItem.Click += window.OnSetDefaultObjectColorClick;
                    return;
                case 579:
                    window.CutNoColorMenuItem = (Fluent.MenuItem)target;
                    window.CutNoColorMenuItem.Click += window.OnNoColorClick;
                    return;
                case 580:
                    window.CutColorSampleRectangle = (Rectangle)target;
                    return;
                case 581:
                    window.CutStandardColorGallery = (Fluent.Gallery)target;
                    window.CutStandardColorGallery.SelectionChanged += window.OnColorGallerySelectionChanged;
                    return;
                case 582:
                    window.CutThemeColorGallery = (Fluent.Gallery)target;
                    window.CutThemeColorGallery.SelectionChanged += window.OnColorGallerySelectionChanged;
                    return;
                case 583:
                    window.CutRecentColorGallery = (Fluent.Gallery)target;
                    window.CutRecentColorGallery.SelectionChanged += window.OnColorGallerySelectionChanged;
                    return;
                case 584:
                    window.CutCustomColorMenuItem = (Fluent.MenuItem)target;
                    window.CutCustomColorMenuItem.Click += window.OnPickColorClick;
                    return;
                case 585:
                    window.ShowCutEdgesCheckBox = (CheckBox)target;
                    window.ShowCutEdgesCheckBox.Click += window.OnShowCutEdgesClick;
                    return;
                case 586:
                    window.CutWidthComboBox = (ComboBox)target;
                    window.CutWidthComboBox.SelectionChanged += window.CutWidthComboBox_SelectionChanged;
                    return;
                case 587:
                    window.CutDepthComboBox = (ComboBox)target;
                    window.CutDepthComboBox.SelectionChanged += window.CutDepthComboBox_SelectionChanged;
                    return;
                case 588:
                    window.CutAngleComboBox = (ComboBox)target;
                    window.CutAngleComboBox.SelectionChanged += window.CutAngleComboBox_SelectionChanged;
                    return;
                case 589:
                    window.CutShapeComboBox = (ComboBox)target;
                    window.CutShapeComboBox.SelectionChanged += window.CutShapeComboBox_SelectionChanged;
                    return;
                case 590:
                    window.CutShapeStraightItem = (ComboBoxItem)target;
                    return;
                case 591:
                    window.CutShapeMiterItem = (ComboBoxItem)target;
                    return;
                case 592:
                    window.CutShapeBevelItem = (ComboBoxItem)target;
                    return;
                case 593:
                    window.CutShapeRoundItem = (ComboBoxItem)target;
                    return;
                case 594:
                    window.RoundOptionsExpander = (Expander)target;
                    window.RoundOptionsExpander.Expanded += window.OnExpanderExpanded;
                    return;
                case 595:
                    window.RoundOptionsInfoTextBlock = (TextBlock)target;
                    return;
                case 596:
                    window.RoundOptionsPanel = (WrapPanel)target;
                    return;
                case 597:
                    window.RoundAllEdgesCheckBox = (CheckBox)target;
                    window.RoundAllEdgesCheckBox.Click += window.OnRoundAllEdgesClick;
                    return;
                case 598:
                    window.RoundColorDropDown = (Fluent.DropDownButton)target;
                    return;
                case 599:
                    window.RoundColorRectangle = (Rectangle)target;
                    return;
                case 600:
                    window.RoundDefaultColorMenuItem = (Fluent.MenuItem)target;
                    window.RoundDefaultColorMenuItem.Click += window.OnSetDefaultObjectColorClick;
                    return;
                case 601:
                    window.RoundNoColorMenuItem = (Fluent.MenuItem)target;
                    window.RoundNoColorMenuItem.Click += window.OnNoColorClick;
                    return;
                case 602:
                    window.RoundColorSampleRectangle = (Rectangle)target;
                    return;
                case 603:
                    window.RoundStandardColorGallery = (Fluent.Gallery)target;
                    window.RoundStandardColorGallery.SelectionChanged += window.OnColorGallerySelectionChanged;
                    return;
                case 604:
                    window.RoundThemeColorGallery = (Fluent.Gallery)target;
                    window.RoundThemeColorGallery.SelectionChanged += window.OnColorGallerySelectionChanged;
                    return;
                case 605:
                    window.RoundRecentColorGallery = (Fluent.Gallery)target;
                    window.RoundRecentColorGallery.SelectionChanged += window.OnColorGallerySelectionChanged;
                    return;
                case 606:
                    window.RoundCustomColorMenuItem = (Fluent.MenuItem)target;
                    window.RoundCustomColorMenuItem.Click += window.OnPickColorClick;
                    return;
                case 607:
                    window.RoundRadiusComboBox = (ComboBox)target;
                    window.RoundRadiusComboBox.SelectionChanged += window.RoundRadiusComboBox_SelectionChanged;
                    return;
                case 608:
                    window.RoundEdgeComboBox = (ComboBox)target;
                    window.RoundEdgeComboBox.SelectionChanged += window.RoundEdgeComboBox_SelectionChanged;
                    return;
                case 609:
                    window.RoundCornerComboBox = (ComboBox)target;
                    window.RoundCornerComboBox.SelectionChanged += window.RoundCornerComboBox_SelectionChanged;
                    return;
                case 610:
                    window.RoundStyleComboBox = (ComboBox)target;
                    window.RoundStyleComboBox.SelectionChanged += window.RoundStyleComboBox_SelectionChanged;
                    return;
                case 611:
                    window.RoundOptionItemA = (ComboBoxItem)target;
                    return;
                case 612:
                    window.RoundOptionItemB = (ComboBoxItem)target;
                    return;
                case 613:
                    window.RoundOptionItemC = (ComboBoxItem)target;
                    return;
                case 614:
                    window.RoundOptionItemD = (ComboBoxItem)target;
                    return;
                case 615:
                    window.RoundOptionItemE = (ComboBoxItem)target;
                    return;
                case 616:
                    window.RoundOptionItemF = (ComboBoxItem)target;
                    return;
                case 617:
                    window.RoundSegmentsComboBox = (ComboBox)target;
                    window.RoundSegmentsComboBox.SelectionChanged += window.RoundSegmentsComboBox_SelectionChanged;
                    return;
                case 618:
                    window.RoundInfoTextBlock = (TextBlock)target;
                    return;
                case 619:
                    window.RoundScrollBar = (ScrollBar)target;
                    window.RoundScrollBar.Scroll += window.RoundScrollBar_Scroll;
                    return;
                case 620:
                    window.PolygonOptionsExpander = (Expander)target;
                    window.PolygonOptionsExpander.Expanded += window.OnExpanderExpanded;
                    return;
                case 621:
                    window.PolygonOptionsInfoTextBlock = (TextBlock)target;
                    return;
                case 622:
                    window.PolygonClosedCheckBox = (CheckBox)target;
                    window.PolygonClosedCheckBox.Click += window.OnPolygonClosedClick;
                    return;
                case 623:
                    window.PolygonTabControl = (TabControl)target;
                    window.PolygonTabControl.SelectionChanged += window.PolygonTabControl_SelectionChanged;
                    return;
                case 624:
                    window.PolygonPointsTextBox = (TextBox)target;
                    return;
                case 625:
                    window.PolygonPointsApplyButton = (Button)target;
                    window.PolygonPointsApplyButton.Click += window.OnPolygonPointsApplyClick;
                    return;
                case 626:
                    window.PolygonSnapCheckBox = (CheckBox)target;
                    window.PolygonSnapCheckBox.Click += window.OnPolygonSnapClick;
                    return;
                case 627:
                    window.PolygonThicknessTextBox = (TextBox)target;
                    window.PolygonThicknessTextBox.KeyDown += window.OnLengthTextKeyDown;
                    window.PolygonThicknessTextBox.PreviewKeyDown += window.ThicknessTextBox_PreviewKeyDown;
                    window.PolygonThicknessTextBox.MouseEnter += window.OnTextBoxMouseEnter;
                    window.PolygonThicknessTextBox.MouseLeave += window.OnValueBoxMouseLeave;
                    window.PolygonThicknessTextBox.GotFocus += window.OnTextBoxSelectAll;
                    window.PolygonThicknessTextBox.MouseWheel += window.OnMmFineTextWheel;
                    return;
                case 628:
                    window.PolygonColorDropDown = (Fluent.DropDownButton)target;
                    return;
                case 629:
                    window.PolygonColorRectangle = (Rectangle)target;
                    return;
                case 630:
                    window.PolygonStandardColorGallery = (Fluent.Gallery)target;
                    window.PolygonStandardColorGallery.SelectionChanged += window.OnColorGallerySelectionChanged;
                    return;
                case 631:
                    window.PolygonThemeColorGallery = (Fluent.Gallery)target;
                    window.PolygonThemeColorGallery.SelectionChanged += window.OnColorGallerySelectionChanged;
                    return;
                case 632:
                    window.PolygonRecentColorGallery = (Fluent.Gallery)target;
                    window.PolygonRecentColorGallery.SelectionChanged += window.OnColorGallerySelectionChanged;
                    return;
                case 633:
                    window.PolygonCustomColorMenuItem = (Fluent.MenuItem)target;
                    window.PolygonCustomColorMenuItem.Click += window.OnPickColorClick;
                    return;
                case 634:
                    window.PolygonShowPointsCheckBox = (CheckBox)target;
                    window.PolygonShowPointsCheckBox.Click += window.OnPolygonShowPointsClick;
                    return;
                case 635:
                    window.PolygonShowEdgesCheckBox = (CheckBox)target;
                    window.PolygonShowEdgesCheckBox.Click += window.OnPolygonShowEdgesClick;
                    return;
                case 636:
                    window.PolygonUnitComboBox = (ComboBox)target;
                    window.PolygonUnitComboBox.SelectionChanged += window.PolygonUnitComboBox_SelectionChanged;
                    return;
                case 637:
                    window.PolygonFillCheckBox = (CheckBox)target;
                    window.PolygonFillCheckBox.Click += window.OnPolygonFillClick;
                    return;
                case 638:
                    window.ObjectListExpander = (Expander)target;
                    window.ObjectListExpander.Collapsed += window.OnExpanderCollapsed;
                    window.ObjectListExpander.Expanded += window.OnExpanderExpanded;
                    return;
                case 639:
                    window.ObjectListClearButton = (Fluent.Button)target;
                    window.ObjectListClearButton.Click += window.OnObjectListClearClick;
                    return;
                case 640:
                    window.ObjectMoveTopButton = (Fluent.Button)target;
                    window.ObjectMoveTopButton.Click += window.OnObjectMoveTopClick;
                    return;
                case 641:
                    window.ObjectMoveUpButton = (Fluent.Button)target;
                    window.ObjectMoveUpButton.Click += window.MoveLayerUp;
                    return;
                case 642:
                    window.ObjectMoveDownButton = (Fluent.Button)target;
                    window.ObjectMoveDownButton.Click += window.MoveLayerDown;
                    return;
                case 643:
                    window.ObjectMoveBottomButton = (Fluent.Button)target;
                    window.ObjectMoveBottomButton.Click += window.OnObjectMoveBottomClick;
                    return;
                case 644:
                    window.ObjectListPinToggle = (Fluent.ToggleButton)target;
                    window.ObjectListPinToggle.Click += window.OnObjectListPinClick;
                    return;
                case 645:
                    window.ObjectListBox = (ListBox)target;
                    window.ObjectListBox.MouseDoubleClick += window.ObjectListBox_MouseDoubleClick;
                    window.ObjectListBox.PreviewDrop += window.DropLayerItem;
                    window.ObjectListBox.PreviewDragOver += window.DragOverLayerList;
                    window.ObjectListBox.ContextMenuOpening += window.UpdateLayerContextMenu;
                    return;
                case 646:
                    window.ObjectRenameMenuItem = (MenuItem)target;
                    window.ObjectRenameMenuItem.Click += window.OnObjectRenameClick;
                    return;
                case 647:
                    window.ObjectCopyMenuItem = (MenuItem)target;
                    window.ObjectCopyMenuItem.Click += window.DuplicateLayer;
                    return;
                case 648:
                    window.ObjectDeleteMenuItem = (MenuItem)target;
                    window.ObjectDeleteMenuItem.Click += window.OnObjectDeleteClick;
                    return;
                case 649:
                    window.ObjectHideMenuItem = (MenuItem)target;
                    window.ObjectHideMenuItem.Click += window.HideAllLayers;
                    return;
                case 650:
                    window.ObjectShowMenuItem = (MenuItem)target;
                    window.ObjectShowMenuItem.Click += window.ShowAllLayers;
                    return;
                case 651:
                    window.ObjectLockMenuItem = (MenuItem)target;
                    window.ObjectLockMenuItem.Click += window.OnObjectLockClick;
                    return;
                case 652:
                    window.ObjectUnlockMenuItem = (MenuItem)target;
                    window.ObjectUnlockMenuItem.Click += window.OnObjectUnlockClick;
                    return;
                case 653:
                    window.ObjectGroupMenuItem = (MenuItem)target;
                    window.ObjectGroupMenuItem.Click += window.ModelGrouping;
                    return;
                case 654:
                    window.ObjectUngroupMenuItem = (MenuItem)target;
                    window.ObjectUngroupMenuItem.Click += window.OnObjectUngroupClick;
                    return;
                case 655:
                    break;
                case 656:
                    window.BottomSplitter = (GridSplitter)target;
                    return;
                case 657:
                    window.MainStatusBar = (StatusBar)target;
                    return;
                case 658:
                    window.MainStatusBarItem = (StatusBarItem)target;
                    return;
                case 659:
                    window.StatusProgressBar = (ProgressBar)target;
                    return;
                case 660:
                    window.StatusTextBlock = (TextBlock)target;
                    return;
                case 661:
                    window.ProgressTextBlock = (TextBlock)target;
                    return;
                case 662:
                    window.StatusUnitComboBox = (ComboBox)target;
                    window.StatusUnitComboBox.SelectionChanged += window.StatusUnitComboBox_SelectionChanged;
                    return;
                case 663:
                    window.StatusGridComboBox = (ComboBox)target;
                    window.StatusGridComboBox.SelectionChanged += window.StatusGridComboBox_SelectionChanged;
                    return;
                case 664:
                    window.StatusGridToggle = (ToggleButton)target;
                    window.StatusGridToggle.Click += window.OnStatusGridClick;
                    return;
                case 665:
                    window.StatusSnapToggle = (ToggleButton)target;
                    window.StatusSnapToggle.Click += window.OnStatusSnapClick;
                    return;
                case 666:
                    window.StatusOrthoToggle = (ToggleButton)target;
                    window.StatusOrthoToggle.Click += window.OnStatusOrthoClick;
                    return;
                case 667:
                    window.StatusDimensionToggle = (ToggleButton)target;
                    window.StatusDimensionToggle.Click += window.OnStatusDimensionClick;
                    return;
                case 668:
                    window.StatusLockToggle = (ToggleButton)target;
                    return;
                case 669:
                    window.StatusLightToggle = (ToggleButton)target;
                    window.StatusLightToggle.Click += window.OnStatusLightClick;
                    return;
                case 670:
                    window.StatusShadowToggle = (ToggleButton)target;
                    window.StatusShadowToggle.Click += window.OnStatusShadowClick;
                    return;
                case 671:
                    window.StatusWireframeToggle = (ToggleButton)target;
                    window.StatusWireframeToggle.Click += window.OnStatusWireframeClick;
                    return;
                }
                window._contentLoaded = true;
            }
        }
    }
}
