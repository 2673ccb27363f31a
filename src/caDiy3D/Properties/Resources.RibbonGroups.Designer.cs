namespace caDiy3D.Properties {
    /// <summary>
    ///   指定した型を使用しているすべてのリソース参照を探す、型付きリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    public partial class Resources {
        
        public static string mainmenuComboTtipTtlGridWidth =>
                     TextProvider.MainmenuComboTtipTtlGridWidthText();
        
        public static string mainmenuComboTtipTtlLangage =>
                     TextProvider.MainmenuComboTtipTtlLangageText();
        
        public static string mainmenuComboTtipTtlYangPre =>
                     TextProvider.MainmenuComboTtipTtlYangPreText();
        
        public static string mainmenuComboTtipTxtGridWidth =>
                     TextProvider.MainmenuComboTtipTxtGridWidthText();
        
        public static string mainmenuComboTtipTxtLangage =>
                     TextProvider.MainmenuComboTtipTxtLangageText();
        
        public static string mainmenuComboTtipTxtYangPre =>
                     TextProvider.MainmenuComboTtipTxtYangPreText();
        
        public static string mainMenucontextMenuCutListDelete =>
                     TextProvider.MainMenucontextMenuCutListDeleteText();
        
        public static string mainMenuDispgrpGWalkthroughEye =>
                     TextProvider.MainMenuDispgrpGWalkthroughEyeText();
        
        public static string mainMenuDispGWalkthroughEyelblWalkthroughEye =>
                     TextProvider.MainMenuDispGWalkthroughEyelblWalkthroughEyeText();
        
        public static string mainMenuDispGWalkthroughEyerbtWalkthroughHi =>
                     TextProvider.MainMenuDispGWalkthroughEyerbtWalkthroughHiText();
        
        public static string mainMenuDispGWalkthroughEyerbtWalkthroughLow =>
                     TextProvider.MainMenuDispGWalkthroughEyerbtWalkthroughLowText();
        
        public static string mainMenuDispGWalkthroughEyerbtWalkthroughMid =>
                     TextProvider.MainMenuDispGWalkthroughEyerbtWalkthroughMidText();
        
        public static string mainMenuDispGWalkthroughEyetbtWTFloorCheck =>
                     TextProvider.MainMenuDispGWalkthroughEyetbtWTFloorCheckText();
        
        public static string mainmenuDspBGRbtDarkBackGrnd =>
                     TextProvider.MainmenuDspBGRbtDarkBackGrndText();
        
        public static string mainmenuDspBGRbtGradation =>
                     TextProvider.MainmenuDspBGRbtGradationText();
        
        public static string mainmenuDspBGRbtRBBrightBackGrnd =>
                     TextProvider.MainmenuDspBGRbtRBBrightBackGrndText();
        
        public static string mainmenuDspBGRbtTtipTtlBrightBackGrnd =>
                     TextProvider.MainmenuDspBGRbtTtipTtlBrightBackGrndText();
        
        public static string mainmenuDspBGRbtTtipTtlDarkBackGrnd =>
                     TextProvider.MainmenuDspBGRbtTtipTtlDarkBackGrndText();
        
        public static string mainmenuDspBGRbtTtipTtlGradation =>
                     TextProvider.MainmenuDspBGRbtTtipTtlGradationText();
        
        public static string mainmenuDspBGRbtTtipTxtBrightBackGrnd =>
                     TextProvider.MainmenuDspBGRbtTtipTxtBrightBackGrndText();
        
        public static string mainmenuDspBGRbtTtipTxtDarkBackGrnd =>
                     TextProvider.MainmenuDspBGRbtTtipTxtDarkBackGrndText();
        
        public static string mainmenuDspBGRbtTtipTxtRBGradation =>
                     TextProvider.MainmenuDspBGRbtTtipTxtRBGradationText();
        
        public static string mainmenuDspGrpCameraPlay =>
                     TextProvider.MainmenuDspGrpCameraPlayText();
        
        public static string mainmenuDspGrpCameraPlayBtn360View =>
                     TextProvider.MainmenuDspGrpCameraPlayBtn360ViewText();
        
        public static string mainmenuDspGrpCameraPlayBtn360ViewTtipTtl =>
                     TextProvider.MainmenuDspGrpCameraPlayBtn360ViewTtipTtlText();
        
        public static string mainmenuDspGrpCameraPlayBtn360ViewTtipTxt =>
                     TextProvider.MainmenuDspGrpCameraPlayBtn360ViewTtipTxtText();
        
        public static string mainmenuDspGrpCameraPlayBtnAutoPlay =>
                     TextProvider.MainmenuDspGrpCameraPlayBtnAutoPlayText();
        
        public static string mainmenuDspGrpCameraPlayBtnAutoPlayTtipTtl =>
                     TextProvider.MainmenuDspGrpCameraPlayBtnAutoPlayTtipTtlText();
        
        public static string mainmenuDspGrpCameraPlayBtnAutoPlayTtipTxt =>
                     TextProvider.MainmenuDspGrpCameraPlayBtnAutoPlayTtipTxtText();
        
        public static string mainmenuDspGrpCameraPlayRbt10Sec =>
                     TextProvider.MainmenuDspGrpCameraPlayRbt10SecText();
        
        public static string mainmenuDspGrpCameraPlayRbt10SecTtipTtl =>
                     TextProvider.MainmenuDspGrpCameraPlayRbt10SecTtipTtlText();
        
        public static string mainmenuDspGrpCameraPlayRbt10SecTtipTxt =>
                     TextProvider.MainmenuDspGrpCameraPlayRbt10SecTtipTxtText();
        
        public static string mainmenuDspGrpCameraPlayRbt2Sec =>
                     TextProvider.MainmenuDspGrpCameraPlayRbt2SecText();
        
        public static string mainmenuDspGrpCameraPlayRbt2SecTtipTtl =>
                     TextProvider.MainmenuDspGrpCameraPlayRbt2SecTtipTtlText();
        
        public static string mainmenuDspGrpCameraPlayRbt2SecTtipTxt =>
                     TextProvider.MainmenuDspGrpCameraPlayRbt2SecTtipTxtText();
        
        public static string mainmenuDspGrpCameraPlayRbt5Sec =>
                     TextProvider.MainmenuDspGrpCameraPlayRbt5SecText();
        
        public static string mainmenuDspGrpCameraPlayRbt5SecTtipTtl =>
                     TextProvider.MainmenuDspGrpCameraPlayRbt5SecTtipTtlText();
        
        public static string mainmenuDspGrpCameraPlayRbt5SecTtipTxt =>
                     TextProvider.MainmenuDspGrpCameraPlayRbt5SecTtipTxtText();
        
        public static string mainmenuDspGrpFontSise =>
                     TextProvider.MainmenuDspGrpFontSiseText();
        
        public static string mainmenuDspGrpFontSizeRbtLarge =>
                     TextProvider.MainmenuDspGrpFontSizeRbtLargeText();
        
        public static string mainmenuDspGrpFontSizeRbtLargeTtipTtl =>
                     TextProvider.MainmenuDspGrpFontSizeRbtLargeTtipTtlText();
        
        public static string mainmenuDspGrpFontSizeRbtLargeTtipTxt =>
                     TextProvider.MainmenuDspGrpFontSizeRbtLargeTtipTxtText();
        
        public static string mainmenuDspGrpFontSizeRbtMedium =>
                     TextProvider.MainmenuDspGrpFontSizeRbtMediumText();
        
        public static string mainmenuDspGrpFontSizeRbtMediumTtipTtl =>
                     TextProvider.MainmenuDspGrpFontSizeRbtMediumTtipTtlText();
        
        public static string mainmenuDspGrpFontSizeRbtMediumTtipTxt =>
                     TextProvider.MainmenuDspGrpFontSizeRbtMediumTtipTxtText();
        
        public static string mainmenuDspGrpFontSizeRbtSmall =>
                     TextProvider.MainmenuDspGrpFontSizeRbtSmallText();
        
        public static string mainmenuDspGrpFontSizeRbtSmallTtipTtl =>
                     TextProvider.MainmenuDspGrpFontSizeRbtSmallTtipTtlText();
        
        public static string mainmenuDspGrpFontSizeRbtSmallTtipTxt =>
                     TextProvider.MainmenuDspGrpFontSizeRbtSmallTtipTxtText();
        
        public static string mainmenuDspGrpLangSet =>
                     TextProvider.MainmenuDspGrpLangSetText();
        
        public static string mainmenuDspGrpLangSetlblLang =>
                     TextProvider.MainmenuDspGrpLangSetlblLangText();
        
        public static string mainmenuDspGrpNotifySet =>
                     TextProvider.MainmenuDspGrpNotifySetText();
        
        public static string mainmenuDspGrpNotifySetlblLang =>
                     TextProvider.MainmenuDspGrpNotifySetlblLangText();
        
        public static string mainmenuDspGrpNotifyVersion =>
                     TextProvider.MainmenuDspGrpNotifyVersionText();
        
        public static string mainmenuDspGrpNotifyVersionTtipTtl =>
                     TextProvider.MainmenuDspGrpNotifyVersionTtipTtlText();
        
        public static string mainmenuDspGrpNotifyVersionTtipTxt =>
                     TextProvider.MainmenuDspGrpNotifyVersionTtipTxtText();
        
        public static string mainmenuDspGrpNotifyWhatisNew =>
                     TextProvider.MainmenuDspGrpNotifyWhatisNewText();
        
        public static string mainmenuDspGrpNotifyWhatisNewTtipTtl =>
                     TextProvider.MainmenuDspGrpNotifyWhatisNewTtipTtlText();
        
        public static string mainmenuDspGrpNotifyWhatisNewTtipTxt =>
                     TextProvider.MainmenuDspGrpNotifyWhatisNewTtipTxtText();
        
        public static string mainmenuDspGrpObjDsp =>
                     TextProvider.MainmenuDspGrpObjDspText();
        
        public static string mainmenuDspGrpOption =>
                     TextProvider.MainmenuDspGrpOptionText();
        
        public static string mainmenuDspGrpTtipDisableCameraAutoPlay =>
                     TextProvider.MainmenuDspGrpTtipDisableCameraAutoPlayText();
        
        public static string mainmenuDspObjDspTBtnEdgeOnly =>
                     TextProvider.MainmenuDspObjDspTBtnEdgeOnlyText();
        
        public static string mainmenuDspObjDspTBtnFaceEdge =>
                     TextProvider.MainmenuDspObjDspTBtnFaceEdgeText();
        
        public static string mainmenuDspObjDspTBtnFaceEdgeAll =>
                     TextProvider.MainmenuDspObjDspTBtnFaceEdgeAllText();
        
        public static string mainmenuDspObjDspTBtnFaceOnly =>
                     TextProvider.MainmenuDspObjDspTBtnFaceOnlyText();
        
        public static string mainmenuDspObjDspTBtnTtipTtlEdgeOnly =>
                     TextProvider.MainmenuDspObjDspTBtnTtipTtlEdgeOnlyText();
        
        public static string mainmenuDspObjDspTBtnTtipTtlFaceEdge =>
                     TextProvider.MainmenuDspObjDspTBtnTtipTtlFaceEdgeText();
        
        public static string mainmenuDspObjDspTBtnTtipTtlFaceEdgeAll =>
                     TextProvider.MainmenuDspObjDspTBtnTtipTtlFaceEdgeAllText();
        
        public static string mainmenuDspObjDspTBtnTtipTtlFaceOnly =>
                     TextProvider.MainmenuDspObjDspTBtnTtipTtlFaceOnlyText();
        
        public static string mainmenuDspObjDspTBtnTtipTxtEdgeOnly =>
                     TextProvider.MainmenuDspObjDspTBtnTtipTxtEdgeOnlyText();
        
        public static string mainmenuDspObjDspTBtnTtipTxtFaceEdge =>
                     TextProvider.MainmenuDspObjDspTBtnTtipTxtFaceEdgeText();
        
        public static string mainmenuDspObjDspTBtnTtipTxtFaceEdgeAll =>
                     TextProvider.MainmenuDspObjDspTBtnTtipTxtFaceEdgeAllText();
        
        public static string mainmenuDspObjDspTBtnTtipTxtFaceOnly =>
                     TextProvider.MainmenuDspObjDspTBtnTtipTxtFaceOnlyText();
        
        public static string mainmenuDspOptChkFloor =>
                     TextProvider.MainmenuDspOptChkFloorText();
        
        public static string mainmenuDspOptChkOulLineStrong =>
                     TextProvider.MainmenuDspOptChkOulLineStrongText();
        
        public static string mainmenuDspOptChkShodowEnable =>
                     TextProvider.MainmenuDspOptChkShodowEnableText();
        
        public static string mainmenuDspOptChkTtipTtlFloor =>
                     TextProvider.MainmenuDspOptChkTtipTtlFloorText();
        
        public static string mainmenuDspOptChkTtipTtlOulLineStrong =>
                     TextProvider.MainmenuDspOptChkTtipTtlOulLineStrongText();
        
        public static string mainmenuDspOptChkTtipTtlShodowEnable =>
                     TextProvider.MainmenuDspOptChkTtipTtlShodowEnableText();
        
        public static string mainmenuDspOptChkTtipTxtFloor =>
                     TextProvider.MainmenuDspOptChkTtipTxtFloorText();
        
        public static string mainmenuDspOptChkTtipTxtOulLineStrong =>
                     TextProvider.MainmenuDspOptChkTtipTxtOulLineStrongText();
        
        public static string mainmenuDspOptChkTtipTxtShodowEnable =>
                     TextProvider.MainmenuDspOptChkTtipTxtShodowEnableText();
        
        public static string mainmenuGDispPerspective =>
                     TextProvider.MainmenuGDispPerspectiveText();
        
        public static string mainmenuGrpAddObj =>
                     TextProvider.MainmenuGrpAddObjText();
        
        public static string mainmenuGrpAxis =>
                     TextProvider.MainmenuGrpAxisText();
        
        public static string mainmenuGrpDeflection =>
                     TextProvider.MainmenuGrpDeflectionText();
        
        public static string mainmenuGrpDrawingParts =>
                     TextProvider.MainmenuGrpDrawingPartsText();
        
        public static string mainmenugrpEdit =>
                     TextProvider.MainmenugrpEditText();
        
        public static string mainmenuGrpMaterial =>
                     TextProvider.MainmenuGrpMaterialText();
        
        public static string mainmenuGrpOpr =>
                     TextProvider.MainmenuGrpOprText();
        
        public static string mainmenuGrpSelOpr =>
                     TextProvider.MainmenuGrpSelOprText();
        
        public static string mainmenuGrpTools =>
                     TextProvider.MainmenuGrpToolsText();
        
        public static string mainmenuGrpView =>
                     TextProvider.MainmenuGrpViewText();
        
        public static string mainMenuhomediffTtipTtl =>
                     TextProvider.MainMenuhomediffTtipTtlText();
        
        public static string mainMenuhomediffTtipTxt =>
                     TextProvider.MainMenuhomediffTtipTxtText();
        
        public static string mainMenuhomegrpProcess =>
                     TextProvider.MainMenuhomegrpProcessText();
        
        public static string mainMenuhomeintersectionTtipTtl =>
                     TextProvider.MainMenuhomeintersectionTtipTtlText();
        
        public static string mainMenuhomeintersectionTtipTxt =>
                     TextProvider.MainMenuhomeintersectionTtipTxtText();
        
        public static string mainMenuhomeprocessdiff =>
                     TextProvider.MainMenuhomeprocessdiffText();
        
        public static string mainMenuhomeprocessintersection =>
                     TextProvider.MainMenuhomeprocessintersectionText();
        
        public static string mainMenuhomeprocessUnion =>
                     TextProvider.MainMenuhomeprocessUnionText();
        
        public static string mainMenuhomeUnionTtipTtl =>
                     TextProvider.MainMenuhomeUnionTtipTtlText();
        
        public static string mainMenuhomeUnionTtipTxt =>
                     TextProvider.MainMenuhomeUnionTtipTxtText();
        
        public static string mainmenuItemModeldelete =>
                     TextProvider.MainmenuItemModeldeleteText();
        
        public static string mainmenuItemModeldisplayall =>
                     TextProvider.MainmenuItemModeldisplayallText();
        
        public static string mainmenuItemModeledit =>
                     TextProvider.MainmenuItemModeleditText();
        
        public static string mainmenuItemModelhideall =>
                     TextProvider.MainmenuItemModelhideallText();
        
        public static string mainmenuItemModelmovedown =>
                     TextProvider.MainmenuItemModelmovedownText();
        
        public static string mainmenuItemModelmoveup =>
                     TextProvider.MainmenuItemModelmoveupText();
        
        public static string mainmenuItmClrGlry =>
                     TextProvider.MainmenuItmClrGlryText();
        
        public static string mainmenuItmNowObjClr =>
                     TextProvider.MainmenuItmNowObjClrText();
        
        public static string mainmenuItmObjStdClr =>
                     TextProvider.MainmenuItmObjStdClrText();
        
        public static string mainmenulblDeflectionLen =>
                     TextProvider.MainmenulblDeflectionLenText();
        
        public static string mainmenulblDeflectionMatT =>
                     TextProvider.MainmenulblDeflectionMatTText();
        
        public static string mainmenulblDeflectionMatW =>
                     TextProvider.MainmenulblDeflectionMatWText();
        
        public static string mainmenulblDeflectionResult1 =>
                     TextProvider.MainmenulblDeflectionResult1Text();
        
        public static string mainmenulblDeflectionResult2 =>
                     TextProvider.MainmenulblDeflectionResult2Text();
        
        public static string mainmenulblDeflectionTree =>
                     TextProvider.MainmenulblDeflectionTreeText();
        
        public static string mainmenulblDeflectionWeight =>
                     TextProvider.MainmenulblDeflectionWeightText();
        
        public static string mainmenulblDeflectionYoung =>
                     TextProvider.MainmenulblDeflectionYoungText();
        
        public static string mainmenuLoutGrpFB =>
                     TextProvider.MainmenuLoutGrpFBText();
        
        public static string mainmenuLoutGrpFBBtnBAlign =>
                     TextProvider.MainmenuLoutGrpFBBtnBAlignText();
        
        public static string mainmenuLoutGrpFBBtnFAlign =>
                     TextProvider.MainmenuLoutGrpFBBtnFAlignText();
        
        public static string mainmenuLoutGrpFBBtnFBAlign =>
                     TextProvider.MainmenuLoutGrpFBBtnFBAlignText();
        
        public static string mainmenuLoutGrpFBBtnFBArrang =>
                     TextProvider.MainmenuLoutGrpFBBtnFBArrangText();
        
        public static string mainmenuLoutGrpFBBtnTtipTtlBAlign =>
                     TextProvider.MainmenuLoutGrpFBBtnTtipTtlBAlignText();
        
        public static string mainmenuLoutGrpFBBtnTtipTtlFAlign =>
                     TextProvider.MainmenuLoutGrpFBBtnTtipTtlFAlignText();
        
        public static string mainmenuLoutGrpFBBtnTtipTtlFBAlign =>
                     TextProvider.MainmenuLoutGrpFBBtnTtipTtlFBAlignText();
        
        public static string mainmenuLoutGrpFBBtnTtipTtlFBArrang =>
                     TextProvider.MainmenuLoutGrpFBBtnTtipTtlFBArrangText();
        
        public static string mainmenuLoutGrpFBBtnTtipTxtBAlign =>
                     TextProvider.MainmenuLoutGrpFBBtnTtipTxtBAlignText();
        
        public static string mainmenuLoutGrpFBBtnTtipTxtFAlign =>
                     TextProvider.MainmenuLoutGrpFBBtnTtipTxtFAlignText();
        
        public static string mainmenuLoutGrpFBBtnTtipTxtFBAlign =>
                     TextProvider.MainmenuLoutGrpFBBtnTtipTxtFBAlignText();
        
        public static string mainmenuLoutGrpFBBtnTtipTxtFBArrang =>
                     TextProvider.MainmenuLoutGrpFBBtnTtipTxtFBArrangText();
        
        public static string mainmenuLoutGrpLR =>
                     TextProvider.MainmenuLoutGrpLRText();
        
        public static string mainmenuLoutGrpLRBtnLAlign =>
                     TextProvider.MainmenuLoutGrpLRBtnLAlignText();
        
        public static string mainmenuLoutGrpLRBtnLRAlign =>
                     TextProvider.MainmenuLoutGrpLRBtnLRAlignText();
        
        public static string mainmenuLoutGrpLRBtnLRArrang =>
                     TextProvider.MainmenuLoutGrpLRBtnLRArrangText();
        
        public static string mainmenuLoutGrpLRBtnRAlign =>
                     TextProvider.MainmenuLoutGrpLRBtnRAlignText();
        
        public static string mainmenuLoutGrpLRBtnTtipTtlLAlign =>
                     TextProvider.MainmenuLoutGrpLRBtnTtipTtlLAlignText();
        
        public static string mainmenuLoutGrpLRBtnTtipTtlLRAlign =>
                     TextProvider.MainmenuLoutGrpLRBtnTtipTtlLRAlignText();
        
        public static string mainmenuLoutGrpLRBtnTtipTtlLRArrang =>
                     TextProvider.MainmenuLoutGrpLRBtnTtipTtlLRArrangText();
        
        public static string mainmenuLoutGrpLRBtnTtipTtlRAlign =>
                     TextProvider.MainmenuLoutGrpLRBtnTtipTtlRAlignText();
        
        public static string mainmenuLoutGrpLRBtnTtipTxtLAlign =>
                     TextProvider.MainmenuLoutGrpLRBtnTtipTxtLAlignText();
        
        public static string mainmenuLoutGrpLRBtnTtipTxtLRAlign =>
                     TextProvider.MainmenuLoutGrpLRBtnTtipTxtLRAlignText();
        
        public static string mainmenuLoutGrpLRBtnTtipTxtLRArrang =>
                     TextProvider.MainmenuLoutGrpLRBtnTtipTxtLRArrangText();
        
        public static string mainmenuLoutGrpLRBtnTtipTxtRAlign =>
                     TextProvider.MainmenuLoutGrpLRBtnTtipTxtRAlignText();
        
        public static string mainmenuLoutGrpTB =>
                     TextProvider.MainmenuLoutGrpTBText();
        
        public static string mainmenuLoutGrpTBBtnBAlign =>
                     TextProvider.MainmenuLoutGrpTBBtnBAlignText();
        
        public static string mainmenuLoutGrpTBBtnTAlign =>
                     TextProvider.MainmenuLoutGrpTBBtnTAlignText();
        
        public static string mainmenuLoutGrpTBBtnTBAlign =>
                     TextProvider.MainmenuLoutGrpTBBtnTBAlignText();
        
        public static string mainmenuLoutGrpTBBtnTBArrang =>
                     TextProvider.MainmenuLoutGrpTBBtnTBArrangText();
        
        public static string mainmenuLoutGrpTBBtnTtipTtlBAlign =>
                     TextProvider.MainmenuLoutGrpTBBtnTtipTtlBAlignText();
        
        public static string mainmenuLoutGrpTBBtnTtipTtlTAlign =>
                     TextProvider.MainmenuLoutGrpTBBtnTtipTtlTAlignText();
        
        public static string mainmenuLoutGrpTBBtnTtipTtlTBAlign =>
                     TextProvider.MainmenuLoutGrpTBBtnTtipTtlTBAlignText();
        
        public static string mainmenuLoutGrpTBBtnTtipTtlTBArrang =>
                     TextProvider.MainmenuLoutGrpTBBtnTtipTtlTBArrangText();
        
        public static string mainmenuLoutGrpTBBtnTtipTxtBAlign =>
                     TextProvider.MainmenuLoutGrpTBBtnTtipTxtBAlignText();
        
        public static string mainmenuLoutGrpTBBtnTtipTxtTAlign =>
                     TextProvider.MainmenuLoutGrpTBBtnTtipTxtTAlignText();
        
        public static string mainmenuLoutGrpTBBtnTtipTxtTBAlign =>
                     TextProvider.MainmenuLoutGrpTBBtnTtipTxtTBAlignText();
        
        public static string mainmenuLoutGrpTBBtnTtipTxtTBArrang =>
                     TextProvider.MainmenuLoutGrpTBBtnTtipTxtTBArrangText();
        
        public static string mainmenuMatGrpAdd =>
                     TextProvider.MainmenuMatGrpAddText();
        
        public static string mainmenuMatGrpAddRbtWsAdd =>
                     TextProvider.MainmenuMatGrpAddRbtWsAddText();
        
        public static string mainmenuMatGrpAddTtipTtlRbtWsAdd =>
                     TextProvider.MainmenuMatGrpAddTtipTtlRbtWsAddText();
        
        public static string mainmenuMatGrpAddTtipTxtRbtWsAdd =>
                     TextProvider.MainmenuMatGrpAddTtipTxtRbtWsAddText();
        
        public static string mainmenuMatGrpCmnMITtipTtlEditStd =>
                     TextProvider.MainmenuMatGrpCmnMITtipTtlEditStdText();
        
        public static string mainmenuMatGrpSize =>
                     TextProvider.MainmenuMatGrpSizeText();
        
        public static string mainmenuMatGrpSizeBtnSPreset =>
                     TextProvider.MainmenuMatGrpSizeBtnSPresetText();
        
        public static string mainmenuMatGrpSizeHdrTBLength =>
                     TextProvider.MainmenuMatGrpSizeHdrTBLengthText();
        
        public static string mainmenuMatGrpSizeHdrTBStd =>
                     TextProvider.MainmenuMatGrpSizeHdrTBStdText();
        
        public static string mainmenuMatGrpSizeHdrTBThickNes =>
                     TextProvider.MainmenuMatGrpSizeHdrTBThickNesText();
        
        public static string mainmenuMatGrpSizeHdrTBType =>
                     TextProvider.MainmenuMatGrpSizeHdrTBTypeText();
        
        public static string mainmenuMatGrpSizeHdrTBWidth =>
                     TextProvider.MainmenuMatGrpSizeHdrTBWidthText();
        
        public static string mainmenuMatGrpSizeLblLength =>
                     TextProvider.ResourceText001();
        
        public static string mainmenuMatGrpSizeLblName =>
                     TextProvider.ResourceText002();
        
        public static string mainmenuMatGrpSizeLblSize =>
                     TextProvider.ResourceText003();
        
        public static string mainmenuMatGrpSizeLblStd =>
                     TextProvider.ResourceText004();
        
        public static string mainmenuMatGrpSizeTtipDisableBtnSPreset =>
                     TextProvider.ResourceText005();
        
        public static string mainmenuMatGrpSizeTtipTtlBtnSPreset =>
                     TextProvider.ResourceText006();
        
        public static string mainmenuMatGrpSizeTtipTtlLength =>
                     TextProvider.ResourceText007();
        
        public static string mainmenuMatGrpSizeTtipTtlTBLength =>
                     TextProvider.ResourceText008();
        
        public static string mainmenuMatGrpSizeTtipTtlTBStd =>
                     TextProvider.ResourceText009();
        
        public static string mainmenuMatGrpSizeTtipTtlTBThickNes =>
                     TextProvider.ResourceText010();
        
        public static string mainmenuMatGrpSizeTtipTtlTBType =>
                     TextProvider.ResourceText011();
        
        public static string mainmenuMatGrpSizeTtipTtlTBWidth =>
                     TextProvider.ResourceText012();
        
        public static string mainmenuMatGrpSizeTtipTxtBtnSPreset =>
                     TextProvider.ResourceText013();
        
        public static string mainmenuMatGrpSizeTtipTxtLength =>
                     TextProvider.ResourceText014();
        
        public static string mainmenuMatGrpSizeTtipTxtMISPreset =>
                     TextProvider.ResourceText015();
        
        public static string mainmenuMatGrpSizeTtipTxtTBLength =>
                     TextProvider.ResourceText016();
        
        public static string mainmenuMatGrpSizeTtipTxtTBStd =>
                     TextProvider.ResourceText017();
        
        public static string mainmenuMatGrpSizeTtipTxtTBThickNes =>
                     TextProvider.ResourceText018();
        
        public static string mainmenuMatGrpSizeTtipTxtTBType =>
                     TextProvider.ResourceText019();
        
        public static string mainmenuMatGrpSizeTtipTxtTBWidth =>
                     TextProvider.ResourceText020();
        
        public static string mainmenuMatGrpStd =>
                     TextProvider.ResourceText021();
        
        public static string mainmenuMatGrpStdBtnCylinder =>
                     TextProvider.ResourceText022();
        
        public static string mainmenuMatGrpStdBtnLumber =>
                     TextProvider.ResourceText023();
        
        public static string mainmenuMatGrpStdBtnOtherObj =>
                     TextProvider.ResourceText024();
        
        public static string mainmenuMatGrpStdBtnPWood =>
                     TextProvider.ResourceText025();
        
        public static string mainmenuMatGrpStdCmnMIHdrEditStd =>
                     TextProvider.ResourceText026();
        
        public static string mainmenuMatGrpStdDDBtnDIYMat =>
                     TextProvider.ResourceText027();
        
        public static string mainmenuMatGrpStdDDBtnPBoard =>
                     TextProvider.ResourceText028();
        
        public static string mainmenuMatGrpStdDDBtnRBoard =>
                     TextProvider.ResourceText029();
        
        public static string mainmenuMatGrpStdTtipTtlBtnCylinder =>
                     TextProvider.ResourceText030();
        
        public static string mainmenuMatGrpStdTtipTtlBtnDIYMat =>
                     TextProvider.ResourceText031();
        
        public static string mainmenuMatGrpStdTtipTtlBtnLumber =>
                     TextProvider.ResourceText032();
        
        public static string mainmenuMatGrpStdTtipTtlBtnOtherObj =>
                     TextProvider.ResourceText033();
        
        public static string mainmenuMatGrpStdTtipTtlBtnPBoard =>
                     TextProvider.ResourceText034();
        
        public static string mainmenuMatGrpStdTtipTtlBtnPWood =>
                     TextProvider.ResourceText035();
        
        public static string mainmenuMatGrpStdTtipTtlBtnRBoard =>
                     TextProvider.ResourceText036();
        
        public static string mainmenuMatGrpStdTtipTxtBtnCylinder =>
                     TextProvider.ResourceText037();
        
        public static string mainmenuMatGrpStdTtipTxtBtnDIYMat =>
                     TextProvider.ResourceText038();
        
        public static string mainmenuMatGrpStdTtipTxtBtnLumber =>
                     TextProvider.ResourceText039();
        
        public static string mainmenuMatGrpStdTtipTxtBtnOtherObj =>
                     TextProvider.ResourceText040();
        
        public static string mainmenuMatGrpStdTtipTxtBtnPBoard =>
                     TextProvider.ResourceText041();
        
        public static string mainmenuMatGrpStdTtipTxtBtnPWood =>
                     TextProvider.ResourceText042();
        
        public static string mainmenuMatGrpStdTtipTxtBtnRBoard =>
                     TextProvider.ResourceText043();
        
        public static string mainmenuMatGrpStdTtipTxtMICylinder =>
                     TextProvider.ResourceText044();
        
        public static string mainmenuMatGrpStdTtipTxtMILumber =>
                     TextProvider.ResourceText045();
        
        public static string mainmenuMatGrpStdTtipTxtMIPBoard =>
                     TextProvider.ResourceText046();
        
        public static string mainmenuMatGrpStdTtipTxtMIPWood =>
                     TextProvider.ResourceText047();
        
        public static string mainmenuMatGrpStdTtipTxtMIRBoard =>
                     TextProvider.ResourceText048();
        
        public static string mainMenuMatHistoryGrp =>
                     TextProvider.ResourceText049();
        
        public static string mainmenurbnBtnCopy =>
                     TextProvider.ResourceText050();
        
        public static string mainmenurbnBtnDeleto =>
                     TextProvider.ResourceText051();
        
        public static string mainmenurbnBtnGrp =>
                     TextProvider.ResourceText052();
        
        public static string mainmenurbnBtnHide =>
                     TextProvider.ResourceText053();
        
        public static string mainmenurbnBtnRedo =>
                     TextProvider.ResourceText054();
        
        public static string mainmenurbnBtnSave =>
                     TextProvider.ResourceText055();
        
        public static string mainmenurbnBtnSaveAs =>
                     TextProvider.ResourceText056();
        
        public static string mainmenurbnBtnShowAll =>
                     TextProvider.ResourceText057();
        
        public static string mainmenurbnBtnUndo =>
                     TextProvider.ResourceText058();
        
        public static string mainmenurbnBtnUnGrp =>
                     TextProvider.ResourceText059();
        
        public static string mainmenurbnButtonCapture =>
                     TextProvider.ResourceText060();
        
        public static string mainmenurbnButtonCaptureMsg1 =>
                     TextProvider.ResourceText061();
        
        public static string mainmenurbnButtonCaptureMsg2 =>
                     TextProvider.ResourceText062();
        
        public static string mainmenurbnButtonCaptureMsgTtl1 =>
                     TextProvider.ResourceText063();
        
        public static string mainmenurbnButtonCaptureMsgTtl2 =>
                     TextProvider.ResourceText064();
        
        public static string mainmenurbnButtonCaptureStatusBar =>
                     TextProvider.ResourceText065();
        
        public static string mainmenurbnRadioDisableWalkthrow =>
                     TextProvider.ResourceText066();
        
        public static string mainmenurbnRadioPersMedium =>
                     TextProvider.ResourceText067();
        
        public static string mainmenurbnRadioPersMediumTtipTtl =>
                     TextProvider.ResourceText068();
        
        public static string mainmenurbnRadioPersMediumTtipTxt =>
                     TextProvider.ResourceText069();
        
        public static string mainmenurbnRadioPersStrong =>
                     TextProvider.ResourceText070();
        
        public static string mainmenurbnRadioPersStrongTtipTtl =>
                     TextProvider.ResourceText071();
        
        public static string mainmenurbnRadioPersStrongTtipTxt =>
                     TextProvider.ResourceText072();
        
        public static string mainmenurbnRadioPersWeak =>
                     TextProvider.ResourceText073();
        
        public static string mainmenurbnRadioPersWeakTtipTtl =>
                     TextProvider.ResourceText074();
        
        public static string mainmenurbnRadioPersWeakTtipTxt =>
                     TextProvider.ResourceText075();
    }
}
