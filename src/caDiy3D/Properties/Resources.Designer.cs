namespace caDiy3D.Properties {
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
    public partial class Resources {
        
        public static string LengthWindowTxtChange => Properties.Resources.ResourceManager.GetString("LengthWindowTxtChange", resourceCulture);
        
        public static string LengthWindowTxtMax => Properties.Resources.ResourceManager.GetString("LengthWindowTxtMax", resourceCulture);
        
        public static string LengthWindowTxtMin => Properties.Resources.ResourceManager.GetString("LengthWindowTxtMin", resourceCulture);
        
        public static string Logmsg => Properties.Resources.ResourceManager.GetString("Logmsg", resourceCulture);
        
        public static string mainAppMsgExpiryDate => Properties.Resources.ResourceManager.GetString("mainAppMsgExpiryDate", resourceCulture);
        
        public static string mainAppMsgExpiryDateHeader => Properties.Resources.ResourceManager.GetString("mainAppMsgExpiryDateHeader", resourceCulture);
        
        public static string mainArFileSavedlgFilter => Properties.Resources.ResourceManager.GetString("mainArFileSavedlgFilter", resourceCulture);
        
        public static string mainArFileSavedlgTtl => Properties.Resources.ResourceManager.GetString("mainArFileSavedlgTtl", resourceCulture);
        
        public static string mainbakstgbtnstartPrint => Properties.Resources.ResourceManager.GetString("mainbakstgbtnstartPrint", resourceCulture);
        
        public static string mainBksDXFSelectUnit => Properties.Resources.ResourceManager.GetString("mainBksDXFSelectUnit", resourceCulture);
        
        public static string mainBksDXFUnitInches => Properties.Resources.ResourceManager.GetString("mainBksDXFUnitInches", resourceCulture);
        
        public static string mainBksDXFUnitMillimetres => Properties.Resources.ResourceManager.GetString("mainBksDXFUnitMillimetres", resourceCulture);
        
        public static string mainBksPrinteItemNotInstall => Properties.Resources.ResourceManager.GetString("mainBksPrinteItemNotInstall", resourceCulture);
        
        public static string mainbkstgArformatSave => Properties.Resources.ResourceManager.GetString("mainbkstgArformatSave", resourceCulture);
        
        public static string mainbkstgArMarkerPrintTxtB => Properties.Resources.ResourceManager.GetString("mainbkstgArMarkerPrintTxtB", resourceCulture);
        
        public static string mainbkstgButtonArMarkerPrint => Properties.Resources.ResourceManager.GetString("mainbkstgButtonArMarkerPrint", resourceCulture);
        
        public static string mainbkstgButtonDialogSaveArAs => Properties.Resources.ResourceManager.GetString("mainbkstgButtonDialogSaveArAs", resourceCulture);
        
        public static string mainbkstgButtonPortableDeviceSaveArAs => Properties.Resources.ResourceManager.GetString("mainbkstgButtonPortableDeviceSaveArAs", resourceCulture);
        
        public static string mainbkstgButtonSaveDxfAsFilter => Properties.Resources.ResourceManager.GetString("mainbkstgButtonSaveDxfAsFilter", resourceCulture);
        
        public static string mainbkstgButtonSaveDxfAsTitle => Properties.Resources.ResourceManager.GetString("mainbkstgButtonSaveDxfAsTitle", resourceCulture);
        
        public static string mainbkstgimageArIconTitle => Properties.Resources.ResourceManager.GetString("mainbkstgimageArIconTitle", resourceCulture);
        
        public static string mainbstgBtnExport => Properties.Resources.ResourceManager.GetString("mainbstgBtnExport", resourceCulture);
        
        public static string mainbstgBtnFldr => Properties.Resources.ResourceManager.GetString("mainbstgBtnFldr", resourceCulture);
        
        public static string mainbstgBtnLanguae => Properties.Resources.ResourceManager.GetString("mainbstgBtnLanguae", resourceCulture);
        
        public static string mainbstgBtnLicense => Properties.Resources.ResourceManager.GetString("mainbstgBtnLicense", resourceCulture);
        
        public static string mainbstgBtnNew => Properties.Resources.ResourceManager.GetString("mainbstgBtnNew", resourceCulture);
        
        public static string mainbstgBtnOnline => Properties.Resources.ResourceManager.GetString("mainbstgBtnOnline", resourceCulture);
        
        public static string mainbstgBtnPrint => Properties.Resources.ResourceManager.GetString("mainbstgBtnPrint", resourceCulture);
        
        public static string mainbstgBtnSave => Properties.Resources.ResourceManager.GetString("mainbstgBtnSave", resourceCulture);
        
        public static string mainbstgBtnSaveAs => Properties.Resources.ResourceManager.GetString("mainbstgBtnSaveAs", resourceCulture);
        
        public static string mainbstgBtnSaveDXF => Properties.Resources.ResourceManager.GetString("mainbstgBtnSaveDXF", resourceCulture);
        
        public static string mainbstgBtnSaveImg => Properties.Resources.ResourceManager.GetString("mainbstgBtnSaveImg", resourceCulture);
        
        public static string mainbstgBtnSaveStl => Properties.Resources.ResourceManager.GetString("mainbstgBtnSaveStl", resourceCulture);
        
        public static string mainbstgBtnShowLogErro => Properties.Resources.ResourceManager.GetString("mainbstgBtnShowLogErro", resourceCulture);
        
        public static string mainbstgCBMergeOpen => Properties.Resources.ResourceManager.GetString("mainbstgCBMergeOpen", resourceCulture);
        
        public static string mainbstgCBSelectAll => Properties.Resources.ResourceManager.GetString("mainbstgCBSelectAll", resourceCulture);
        
        public static string mainbstgLblProcInfo1 => Properties.Resources.ResourceManager.GetString("mainbstgLblProcInfo1", resourceCulture);
        
        public static string mainbstgLblProcInfo2 => Properties.Resources.ResourceManager.GetString("mainbstgLblProcInfo2", resourceCulture);
        
        public static string mainbstgLinkPrinterProperty => Properties.Resources.ResourceManager.GetString("mainbstgLinkPrinterProperty", resourceCulture);
        
        public static string mainbstgSaveDXFcboDXFType1 => Properties.Resources.ResourceManager.GetString("mainbstgSaveDXFcboDXFType1", resourceCulture);
        
        public static string mainbstgSaveDXFcboDXFType2 => Properties.Resources.ResourceManager.GetString("mainbstgSaveDXFcboDXFType2", resourceCulture);
        
        public static string mainbstgSaveDXFcboDXFType3 => Properties.Resources.ResourceManager.GetString("mainbstgSaveDXFcboDXFType3", resourceCulture);
        
        public static string mainbstgSaveDXFcboDXFType4 => Properties.Resources.ResourceManager.GetString("mainbstgSaveDXFcboDXFType4", resourceCulture);
        
        public static string mainbstgSaveDXFcboTxtBlk => Properties.Resources.ResourceManager.GetString("mainbstgSaveDXFcboTxtBlk", resourceCulture);
        
        public static string mainbstgSaveDXFStatusBar => Properties.Resources.ResourceManager.GetString("mainbstgSaveDXFStatusBar", resourceCulture);
        
        public static string mainbstgTabItemSaveARForm => Properties.Resources.ResourceManager.GetString("mainbstgTabItemSaveARForm", resourceCulture);
        
        public static string mainbstgTabItemSaveDXF => Properties.Resources.ResourceManager.GetString("mainbstgTabItemSaveDXF", resourceCulture);
        
        public static string mainbstgTabItemSaveImage => Properties.Resources.ResourceManager.GetString("mainbstgTabItemSaveImage", resourceCulture);
        
        public static string mainbstgTabItemSaveSTL => Properties.Resources.ResourceManager.GetString("mainbstgTabItemSaveSTL", resourceCulture);
        
        public static string mainbstgTBcboItem4Page => Properties.Resources.ResourceManager.GetString("mainbstgTBcboItem4Page", resourceCulture);
        
        public static string mainbstgTBcboItemLong => Properties.Resources.ResourceManager.GetString("mainbstgTBcboItemLong", resourceCulture);
        
        public static string mainbstgTBcboItemSngPage => Properties.Resources.ResourceManager.GetString("mainbstgTBcboItemSngPage", resourceCulture);
        
        public static string mainbstgTBcboItemVert => Properties.Resources.ResourceManager.GetString("mainbstgTBcboItemVert", resourceCulture);
        
        public static string mainbstgTBExistOpen => Properties.Resources.ResourceManager.GetString("mainbstgTBExistOpen", resourceCulture);
        
        public static string mainbstgTBImgSave => Properties.Resources.ResourceManager.GetString("mainbstgTBImgSave", resourceCulture);
        
        public static string mainbstgTBImgSel => Properties.Resources.ResourceManager.GetString("mainbstgTBImgSel", resourceCulture);
        
        public static string mainbstgTBLatestFile => Properties.Resources.ResourceManager.GetString("mainbstgTBLatestFile", resourceCulture);
        
        public static string mainbstgTBLicenseInfo => Properties.Resources.ResourceManager.GetString("mainbstgTBLicenseInfo", resourceCulture);
        
        public static string mainbstgTBLicenseInfo1 => Properties.Resources.ResourceManager.GetString("mainbstgTBLicenseInfo1", resourceCulture);
        
        public static string mainbstgTBLicenseInfo2 => Properties.Resources.ResourceManager.GetString("mainbstgTBLicenseInfo2", resourceCulture);
        
        public static string mainbstgTBNew => Properties.Resources.ResourceManager.GetString("mainbstgTBNew", resourceCulture);
        
        public static string mainbstgTBNewFile => Properties.Resources.ResourceManager.GetString("mainbstgTBNewFile", resourceCulture);
        
        public static string mainbstgTBOpen => Properties.Resources.ResourceManager.GetString("mainbstgTBOpen", resourceCulture);
        
        public static string mainbstgTBOpenGLInfo => Properties.Resources.ResourceManager.GetString("mainbstgTBOpenGLInfo", resourceCulture);
        
        public static string mainbstgTBOption => Properties.Resources.ResourceManager.GetString("mainbstgTBOption", resourceCulture);
        
        public static string mainbstgTBOtherLInfo1 => Properties.Resources.ResourceManager.GetString("mainbstgTBOtherLInfo1", resourceCulture);
        
        public static string mainbstgTBOtherLInfo2 => Properties.Resources.ResourceManager.GetString("mainbstgTBOtherLInfo2", resourceCulture);
        
        public static string mainbstgTBPaperOrnt => Properties.Resources.ResourceManager.GetString("mainbstgTBPaperOrnt", resourceCulture);
        
        public static string mainbstgTBPrint => Properties.Resources.ResourceManager.GetString("mainbstgTBPrint", resourceCulture);
        
        public static string mainbstgTBPrinter => Properties.Resources.ResourceManager.GetString("mainbstgTBPrinter", resourceCulture);
        
        public static string mainbstgTBPrintLayout => Properties.Resources.ResourceManager.GetString("mainbstgTBPrintLayout", resourceCulture);
        
        public static string mainbstgTBPrintObj => Properties.Resources.ResourceManager.GetString("mainbstgTBPrintObj", resourceCulture);
        
        public static string mainbstgTBPrintWS => Properties.Resources.ResourceManager.GetString("mainbstgTBPrintWS", resourceCulture);
        
        public static string mainbstgTBProdInfo => Properties.Resources.ResourceManager.GetString("mainbstgTBProdInfo", resourceCulture);
        
        public static string mainbstgTBSave2 => Properties.Resources.ResourceManager.GetString("mainbstgTBSave2", resourceCulture);
        
        public static string mainbstgTBSaveAs => Properties.Resources.ResourceManager.GetString("mainbstgTBSaveAs", resourceCulture);
        
        public static string mainbstgTBSetMsg => Properties.Resources.ResourceManager.GetString("mainbstgTBSetMsg", resourceCulture);
        
        public static string mainbstgTBStlInfo1 => Properties.Resources.ResourceManager.GetString("mainbstgTBStlInfo1", resourceCulture);
        
        public static string mainbstgTBStlInfo2 => Properties.Resources.ResourceManager.GetString("mainbstgTBStlInfo2", resourceCulture);
        
        public static string mainbstgTBStlOutRatio => Properties.Resources.ResourceManager.GetString("mainbstgTBStlOutRatio", resourceCulture);
        
        public static string mainbstgTBSystemInfo => Properties.Resources.ResourceManager.GetString("mainbstgTBSystemInfo", resourceCulture);
        
        public static string mainbstgTBUserInfo => Properties.Resources.ResourceManager.GetString("mainbstgTBUserInfo", resourceCulture);
        
        public static string mainbstgTBWndEdit => Properties.Resources.ResourceManager.GetString("mainbstgTBWndEdit", resourceCulture);
        
        public static string mainbstgTIClose => Properties.Resources.ResourceManager.GetString("mainbstgTIClose", resourceCulture);
        
        public static string mainbstgTINew => Properties.Resources.ResourceManager.GetString("mainbstgTINew", resourceCulture);
        
        public static string mainbstgTIOpen => Properties.Resources.ResourceManager.GetString("mainbstgTIOpen", resourceCulture);
        
        public static string mainbstgTIOption => Properties.Resources.ResourceManager.GetString("mainbstgTIOption", resourceCulture);
        
        public static string mainbstgTIPrint => Properties.Resources.ResourceManager.GetString("mainbstgTIPrint", resourceCulture);
        
        public static string mainbstgTIProdInfo => Properties.Resources.ResourceManager.GetString("mainbstgTIProdInfo", resourceCulture);
        
        public static string mainbstgTISaveAs => Properties.Resources.ResourceManager.GetString("mainbstgTISaveAs", resourceCulture);
        
        public static string mainbstgTxtBlkExport => Properties.Resources.ResourceManager.GetString("mainbstgTxtBlkExport", resourceCulture);
        
        public static string mainbstgTxtBlkSaveARFormPC => Properties.Resources.ResourceManager.GetString("mainbstgTxtBlkSaveARFormPC", resourceCulture);
        
        public static string mainbstgTxtBlkSaveARFormPCInfo => Properties.Resources.ResourceManager.GetString("mainbstgTxtBlkSaveARFormPCInfo", resourceCulture);
        
        public static string mainbstgTxtBlkSaveARFormToDevice => Properties.Resources.ResourceManager.GetString("mainbstgTxtBlkSaveARFormToDevice", resourceCulture);
        
        public static string mainbstgTxtBlkSaveDXF => Properties.Resources.ResourceManager.GetString("mainbstgTxtBlkSaveDXF", resourceCulture);
        
        public static string mainbstgTxtBlkSaveSTL => Properties.Resources.ResourceManager.GetString("mainbstgTxtBlkSaveSTL", resourceCulture);
        
        public static string mainbstgTxtBlkSiteModel => Properties.Resources.ResourceManager.GetString("mainbstgTxtBlkSiteModel", resourceCulture);
        
        public static string mainbtnAddFldrFldrName => Properties.Resources.ResourceManager.GetString("mainbtnAddFldrFldrName", resourceCulture);
        
        public static string maincmbStatusBarPersItemModerate => Properties.Resources.ResourceManager.GetString("maincmbStatusBarPersItemModerate", resourceCulture);
        
        public static string maincmbStatusBarPersItemStrong => Properties.Resources.ResourceManager.GetString("maincmbStatusBarPersItemStrong", resourceCulture);
        
        public static string maincmbStatusBarPersItemWeak => Properties.Resources.ResourceManager.GetString("maincmbStatusBarPersItemWeak", resourceCulture);
        
        public static string maincmbStatusBarViewModeActualsize => Properties.Resources.ResourceManager.GetString("maincmbStatusBarViewModeActualsize", resourceCulture);
        
        public static string maincmbStatusBarViewModeDrawing => Properties.Resources.ResourceManager.GetString("maincmbStatusBarViewModeDrawing", resourceCulture);
        
        public static string maincmbStatusBarViewModeWalkthrough => Properties.Resources.ResourceManager.GetString("maincmbStatusBarViewModeWalkthrough", resourceCulture);
        
        public static string maincontextMenuFolderAddDown => Properties.Resources.ResourceManager.GetString("maincontextMenuFolderAddDown", resourceCulture);
        
        public static string maincontextMenuFolderAddUp => Properties.Resources.ResourceManager.GetString("maincontextMenuFolderAddUp", resourceCulture);
        
        public static string maincontextMenuFolderCameraErase => Properties.Resources.ResourceManager.GetString("maincontextMenuFolderCameraErase", resourceCulture);
        
        public static string maincontextMenuFolderCameraRec => Properties.Resources.ResourceManager.GetString("maincontextMenuFolderCameraRec", resourceCulture);
        
        public static string maincontextMenuFolderColorEnable => Properties.Resources.ResourceManager.GetString("maincontextMenuFolderColorEnable", resourceCulture);
        
        public static string maincontextMenuFolderCopy => Properties.Resources.ResourceManager.GetString("maincontextMenuFolderCopy", resourceCulture);
        
        public static string maincontextMenuFolderDelete => Properties.Resources.ResourceManager.GetString("maincontextMenuFolderDelete", resourceCulture);
        
        public static string maincontextMenuFolderVisibleAllFalse => Properties.Resources.ResourceManager.GetString("maincontextMenuFolderVisibleAllFalse", resourceCulture);
        
        public static string maincontextMenuFolderVisibleAllTrue => Properties.Resources.ResourceManager.GetString("maincontextMenuFolderVisibleAllTrue", resourceCulture);
        
        public static string mainDInfoScraddHelp => Properties.Resources.ResourceManager.GetString("mainDInfoScraddHelp", resourceCulture);
        
        public static string mainDInfoScrdiameter => Properties.Resources.ResourceManager.GetString("mainDInfoScrdiameter", resourceCulture);
        
        public static string mainDInfoScrlength => Properties.Resources.ResourceManager.GetString("mainDInfoScrlength", resourceCulture);
        
        public static string mainDInfoScrobjCnt => Properties.Resources.ResourceManager.GetString("mainDInfoScrobjCnt", resourceCulture);
        
        public static string mainDInfoScrrefPrice => Properties.Resources.ResourceManager.GetString("mainDInfoScrrefPrice", resourceCulture);
        
        public static string mainDInfoScrrefPriceless => Properties.Resources.ResourceManager.GetString("mainDInfoScrrefPriceless", resourceCulture);
        
        public static string mainDInfoScrthikness => Properties.Resources.ResourceManager.GetString("mainDInfoScrthikness", resourceCulture);
        
        public static string mainDInfoScrweight => Properties.Resources.ResourceManager.GetString("mainDInfoScrweight", resourceCulture);
        
        public static string mainDIYlabelWireMeshD => Properties.Resources.ResourceManager.GetString("mainDIYlabelWireMeshD", resourceCulture);
        
        public static string mainDIYlabelWireMeshP1 => Properties.Resources.ResourceManager.GetString("mainDIYlabelWireMeshP1", resourceCulture);
        
        public static string mainDIYlabelWireMeshP2 => Properties.Resources.ResourceManager.GetString("mainDIYlabelWireMeshP2", resourceCulture);
        
        public static string mainDIYlabelWireMeshTtipText => Properties.Resources.ResourceManager.GetString("mainDIYlabelWireMeshTtipText", resourceCulture);
        
        public static string mainDIYlabelWireMeshTtipTitile => Properties.Resources.ResourceManager.GetString("mainDIYlabelWireMeshTtipTitile", resourceCulture);
        
        public static string maindlgFilterbmp => Properties.Resources.ResourceManager.GetString("maindlgFilterbmp", resourceCulture);
        
        public static string maindlgFilterjpeg => Properties.Resources.ResourceManager.GetString("maindlgFilterjpeg", resourceCulture);
        
        public static string maindlgFilterOpenImage => Properties.Resources.ResourceManager.GetString("maindlgFilterOpenImage", resourceCulture);
        
        public static string maindlgFilterpng => Properties.Resources.ResourceManager.GetString("maindlgFilterpng", resourceCulture);
        
        public static string maindlgFilterSaveStlAs => Properties.Resources.ResourceManager.GetString("maindlgFilterSaveStlAs", resourceCulture);
        
        public static string maindlgFiltertiff => Properties.Resources.ResourceManager.GetString("maindlgFiltertiff", resourceCulture);
        
        public static string maindlgTtlSaveAs => Properties.Resources.ResourceManager.GetString("maindlgTtlSaveAs", resourceCulture);
        
        public static string maindlgTtlSaveImageAs => Properties.Resources.ResourceManager.GetString("maindlgTtlSaveImageAs", resourceCulture);
        
        public static string maindlgTtlSaveStlAs => Properties.Resources.ResourceManager.GetString("maindlgTtlSaveStlAs", resourceCulture);
        
        public static string mainExecuteSizeSnapsnap => Properties.Resources.ResourceManager.GetString("mainExecuteSizeSnapsnap", resourceCulture);
        
        public static string mainExmsgFileLoadProb => Properties.Resources.ResourceManager.GetString("mainExmsgFileLoadProb", resourceCulture);
        
        public static string mainFormatChange => Properties.Resources.ResourceManager.GetString("mainFormatChange", resourceCulture);
        
        public static string mainFormatChanging => Properties.Resources.ResourceManager.GetString("mainFormatChanging", resourceCulture);
        
        public static string mainGalMeshSelectionCngmOther => Properties.Resources.ResourceManager.GetString("mainGalMeshSelectionCngmOther", resourceCulture);
        
        public static string mainGalSelectionCngmCylinder => Properties.Resources.ResourceManager.GetString("mainGalSelectionCngmCylinder", resourceCulture);
        
        public static string mainGalSelectionCngmDiyMat => Properties.Resources.ResourceManager.GetString("mainGalSelectionCngmDiyMat", resourceCulture);
        
        public static string mainGalSelectionCngmLumber => Properties.Resources.ResourceManager.GetString("mainGalSelectionCngmLumber", resourceCulture);
        
        public static string mainGalSelectionCngmPboard => Properties.Resources.ResourceManager.GetString("mainGalSelectionCngmPboard", resourceCulture);
        
        public static string mainGalSelectionCngmPlywood => Properties.Resources.ResourceManager.GetString("mainGalSelectionCngmPlywood", resourceCulture);
        
        public static string mainGalSelectionCngmRBoard => Properties.Resources.ResourceManager.GetString("mainGalSelectionCngmRBoard", resourceCulture);
        
        public static string mainglControl1_MouseDownResetMsg => Properties.Resources.ResourceManager.GetString("mainglControl1_MouseDownResetMsg", resourceCulture);
        
        public static string mainglctrlMDnsLength => Properties.Resources.ResourceManager.GetString("mainglctrlMDnsLength", resourceCulture);
        
        public static string mainglctrlMDnsThickNess => Properties.Resources.ResourceManager.GetString("mainglctrlMDnsThickNess", resourceCulture);
        
        public static string mainglctrlMDnsWidth => Properties.Resources.ResourceManager.GetString("mainglctrlMDnsWidth", resourceCulture);
        
        public static string mainglctrlMDnxRot => Properties.Resources.ResourceManager.GetString("mainglctrlMDnxRot", resourceCulture);
        
        public static string mainglctrlMDnyRot => Properties.Resources.ResourceManager.GetString("mainglctrlMDnyRot", resourceCulture);
        
        public static string mainglctrlMDnzRot => Properties.Resources.ResourceManager.GetString("mainglctrlMDnzRot", resourceCulture);
        
        public static string mainGrpEdit => Properties.Resources.ResourceManager.GetString("mainGrpEdit", resourceCulture);
        
        public static string mainHeadrbnButtonSave => Properties.Resources.ResourceManager.GetString("mainHeadrbnButtonSave", resourceCulture);
        
        public static string mainInvalidInputMsg => Properties.Resources.ResourceManager.GetString("mainInvalidInputMsg", resourceCulture);
        
        public static string mainmanipulatorInfoCutDegree => Properties.Resources.ResourceManager.GetString("mainmanipulatorInfoCutDegree", resourceCulture);
        
        public static string mainmdlMovemove => Properties.Resources.ResourceManager.GetString("mainmdlMovemove", resourceCulture);
        
        public static string mainmdlMovemove1 => Properties.Resources.ResourceManager.GetString("mainmdlMovemove1", resourceCulture);
        
        public static string mainmdlRotxRot => Properties.Resources.ResourceManager.GetString("mainmdlRotxRot", resourceCulture);
        
        public static string mainmdlRotyRot => Properties.Resources.ResourceManager.GetString("mainmdlRotyRot", resourceCulture);
        
        public static string mainmdlRotzRot => Properties.Resources.ResourceManager.GetString("mainmdlRotzRot", resourceCulture);
        
        public static string mainMenuaddObjbuttonStandardAddTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjbuttonStandardAddTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjbuttonStandardSaveTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjbuttonStandardSaveTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjEditbuttonDiyMatCustomAddTtipTtl => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditbuttonDiyMatCustomAddTtipTtl", resourceCulture);
        
        public static string mainMenuaddObjEditbuttonDiyMatCustomAddTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditbuttonDiyMatCustomAddTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjEditbuttonPolygonImageCaptureTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditbuttonPolygonImageCaptureTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjEditbuttonPolygonImageDeleteTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditbuttonPolygonImageDeleteTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjEditbuttonPolygonImageSelectTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditbuttonPolygonImageSelectTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjEditbuttonPolygonInportAddTtipTtl => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditbuttonPolygonInportAddTtipTtl", resourceCulture);
        
        public static string mainMenuaddObjEditbuttonPolygonInportAddTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditbuttonPolygonInportAddTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjEditbuttonPolygonInportTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditbuttonPolygonInportTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjEditbuttonStandardCopyTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditbuttonStandardCopyTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjEditbuttonStandardMaterialUpdateTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditbuttonStandardMaterialUpdateTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjEditbuttonStandardPropertyUpdateTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditbuttonStandardPropertyUpdateTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjEditbuttonStandarImageDeleteTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditbuttonStandarImageDeleteTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjEditbuttonStandarImageSelectTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditbuttonStandarImageSelectTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjEditbuttonStdEditStdAddTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditbuttonStdEditStdAddTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjEditbuttonStdEditTypeAddTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditbuttonStdEditTypeAddTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjEditbuttonStndardDelTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditbuttonStndardDelTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjEditbuttonStndardDownTtipTtl => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditbuttonStndardDownTtipTtl", resourceCulture);
        
        public static string mainMenuaddObjEditbuttonStndardDownTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditbuttonStndardDownTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjEditbuttonStndardUpTtipTtl => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditbuttonStndardUpTtipTtl", resourceCulture);
        
        public static string mainMenuaddObjEditbuttonStndardUpTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditbuttonStndardUpTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjEditDIYbuttonDiyMatCustomAdd => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditDIYbuttonDiyMatCustomAdd", resourceCulture);
        
        public static string mainMenuaddObjEditDIYgrpDiyMatPropertyHeader => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditDIYgrpDiyMatPropertyHeader", resourceCulture);
        
        public static string mainMenuaddObjEditDIYlblDiyMatPropertycolor => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditDIYlblDiyMatPropertycolor", resourceCulture);
        
        public static string mainMenuaddObjEditDIYlblDiyMatPropertyName => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditDIYlblDiyMatPropertyName", resourceCulture);
        
        public static string mainMenuaddObjEditDIYlblDiyMatPropertyRefl => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditDIYlblDiyMatPropertyRefl", resourceCulture);
        
        public static string mainMenuaddObjEditDIYlblDiyMatPropertyTrans => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditDIYlblDiyMatPropertyTrans", resourceCulture);
        
        public static string mainMenuaddObjEditDIYtextDiyMatName => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditDIYtextDiyMatName", resourceCulture);
        
        public static string mainMenuaddObjEditDIYtextDiyMatNameTtipTtl => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditDIYtextDiyMatNameTtipTtl", resourceCulture);
        
        public static string mainMenuaddObjEditDIYtextDiyMatNameTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditDIYtextDiyMatNameTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjEditdropdownButtonDiyMatColorTtipTtl => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditdropdownButtonDiyMatColorTtipTtl", resourceCulture);
        
        public static string mainMenuaddObjEditdropdownButtonDiyMatColorTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditdropdownButtonDiyMatColorTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjEditdropdownButtonPolygonColorTtipTtl => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditdropdownButtonPolygonColorTtipTtl", resourceCulture);
        
        public static string mainMenuaddObjEditdropdownButtonPolygonColorTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditdropdownButtonPolygonColorTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjEditOhterbuttonPolygonImageCapture => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditOhterbuttonPolygonImageCapture", resourceCulture);
        
        public static string mainMenuaddObjEditOhterbuttonPolygonImageDefault => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditOhterbuttonPolygonImageDefault", resourceCulture);
        
        public static string mainMenuaddObjEditOhterbuttonPolygonImageSelect => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditOhterbuttonPolygonImageSelect", resourceCulture);
        
        public static string mainMenuaddObjEditOhterbuttonPolygonImport => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditOhterbuttonPolygonImport", resourceCulture);
        
        public static string mainMenuaddObjEditOhterbuttonPolygonImportAdd => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditOhterbuttonPolygonImportAdd", resourceCulture);
        
        public static string mainMenuaddObjEditOhtergrpOtherOrigDataAxis => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditOhtergrpOtherOrigDataAxis", resourceCulture);
        
        public static string mainMenuaddObjEditOhtergrpOtherOrigDataUnit => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditOhtergrpOtherOrigDataUnit", resourceCulture);
        
        public static string mainMenuaddObjEditOhtergrpOtherOrigDataXAxis => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditOhtergrpOtherOrigDataXAxis", resourceCulture);
        
        public static string mainMenuaddObjEditOhtergrpOtherOrigDataYAxis => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditOhtergrpOtherOrigDataYAxis", resourceCulture);
        
        public static string mainMenuaddObjEditOhtergrpOtherOrigDataZAxis => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditOhtergrpOtherOrigDataZAxis", resourceCulture);
        
        public static string mainMenuaddObjEditOhtergrpotherPartsHeader => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditOhtergrpotherPartsHeader", resourceCulture);
        
        public static string mainMenuaddObjEditOhterlabelPolygonImage => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditOhterlabelPolygonImage", resourceCulture);
        
        public static string mainMenuaddObjEditOhterlabelPolygonNameTitle => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditOhterlabelPolygonNameTitle", resourceCulture);
        
        public static string mainMenuaddObjEditOhterlblPartsPropertycolor => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditOhterlblPartsPropertycolor", resourceCulture);
        
        public static string mainMenuaddObjEditOhterlblPartsPropertyTrans => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditOhterlblPartsPropertyTrans", resourceCulture);
        
        public static string mainMenuaddObjEditOhterlblPartsRefl => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditOhterlblPartsRefl", resourceCulture);
        
        public static string mainMenuaddObjEditOhtertextboxPolygonName => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditOhtertextboxPolygonName", resourceCulture);
        
        public static string mainMenuaddObjEditStdbuttonStandardMaterialUpdate => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdbuttonStandardMaterialUpdate", resourceCulture);
        
        public static string mainMenuaddObjEditStdbuttonStandardPropertyUpdate => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdbuttonStandardPropertyUpdate", resourceCulture);
        
        public static string mainMenuaddObjEditStdbuttonStandarImageDefault => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdbuttonStandarImageDefault", resourceCulture);
        
        public static string mainMenuaddObjEditStdbuttonStandarImageSelect => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdbuttonStandarImageSelect", resourceCulture);
        
        public static string mainMenuaddObjEditStdgroupBoxMaterialStandardHeader => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdgroupBoxMaterialStandardHeader", resourceCulture);
        
        public static string mainMenuaddObjEditStdlabelStandardImage => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdlabelStandardImage", resourceCulture);
        
        public static string mainMenuaddObjEditStdLblMatAddDraw => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdLblMatAddDraw", resourceCulture);
        
        public static string mainMenuaddObjEditStdLblMatSearch => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdLblMatSearch", resourceCulture);
        
        public static string mainMenuaddObjEditStdlblMatStdName => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdlblMatStdName", resourceCulture);
        
        public static string mainMenuaddObjEditStdlblMatstdTexture => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdlblMatstdTexture", resourceCulture);
        
        public static string mainMenuaddObjEditStdlblNewKind => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdlblNewKind", resourceCulture);
        
        public static string mainMenuaddObjEditStdlblstdCopy => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdlblstdCopy", resourceCulture);
        
        public static string mainMenuaddObjEditStdlblstdDelete => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdlblstdDelete", resourceCulture);
        
        public static string mainMenuaddObjEditStdlblStdMatKindColor => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdlblStdMatKindColor", resourceCulture);
        
        public static string mainMenuaddObjEditStdlblStdNew => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdlblStdNew", resourceCulture);
        
        public static string mainMenuaddObjEditStdstdMatKindCboItemStdcolor => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdstdMatKindCboItemStdcolor", resourceCulture);
        
        public static string mainMenuaddObjEditStdstdMatKindCboItemStdHinoki => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdstdMatKindCboItemStdHinoki", resourceCulture);
        
        public static string mainMenuaddObjEditStdstdMatKindCboItemStdOther => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdstdMatKindCboItemStdOther", resourceCulture);
        
        public static string mainMenuaddObjEditStdstdMatKindCboItemStdRedCeder => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdstdMatKindCboItemStdRedCeder", resourceCulture);
        
        public static string mainMenuaddObjEditStdstdMatKindCboItemStdtsugi => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdstdMatKindCboItemStdtsugi", resourceCulture);
        
        public static string mainMenuaddObjEditStdstdMatKindCboItemStdUlin => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdstdMatKindCboItemStdUlin", resourceCulture);
        
        public static string mainMenuaddObjEditStdtxtMatKind => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEditStdtxtMatKind", resourceCulture);
        
        public static string mainMenuaddObjEdittextboxPolygonNameTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjEdittextboxPolygonNameTxt", resourceCulture);
        
        public static string mainMenuaddObjlblLengthwithUnit => Properties.Resources.ResourceManager.GetString("mainMenuaddObjlblLengthwithUnit", resourceCulture);
        
        public static string mainMenuaddObjlblPricewithCurrency => Properties.Resources.ResourceManager.GetString("mainMenuaddObjlblPricewithCurrency", resourceCulture);
        
        public static string mainMenuaddObjlblThicknessWithUnit => Properties.Resources.ResourceManager.GetString("mainMenuaddObjlblThicknessWithUnit", resourceCulture);
        
        public static string mainMenuaddObjlblWeightwithUnit => Properties.Resources.ResourceManager.GetString("mainMenuaddObjlblWeightwithUnit", resourceCulture);
        
        public static string mainMenuaddObjlblWidthWithUnit => Properties.Resources.ResourceManager.GetString("mainMenuaddObjlblWidthWithUnit", resourceCulture);
        
        public static string mainMenuaddObjtextboxPolygonNameTtipTtl => Properties.Resources.ResourceManager.GetString("mainMenuaddObjtextboxPolygonNameTtipTtl", resourceCulture);
        
        public static string mainMenuaddObjtextboxPolygonNameTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjtextboxPolygonNameTtipTxt", resourceCulture);
        
        public static string mainMenuaddObjToggleButtonStandardEditModeTtipTxt => Properties.Resources.ResourceManager.GetString("mainMenuaddObjToggleButtonStandardEditModeTtipTxt", resourceCulture);
        
        public static string mainmenuBtnTtipTtlDefrection => Properties.Resources.ResourceManager.GetString("mainmenuBtnTtipTtlDefrection", resourceCulture);
        
        public static string mainmenuBtnTtipTxtDefrection => Properties.Resources.ResourceManager.GetString("mainmenuBtnTtipTxtDefrection", resourceCulture);
        
        public static string mainmenucbDeflectionWoodSpecies1 => Properties.Resources.ResourceManager.GetString("mainmenucbDeflectionWoodSpecies1", resourceCulture);
        
        public static string mainmenucbDeflectionWoodSpecies10 => Properties.Resources.ResourceManager.GetString("mainmenucbDeflectionWoodSpecies10", resourceCulture);
        
        public static string mainmenucbDeflectionWoodSpecies11 => Properties.Resources.ResourceManager.GetString("mainmenucbDeflectionWoodSpecies11", resourceCulture);
        
        public static string mainmenucbDeflectionWoodSpecies12 => Properties.Resources.ResourceManager.GetString("mainmenucbDeflectionWoodSpecies12", resourceCulture);
        
        public static string mainmenucbDeflectionWoodSpecies13 => Properties.Resources.ResourceManager.GetString("mainmenucbDeflectionWoodSpecies13", resourceCulture);
        
        public static string mainmenucbDeflectionWoodSpecies2 => Properties.Resources.ResourceManager.GetString("mainmenucbDeflectionWoodSpecies2", resourceCulture);
        
        public static string mainmenucbDeflectionWoodSpecies3 => Properties.Resources.ResourceManager.GetString("mainmenucbDeflectionWoodSpecies3", resourceCulture);
        
        public static string mainmenucbDeflectionWoodSpecies4 => Properties.Resources.ResourceManager.GetString("mainmenucbDeflectionWoodSpecies4", resourceCulture);
        
        public static string mainmenucbDeflectionWoodSpecies5 => Properties.Resources.ResourceManager.GetString("mainmenucbDeflectionWoodSpecies5", resourceCulture);
        
        public static string mainmenucbDeflectionWoodSpecies6 => Properties.Resources.ResourceManager.GetString("mainmenucbDeflectionWoodSpecies6", resourceCulture);
        
        public static string mainmenucbDeflectionWoodSpecies7 => Properties.Resources.ResourceManager.GetString("mainmenucbDeflectionWoodSpecies7", resourceCulture);
        
        public static string mainmenucbDeflectionWoodSpecies8 => Properties.Resources.ResourceManager.GetString("mainmenucbDeflectionWoodSpecies8", resourceCulture);
        
        public static string mainmenucbDeflectionWoodSpecies9 => Properties.Resources.ResourceManager.GetString("mainmenucbDeflectionWoodSpecies9", resourceCulture);
    }
}
