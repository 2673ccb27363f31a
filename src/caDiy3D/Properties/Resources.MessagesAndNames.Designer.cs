namespace caDiy3D.Properties {

    public partial class Resources {

        public static string _2objectsplashbwProgressMsgRun => Properties.Resources.ResourceManager.GetString("_2objectsplashbwProgressMsgRun", resourceCulture);

        public static string _2xobjectsplashlabelMsgCtn => Properties.Resources.ResourceManager.GetString("_2xobjectsplashlabelMsgCtn", resourceCulture);

        public static string _2xStandardManagerExmsgLoadFileRead => Properties.Resources.ResourceManager.GetString("_2xStandardManagerExmsgLoadFileRead", resourceCulture);

        public static string _2xUtility_ApprovalInfo => Properties.Resources.ResourceManager.GetString("_2xUtility_ApprovalInfo", resourceCulture);

        public static string _2xUtility_ApprovalSoft => Properties.Resources.ResourceManager.GetString("_2xUtility_ApprovalSoft", resourceCulture);

        public static string _2xUtility_InstallVersion => Properties.Resources.ResourceManager.GetString("_2xUtility_InstallVersion", resourceCulture);

        public static string _2xUtility_InvalidCharacters_ID => Properties.Resources.ResourceManager.GetString("_2xUtility_InvalidCharacters_ID", resourceCulture);

        public static string _2xUtility_InvalidCharacters_Key => Properties.Resources.ResourceManager.GetString("_2xUtility_InvalidCharacters_Key", resourceCulture);

        public static string _2xUtility_SoftVersionInfo => Properties.Resources.ResourceManager.GetString("_2xUtility_SoftVersionInfo", resourceCulture);

        public static string _2xUtility_TimeLimitLicense => Properties.Resources.ResourceManager.GetString("_2xUtility_TimeLimitLicense", resourceCulture);

        public static string _2xUtility_UPG_Common => Properties.Resources.ResourceManager.GetString("_2xUtility_UPG_Common", resourceCulture);

        public static string _2xUtility_UPG_Ver1_Ver2 => Properties.Resources.ResourceManager.GetString("_2xUtility_UPG_Ver1_Ver2", resourceCulture);

        public static string appHandleImproperlyMsg => Properties.Resources.ResourceManager.GetString("appHandleImproperlyMsg", resourceCulture);

        public static string appmsgrunning => Properties.Resources.ResourceManager.GetString("appmsgrunning", resourceCulture);

        public static string CutListManagerMoveMsg => Properties.Resources.ResourceManager.GetString("CutListManagerMoveMsg", resourceCulture);

        public static string CutListManagerMoveMsgTtl => Properties.Resources.ResourceManager.GetString("CutListManagerMoveMsgTtl", resourceCulture);

        public static string DiyMaterialThickness => Properties.Resources.ResourceManager.GetString("DiyMaterialThickness", resourceCulture);

        public static string DiyMeshMesh_Hh => Properties.Resources.ResourceManager.GetString("DiyMeshMesh_Hh", resourceCulture);

        public static string DiyMeshName => Properties.Resources.ResourceManager.GetString("DiyMeshName", resourceCulture);

        public static string DiyMeshPipeMesh_Wh => Properties.Resources.ResourceManager.GetString("DiyMeshPipeMesh_Wh", resourceCulture);

        public static string DiyMeshPitchName => Properties.Resources.ResourceManager.GetString("DiyMeshPitchName", resourceCulture);

        public static string DrawObj_Angle_f1 => Properties.Resources.ResourceManager.GetString("DrawObj_Angle_f1", resourceCulture);

        public static string DrawObj_Length_f2 => Properties.Resources.ResourceManager.GetString("DrawObj_Length_f2", resourceCulture);

        public static string DrawObj_MoldAdapt_notlength => Properties.Resources.ResourceManager.GetString("DrawObj_MoldAdapt_notlength", resourceCulture);

        public static string EditStdcboItemGLTmbr => Properties.Resources.ResourceManager.GetString("EditStdcboItemGLTmbr", resourceCulture);

        public static string EditStdcboItemIronA => Properties.Resources.ResourceManager.GetString("EditStdcboItemIronA", resourceCulture);

        public static string EditStdcboItemKimoku => Properties.Resources.ResourceManager.GetString("EditStdcboItemKimoku", resourceCulture);

        public static string EditStdcboItemPlastic => Properties.Resources.ResourceManager.GetString("EditStdcboItemPlastic", resourceCulture);

        public static string EditStdCboItemsNashi => Properties.Resources.ResourceManager.GetString("EditStdCboItemsNashi", resourceCulture);

        public static string EditStdcboItemVeneer => Properties.Resources.ResourceManager.GetString("EditStdcboItemVeneer", resourceCulture);

        public static string glCtrlMouseMoveCapture => Properties.Resources.ResourceManager.GetString("glCtrlMouseMoveCapture", resourceCulture);

        public static string grpdiyMatAlumiAngle => Properties.Resources.ResourceManager.GetString("grpdiyMatAlumiAngle", resourceCulture);

        public static string grpdiyMatAlumiChannel => Properties.Resources.ResourceManager.GetString("grpdiyMatAlumiChannel", resourceCulture);

        public static string grpdiyMatAlumiFlatbar => Properties.Resources.ResourceManager.GetString("grpdiyMatAlumiFlatbar", resourceCulture);

        public static string grpdiyMatAlumiPipe => Properties.Resources.ResourceManager.GetString("grpdiyMatAlumiPipe", resourceCulture);

        public static string grpDiyMatMetalNet => Properties.Resources.ResourceManager.GetString("grpDiyMatMetalNet", resourceCulture);

        public static string grpdiyMatSteel_c => Properties.Resources.ResourceManager.GetString("grpdiyMatSteel_c", resourceCulture);

        public static string grpdiyMatSteel_h => Properties.Resources.ResourceManager.GetString("grpdiyMatSteel_h", resourceCulture);

        public static string grpdiyMatSteel_t => Properties.Resources.ResourceManager.GetString("grpdiyMatSteel_t", resourceCulture);

        public static string grpdiyMatSteelAngle => Properties.Resources.ResourceManager.GetString("grpdiyMatSteelAngle", resourceCulture);

        public static string grpdiyMatSteelFlatbar => Properties.Resources.ResourceManager.GetString("grpdiyMatSteelFlatbar", resourceCulture);

        public static string grpdiyMatSteelPipe => Properties.Resources.ResourceManager.GetString("grpdiyMatSteelPipe", resourceCulture);

        public static string grpdiyMatWaveBoard => Properties.Resources.ResourceManager.GetString("grpdiyMatWaveBoard", resourceCulture);

        public static string inoutOpenFilter => Properties.Resources.ResourceManager.GetString("inoutOpenFilter", resourceCulture);

        public static string lcnmianNotRegist => Properties.Resources.ResourceManager.GetString("lcnmianNotRegist", resourceCulture);

        public static string mainbtnDirectCall => Properties.Resources.ResourceManager.GetString("mainbtnDirectCall", resourceCulture);

        public static string mainCamPresetBack => Properties.Resources.ResourceManager.GetString("mainCamPresetBack", resourceCulture);

        public static string mainCamPresetBottom => Properties.Resources.ResourceManager.GetString("mainCamPresetBottom", resourceCulture);

        public static string mainCamPresetFront => Properties.Resources.ResourceManager.GetString("mainCamPresetFront", resourceCulture);

        public static string mainCamPresetLeft => Properties.Resources.ResourceManager.GetString("mainCamPresetLeft", resourceCulture);

        public static string mainCamPresetRight => Properties.Resources.ResourceManager.GetString("mainCamPresetRight", resourceCulture);

        public static string mainCamPresetTop => Properties.Resources.ResourceManager.GetString("mainCamPresetTop", resourceCulture);

        public static string MainCopyDivMark => Properties.Resources.ResourceManager.GetString("MainCopyDivMark", resourceCulture);

        public static string mainFldrName => Properties.Resources.ResourceManager.GetString("mainFldrName", resourceCulture);

        public static string mainFldrNameAppend => Properties.Resources.ResourceManager.GetString("mainFldrNameAppend", resourceCulture);

        public static string mainFolderTexturesCylinder => Properties.Resources.ResourceManager.GetString("mainFolderTexturesCylinder", resourceCulture);

        public static string mainFolderTexturesLumber => Properties.Resources.ResourceManager.GetString("mainFolderTexturesLumber", resourceCulture);

        public static string mainFolderTexturesPineBoard => Properties.Resources.ResourceManager.GetString("mainFolderTexturesPineBoard", resourceCulture);

        public static string mainFolderTexturesPlyWood => Properties.Resources.ResourceManager.GetString("mainFolderTexturesPlyWood", resourceCulture);

        public static string mainFolderTexturesRoundBoard => Properties.Resources.ResourceManager.GetString("mainFolderTexturesRoundBoard", resourceCulture);

        public static string mainIconColorOff => Properties.Resources.ResourceManager.GetString("mainIconColorOff", resourceCulture);

        public static string mainIconColorOn => Properties.Resources.ResourceManager.GetString("mainIconColorOn", resourceCulture);

        public static string mainMenuLineGroup => Properties.Resources.ResourceManager.GetString("mainMenuLineGroup", resourceCulture);

        public static string mainmsgLanguageChange => Properties.Resources.ResourceManager.GetString("mainmsgLanguageChange", resourceCulture);

        public static string mainmsgOpenGlVersionMismatch => Properties.Resources.ResourceManager.GetString("mainmsgOpenGlVersionMismatch", resourceCulture);

        public static string mainMsgPrintScreenKey_Push => Properties.Resources.ResourceManager.GetString("mainMsgPrintScreenKey_Push", resourceCulture);

        public static string mainmsgPrintselObject => Properties.Resources.ResourceManager.GetString("mainmsgPrintselObject", resourceCulture);

        public static string mainmsgPutFigCopyNoObject => Properties.Resources.ResourceManager.GetString("mainmsgPutFigCopyNoObject", resourceCulture);

        public static string mainmsgrbnButtonEditDelete => Properties.Resources.ResourceManager.GetString("mainmsgrbnButtonEditDelete", resourceCulture);

        public static string mainmsgTtlConf => Properties.Resources.ResourceManager.GetString("mainmsgTtlConf", resourceCulture);

        public static string mainmsgTtlDeflaction => Properties.Resources.ResourceManager.GetString("mainmsgTtlDeflaction", resourceCulture);

        public static string mainmsgTtlFldrCheck => Properties.Resources.ResourceManager.GetString("mainmsgTtlFldrCheck", resourceCulture);

        public static string mainobj3dConstmaterialname => Properties.Resources.ResourceManager.GetString("mainobj3dConstmaterialname", resourceCulture);

        public static string mainPartsAddComboItemnewgenre => Properties.Resources.ResourceManager.GetString("mainPartsAddComboItemnewgenre", resourceCulture);

        public static string mainPrinterSettingError => Properties.Resources.ResourceManager.GetString("mainPrinterSettingError", resourceCulture);

        public static string mainrbnButtonHelpPDFOpenFailedMsg => Properties.Resources.ResourceManager.GetString("mainrbnButtonHelpPDFOpenFailedMsg", resourceCulture);

        public static string mainRbtPlayAutoClick => Properties.Resources.ResourceManager.GetString("mainRbtPlayAutoClick", resourceCulture);

        public static string mainSaveCnfBtnCancel => Properties.Resources.ResourceManager.GetString("mainSaveCnfBtnCancel", resourceCulture);

        public static string mainSaveCnfBtnNo => Properties.Resources.ResourceManager.GetString("mainSaveCnfBtnNo", resourceCulture);

        public static string mainSaveCnfBtnYes => Properties.Resources.ResourceManager.GetString("mainSaveCnfBtnYes", resourceCulture);

        public static string mainSaveCnfSaveCnf => Properties.Resources.ResourceManager.GetString("mainSaveCnfSaveCnf", resourceCulture);

        public static string mainSaveCnfUpdCnf => Properties.Resources.ResourceManager.GetString("mainSaveCnfUpdCnf", resourceCulture);

        public static string mainSetSysInfoRenderer => Properties.Resources.ResourceManager.GetString("mainSetSysInfoRenderer", resourceCulture);

        public static string mainSetSysInfoShdLngVer => Properties.Resources.ResourceManager.GetString("mainSetSysInfoShdLngVer", resourceCulture);

        public static string mainSetSysInfoVendor => Properties.Resources.ResourceManager.GetString("mainSetSysInfoVendor", resourceCulture);

        public static string mainSetSysInfoVersion => Properties.Resources.ResourceManager.GetString("mainSetSysInfoVersion", resourceCulture);

        public static string mainSetUserInfolicenseKey => Properties.Resources.ResourceManager.GetString("mainSetUserInfolicenseKey", resourceCulture);

        public static string mainSetUserInfomailAdd => Properties.Resources.ResourceManager.GetString("mainSetUserInfomailAdd", resourceCulture);

        public static string mainSetUserInfoMsgRegistered => Properties.Resources.ResourceManager.GetString("mainSetUserInfoMsgRegistered", resourceCulture);

        public static string mainSetUserInfoUsrName => Properties.Resources.ResourceManager.GetString("mainSetUserInfoUsrName", resourceCulture);

        public static string mainsPnlFldrTtipTtlCameraAdd => Properties.Resources.ResourceManager.GetString("mainsPnlFldrTtipTtlCameraAdd", resourceCulture);

        public static string mainsPnlFldrTtipTtlCameraDel => Properties.Resources.ResourceManager.GetString("mainsPnlFldrTtipTtlCameraDel", resourceCulture);

        public static string mainsPnlFldrTtipTtlColorOffObject => Properties.Resources.ResourceManager.GetString("mainsPnlFldrTtipTtlColorOffObject", resourceCulture);

        public static string mainsPnlFldrTtipTtlColorOnObject => Properties.Resources.ResourceManager.GetString("mainsPnlFldrTtipTtlColorOnObject", resourceCulture);

        public static string mainsPnlFldrTtipTxtCameraAdd => Properties.Resources.ResourceManager.GetString("mainsPnlFldrTtipTxtCameraAdd", resourceCulture);

        public static string mainsPnlFldrTtipTxtCameraDel => Properties.Resources.ResourceManager.GetString("mainsPnlFldrTtipTxtCameraDel", resourceCulture);

        public static string mainsPnlFldrTtipTxtColorOffObject => Properties.Resources.ResourceManager.GetString("mainsPnlFldrTtipTxtColorOffObject", resourceCulture);

        public static string mainsPnlFldrTtipTxtColorOnObject => Properties.Resources.ResourceManager.GetString("mainsPnlFldrTtipTxtColorOnObject", resourceCulture);

        public static string mainStdEditCheckLargerThickness => Properties.Resources.ResourceManager.GetString("mainStdEditCheckLargerThickness", resourceCulture);

        public static string mainStdPathInStd => Properties.Resources.ResourceManager.GetString("mainStdPathInStd", resourceCulture);

        public static string mainSteelMaterial_Hh => Properties.Resources.ResourceManager.GetString("mainSteelMaterial_Hh", resourceCulture);

        public static string mainSteelMaterial_mm => Properties.Resources.ResourceManager.GetString("mainSteelMaterial_mm", resourceCulture);

        public static string mainSteelMaterial_Wh => Properties.Resources.ResourceManager.GetString("mainSteelMaterial_Wh", resourceCulture);

        public static string mainSteelMaterialpipe_Hh => Properties.Resources.ResourceManager.GetString("mainSteelMaterialpipe_Hh", resourceCulture);

        public static string mainSteelMaterialpipe_Wh => Properties.Resources.ResourceManager.GetString("mainSteelMaterialpipe_Wh", resourceCulture);

        public static string mainStrMarkDirSep => Properties.Resources.ResourceManager.GetString("mainStrMarkDirSep", resourceCulture);

        public static string mainTabObjectHeaderObjRep => Properties.Resources.ResourceManager.GetString("mainTabObjectHeaderObjRep", resourceCulture);

        public static string mainValueLarger10mMsg => Properties.Resources.ResourceManager.GetString("mainValueLarger10mMsg", resourceCulture);

        public static string mainWBStr1 => Properties.Resources.ResourceManager.GetString("mainWBStr1", resourceCulture);

        public static string mainWBStr2 => Properties.Resources.ResourceManager.GetString("mainWBStr2", resourceCulture);

        public static string mainwindowpdfDlgTitle => Properties.Resources.ResourceManager.GetString("mainwindowpdfDlgTitle", resourceCulture);

        public static string mainwindowprogressWindowTitle => Properties.Resources.ResourceManager.GetString("mainwindowprogressWindowTitle", resourceCulture);

        public static string mainwindowprogressWindowTxt => Properties.Resources.ResourceManager.GetString("mainwindowprogressWindowTxt", resourceCulture);

        public static string MainWindowscreenMsgProc1 => Properties.Resources.ResourceManager.GetString("MainWindowscreenMsgProc1", resourceCulture);

        public static string MainWindowscreenMsgProc2 => Properties.Resources.ResourceManager.GetString("MainWindowscreenMsgProc2", resourceCulture);

        public static string MainWindowStandardConstCopySuffix => Properties.Resources.ResourceManager.GetString("MainWindowStandardConstCopySuffix", resourceCulture);

        public static string MainWindowStandardConstNewKind => Properties.Resources.ResourceManager.GetString("MainWindowStandardConstNewKind", resourceCulture);

        public static string MainWindowStandarddiamete => Properties.Resources.ResourceManager.GetString("MainWindowStandarddiamete", resourceCulture);

        public static string MainWindowStandarddiyConstMatCustomSteel => Properties.Resources.ResourceManager.GetString("MainWindowStandarddiyConstMatCustomSteel", resourceCulture);

        public static string MainWindowStandarddiyMatConstCustomAluminium => Properties.Resources.ResourceManager.GetString("MainWindowStandarddiyMatConstCustomAluminium", resourceCulture);

        public static string MainWindowStandarddlgFilterImport3dModel => Properties.Resources.ResourceManager.GetString("MainWindowStandarddlgFilterImport3dModel", resourceCulture);

        public static string MainWindowStandardError3dImport => Properties.Resources.ResourceManager.GetString("MainWindowStandardError3dImport", resourceCulture);

        public static string MainWindowStandardmsgEmptyInput => Properties.Resources.ResourceManager.GetString("MainWindowStandardmsgEmptyInput", resourceCulture);

        public static string MainWindowStandardmsgIncorectInt => Properties.Resources.ResourceManager.GetString("MainWindowStandardmsgIncorectInt", resourceCulture);

        public static string MainWindowStandardmsgIncorectInt2 => Properties.Resources.ResourceManager.GetString("MainWindowStandardmsgIncorectInt2", resourceCulture);

        public static string MainWindowStandardmsgIncorectWireInt2 => Properties.Resources.ResourceManager.GetString("MainWindowStandardmsgIncorectWireInt2", resourceCulture);

        public static string MainWindowStandardmsgIncorectWireInt3 => Properties.Resources.ResourceManager.GetString("MainWindowStandardmsgIncorectWireInt3", resourceCulture);

        public static string MainWindowStandardmsgIncorectWireInt4 => Properties.Resources.ResourceManager.GetString("MainWindowStandardmsgIncorectWireInt4", resourceCulture);

        public static string MainWindowStandardmsgRegistered => Properties.Resources.ResourceManager.GetString("MainWindowStandardmsgRegistered", resourceCulture);

        public static string mainWndDummy => Properties.Resources.ResourceManager.GetString("mainWndDummy", resourceCulture);

        public static string mainWSmsgEndDimLine => Properties.Resources.ResourceManager.GetString("mainWSmsgEndDimLine", resourceCulture);

        public static string mainWSmsgProtratSel => Properties.Resources.ResourceManager.GetString("mainWSmsgProtratSel", resourceCulture);

        public static string mainWSmsgSnap => Properties.Resources.ResourceManager.GetString("mainWSmsgSnap", resourceCulture);

        public static string nameAngle1 => Properties.Resources.ResourceManager.GetString("nameAngle1", resourceCulture);

        public static string nameAngle2 => Properties.Resources.ResourceManager.GetString("nameAngle2", resourceCulture);

        public static string nameAngle3 => Properties.Resources.ResourceManager.GetString("nameAngle3", resourceCulture);

        public static string nameBadge1 => Properties.Resources.ResourceManager.GetString("nameBadge1", resourceCulture);

        public static string nameIBeam1 => Properties.Resources.ResourceManager.GetString("nameIBeam1", resourceCulture);

        public static string nameIBeam2 => Properties.Resources.ResourceManager.GetString("nameIBeam2", resourceCulture);

        public static string nameMesh_1 => Properties.Resources.ResourceManager.GetString("nameMesh_1", resourceCulture);

        public static string nameMesh_2 => Properties.Resources.ResourceManager.GetString("nameMesh_2", resourceCulture);

        public static string nameMesh_3 => Properties.Resources.ResourceManager.GetString("nameMesh_3", resourceCulture);

        public static string nameModels1 => Properties.Resources.ResourceManager.GetString("nameModels1", resourceCulture);

        public static string nameProLoam => Properties.Resources.ResourceManager.GetString("nameProLoam", resourceCulture);

        public static string nameProLoam2 => Properties.Resources.ResourceManager.GetString("nameProLoam2", resourceCulture);

        public static string objectFormatedText_1 => Properties.Resources.ResourceManager.GetString("objectFormatedText_1", resourceCulture);

        public static string objectFormatedText_2 => Properties.Resources.ResourceManager.GetString("objectFormatedText_2", resourceCulture);

        public static string objectFormatedText_3 => Properties.Resources.ResourceManager.GetString("objectFormatedText_3", resourceCulture);

        public static string objectFormatedText_4 => Properties.Resources.ResourceManager.GetString("objectFormatedText_4", resourceCulture);

        public static string PropertyAngleValues => Properties.Resources.ResourceManager.GetString("PropertyAngleValues", resourceCulture);

        public static string PropertyRoundValues => Properties.Resources.ResourceManager.GetString("PropertyRoundValues", resourceCulture);

        public static string PropertySide_cmLengthValue => Properties.Resources.ResourceManager.GetString("PropertySide_cmLengthValue", resourceCulture);

        public static string standardContextMenuCopyTag => Properties.Resources.ResourceManager.GetString("standardContextMenuCopyTag", resourceCulture);

        public static string standardContextMenuCutTag => Properties.Resources.ResourceManager.GetString("standardContextMenuCutTag", resourceCulture);

        public static string stdadd_customtexMarkDup => Properties.Resources.ResourceManager.GetString("stdadd_customtexMarkDup", resourceCulture);

    }
}
