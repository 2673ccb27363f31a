namespace caDiy3D.Properties {
    public partial class Resources {
        public static string manimenuComboTtipTxtGridSepa {
            get {
                return Resources.StringTable.GetString095();
            }
        }
        public static string manipulatorCornerRoundhint {
            get {
                return Resources.StringTable.GetString096();
            }
        }
        public static string manipulatorCuthint {
            get {
                return Resources.StringTable.GetString097();
            }
        }
        public static string manipulatorDroptoFloorhint {
            get {
                return Resources.StringTable.GetString098();
            }
        }
        public static string manipulatorItemRotation {
            get {
                return Resources.StringTable.GetString099();
            }
        }
        public static string manipulatorMovehint {
            get {
                return Resources.StringTable.GetString100();
            }
        }
        public static string manipulatorPuttoFloorhint {
            get {
                return Resources.StringTable.GetString101();
            }
        }
        public static string manipulatorRotationResethint {
            get {
                return Resources.StringTable.GetString102();
            }
        }
        public static string manipulatorRothint1 {
            get {
                return Resources.StringTable.GetString103();
            }
        }
        public static string manipulatorRothint2 {
            get {
                return Resources.StringTable.GetString104();
            }
        }
        public static string manipulatorRothint3 {
            get {
                return Resources.StringTable.GetString105();
            }
        }
        public static string manipulatorRothint4 {
            get {
                return Resources.StringTable.GetString106();
            }
        }
        public static string manipulatorRoundhint {
            get {
                return Resources.StringTable.GetString107();
            }
        }
        public static string manipulatorSizehint {
            get {
                return Resources.StringTable.GetString108();
            }
        }
        public static string matHisotrymenuItemDelete {
            get {
                return Resources.StringTable.GetString109();
            }
        }
        public static string matHisotrymenuItemUnpinned {
            get {
                return Resources.StringTable.GetString110();
            }
        }
        public static string matHistorymenuItemPinned {
            get {
                return Resources.StringTable.GetString111();
            }
        }
        public static string matHistoryTooTipHelpMsg {
            get {
                return Resources.StringTable.GetString112();
            }
        }
        public static string menuDspGrpBackGrnd {
            get {
                return Resources.StringTable.GetString113();
            }
        }
        public static string menuSet_rbnCheckBoxTextBillboard {
            get {
                return Resources.StringTable.GetString114();
            }
        }
        public static string menuSet_rbnCheckBoxTextBillboardToolTipTtl {
            get {
                return Resources.StringTable.GetString115();
            }
        }
        public static string menuSet_rbnCheckBoxTextBillboardToolTipTxt {
            get {
                return Resources.StringTable.GetString116();
            }
        }
        public static string menuSet_rbnGroupTextSize {
            get {
                return Resources.StringTable.GetString117();
            }
        }
        public static string MessageInfomsgArea {
            get {
                return Resources.StringTable.GetString118();
            }
        }
        public static string MessageInfomsgDepth {
            get {
                return Resources.StringTable.GetString119();
            }
        }
        public static string MessageInfomsgHeight {
            get {
                return Resources.StringTable.GetString120();
            }
        }
        public static string MessageInfomsgWidth {
            get {
                return Resources.StringTable.GetString121();
            }
        }
        public static string MetallicCastor305kg {
            get {
                return Resources.StringTable.GetString122();
            }
        }
        public static string MetallicCastor4010kg {
            get {
                return Resources.StringTable.GetString123();
            }
        }
        public static string MetallicCastor5015kg {
            get {
                return Resources.StringTable.GetString124();
            }
        }
        public static string MetallicCeramicsKonb {
            get {
                return Resources.StringTable.GetString125();
            }
        }
        public static string MetallicHandleLarge {
            get {
                return Resources.StringTable.GetString126();
            }
        }
        public static string MetallicHandleSmall {
            get {
                return Resources.StringTable.GetString127();
            }
        }
        public static string msgMakerInfo {
            get {
                return Resources.StringTable.GetString128();
            }
        }
        public static string msgMakerLinkDisplay {
            get {
                return Resources.StringTable.GetString129();
            }
        }
        public static string NewBlogArticlesAnnounce {
            get {
                return Resources.StringTable.GetString130();
            }
        }
        public static string NowTrialWindowbuttonQuickStart {
            get {
                return Resources.StringTable.GetString131();
            }
        }
        public static string objectFormatedTextThickness {
            get {
                return Resources.StringTable.GetString132();
            }
        }
        public static string OlstWndbtnFileOpen {
            get {
                return Resources.StringTable.GetString133();
            }
        }
        public static string OlstWndbtnSiteJump {
            get {
                return Resources.StringTable.GetString134();
            }
        }
        public static string OlstWndbtnWindowClose {
            get {
                return Resources.StringTable.GetString135();
            }
        }
        public static string OlstWndcmbCategorySmpl {
            get {
                return Resources.StringTable.GetString136();
            }
        }
        public static string OlstWndcmbCategoryUser {
            get {
                return Resources.StringTable.GetString137();
            }
        }
        public static string OlstWndcmbPageNum100 {
            get {
                return Resources.StringTable.GetString138();
            }
        }
        public static string OlstWndcmbPageNum30 {
            get {
                return Resources.StringTable.GetString139();
            }
        }
        public static string OlstWndcmbPageNum50 {
            get {
                return Resources.StringTable.GetString140();
            }
        }
        public static string OlstWndErrMsgItem_Open {
            get {
                return Resources.StringTable.GetString141();
            }
        }
        public static string OlstWndlblFileTitle {
            get {
                return Resources.StringTable.GetString142();
            }
        }
        public static string OlstWndlblViewInfo {
            get {
                return Resources.StringTable.GetString143();
            }
        }
        public static string OlstWndlblViewInfoPageListVeiw {
            get {
                return Resources.StringTable.GetString144();
            }
        }
        public static string OlstWndlblViewMax {
            get {
                return Resources.StringTable.GetString145();
            }
        }
        public static string OlstWndlblViewPage {
            get {
                return Resources.StringTable.GetString146();
            }
        }
        public static string OlstWndlblWindowInfo {
            get {
                return Resources.StringTable.GetString147();
            }
        }
        public static string OlstWndlblWindowInfoGetOpenList {
            get {
                return Resources.StringTable.GetString148();
            }
        }
        public static string OlstWndNewErrorImageDownload {
            get {
                return Resources.StringTable.GetString149();
            }
        }
        public static string OlstWndTtile {
            get {
                return Resources.StringTable.GetString150();
            }
        }
        public static string openlistlblWindowInfoFinished {
            get {
                return Resources.StringTable.GetString151();
            }
        }
        public static string openlistlblWindowInfoInProcess {
            get {
                return Resources.StringTable.GetString152();
            }
        }
        public static string OtherGenreBrick {
            get {
                return Resources.StringTable.GetString153();
            }
        }
        public static string OtherGenreCarModel {
            get {
                return Resources.StringTable.GetString154();
            }
        }
        public static string OtherGenreConcrete {
            get {
                return Resources.StringTable.GetString155();
            }
        }
        public static string OtherGenreDollModel {
            get {
                return Resources.StringTable.GetString156();
            }
        }
        public static string OtherGenreMetallicMaterial {
            get {
                return Resources.StringTable.GetString157();
            }
        }
        public static string OtherGenreTile {
            get {
                return Resources.StringTable.GetString158();
            }
        }
        public static string ProgressWindowbuttonCancel {
            get {
                return Resources.StringTable.GetString159();
            }
        }
        public static string ProgressWindowtextBlock1 {
            get {
                return Resources.StringTable.GetString160();
            }
        }
        public static string QuickMenuEditCopy {
            get {
                return Resources.StringTable.GetString161();
            }
        }
        public static string QuickMenuEditDel {
            get {
                return Resources.StringTable.GetString162();
            }
        }
        public static string QuickMenuEditGroup {
            get {
                return Resources.StringTable.GetString163();
            }
        }
        public static string QuickMenuEditRedo {
            get {
                return Resources.StringTable.GetString164();
            }
        }
        public static string QuickMenuEditSave {
            get {
                return Resources.StringTable.GetString165();
            }
        }
        public static string QuickMenuEditUndo {
            get {
                return Resources.StringTable.GetString166();
            }
        }
        public static string QuickMenuEditUngroup {
            get {
                return Resources.StringTable.GetString167();
            }
        }
        public static string QuickMenuToolAggregate {
            get {
                return Resources.StringTable.GetString168();
            }
        }
        public static string QuickMenuToolCalculator {
            get {
                return Resources.StringTable.GetString169();
            }
        }
        public static string RegistVer1WindowTxtblockRun1 {
            get {
                return Resources.StringTable.GetString170();
            }
        }
        public static string RegistVer1WindowTxtblockRun2 {
            get {
                return Resources.StringTable.GetString171();
            }
        }
        public static string RegistVer1WindowTxtblockRun3 {
            get {
                return Resources.StringTable.GetString172();
            }
        }
        public static string RegistWindowExpiryDateHeader {
            get {
                return Resources.StringTable.GetString173();
            }
        }
        public static string RegistWindowMsgExpiryDate {
            get {
                return Resources.StringTable.GetString174();
            }
        }
        public static string RegistWindowmsgInputChkAuthentication {
            get {
                return Resources.StringTable.GetString175();
            }
        }
        public static string RegistWindowmsgInputChkNameEmpty {
            get {
                return Resources.StringTable.GetString176();
            }
        }
        public static string RegistWindowmsgLicenseSuccess {
            get {
                return Resources.StringTable.GetString177();
            }
        }
        public static string RegistWindowNgMgs {
            get {
                return Resources.StringTable.GetString178();
            }
        }
        public static string RgstWndbuttonRegistCancel {
            get {
                return Resources.StringTable.GetString179();
            }
        }
        public static string RgstWndbuttonRegistOK {
            get {
                return Resources.StringTable.GetString180();
            }
        }
        public static string RgstWndmsgLiceneProblem1 {
            get {
                return Resources.StringTable.GetString181();
            }
        }
        public static string RgstWndmsgLiceneProblem2 {
            get {
                return Resources.StringTable.GetString182();
            }
        }
        public static string RgstWndmsgLiceneProblem3 {
            get {
                return Resources.StringTable.GetString183();
            }
        }
        public static string RgstWndmsgNameEmpty {
            get {
                return Resources.StringTable.GetString184();
            }
        }
        public static string RgstWndmsgRgstSuccess1 {
            get {
                return Resources.StringTable.GetString185();
            }
        }
        public static string RgstWndmsgRgstSuccess2 {
            get {
                return Resources.StringTable.GetString186();
            }
        }
        public static string RgstWndmsgRgstSuccess3 {
            get {
                return Resources.StringTable.GetString187();
            }
        }
        public static string RgstWndTitleAuthenticationNG {
            get {
                return Resources.StringTable.GetString188();
            }
        }
        public static string RgstWndTitleAuthenticationOK {
            get {
                return Resources.StringTable.GetString189();
            }
        }
        public static string RgstWndTitleNameEmpty {
            get {
                return Resources.StringTable.GetString190();
            }
        }
        public static string RgstWndTxtBlkRegistInfo1 {
            get {
                return Resources.StringTable.GetString191();
            }
        }
        public static string RgstWndTxtBlkRegistInfo2 {
            get {
                return Resources.StringTable.GetString192();
            }
        }
        public static string RgstWndWMarkKey {
            get {
                return Resources.StringTable.GetString193();
            }
        }
        public static string RgstWndWMarkLicenseId {
            get {
                return Resources.StringTable.GetString194();
            }
        }
        public static string RgstWndWMarkName {
            get {
                return Resources.StringTable.GetString195();
            }
        }
        public static string RgstWndwTextBoxAddress {
            get {
                return Resources.StringTable.GetString196();
            }
        }
        public static string RgstWndwTextBoxKey {
            get {
                return Resources.StringTable.GetString197();
            }
        }
        public static string RgstWndwTextBoxName {
            get {
                return Resources.StringTable.GetString198();
            }
        }
        public static string sidepanelComboStyleEdgeOnly {
            get {
                return Resources.StringTable.GetString199();
            }
        }
        public static string sidepanelComboStyleNormal {
            get {
                return Resources.StringTable.GetString200();
            }
        }
        public static string sidepanelLblCutThick1 {
            get {
                return Resources.StringTable.GetString201();
            }
        }
        public static string sidepanelLblCutThick2 {
            get {
                return Resources.StringTable.GetString202();
            }
        }
        public static string sidepanelLblCutWidth1 {
            get {
                return Resources.StringTable.GetString203();
            }
        }
        public static string sidepanelLblCutWidth2 {
            get {
                return Resources.StringTable.GetString204();
            }
        }
        public static string sidepanelLblRound1 {
            get {
                return Resources.StringTable.GetString205();
            }
        }
        public static string sidepanelLblRound2 {
            get {
                return Resources.StringTable.GetString206();
            }
        }
        public static string sidepanelLblRound3 {
            get {
                return Resources.StringTable.GetString207();
            }
        }
        public static string sidepanelLblRound4 {
            get {
                return Resources.StringTable.GetString208();
            }
        }
        public static string sidepanelTtipTtlChkAspectRatio {
            get {
                return Resources.StringTable.GetString209();
            }
        }
        public static string sidepanelTtipTtlChkDispEdge {
            get {
                return Resources.StringTable.GetString210();
            }
        }
        public static string sidepanelTtipTtlChkFontBold {
            get {
                return Resources.StringTable.GetString211();
            }
        }
        public static string sidepanelTtipTtlChkFontFamily {
            get {
                return Resources.StringTable.GetString212();
            }
        }
        public static string sidepanelTtipTtlChkFontItalic {
            get {
                return Resources.StringTable.GetString213();
            }
        }
        public static string sidepanelTtipTtlContents {
            get {
                return Resources.StringTable.GetString214();
            }
        }
        public static string sidepanelTtipTtlCutThick1 {
            get {
                return Resources.StringTable.GetString215();
            }
        }
        public static string sidepanelTtipTtlCutThick2 {
            get {
                return Resources.StringTable.GetString216();
            }
        }
        public static string sidepanelTtipTtlCutWidth1 {
            get {
                return Resources.StringTable.GetString217();
            }
        }
        public static string sidepanelTtipTtlCutWidth2 {
            get {
                return Resources.StringTable.GetString218();
            }
        }
        public static string sidepanelTtipTtlDimColor {
            get {
                return Resources.StringTable.GetString219();
            }
        }
        public static string sidepanelTtipTtlDimEndType {
            get {
                return Resources.StringTable.GetString220();
            }
        }
        public static string sidepanelTtipTtlDimLineStyle {
            get {
                return Resources.StringTable.GetString221();
            }
        }
        public static string sidepanelTtipTtlDimLineWidth {
            get {
                return Resources.StringTable.GetString222();
            }
        }
        public static string sidepanelTtipTtlDimSubLineStyle {
            get {
                return Resources.StringTable.GetString223();
            }
        }
        public static string sidepanelTtipTtlDrawStyle {
            get {
                return Resources.StringTable.GetString224();
            }
        }
        public static string sidepanelTtipTtlDummy {
            get {
                return Resources.StringTable.GetString225();
            }
        }
        public static string sidepanelTtipTtlFolder {
            get {
                return Resources.StringTable.GetString226();
            }
        }
        public static string sidepanelTtipTtlFontColor {
            get {
                return Resources.StringTable.GetString227();
            }
        }
        public static string sidepanelTtipTtlFontSize {
            get {
                return Resources.StringTable.GetString228();
            }
        }
        public static string sidepanelTtipTtlFormCut {
            get {
                return Resources.StringTable.GetString229();
            }
        }
        public static string sidepanelTtipTtlFormRound {
            get {
                return Resources.StringTable.GetString230();
            }
        }
        public static string sidepanelTtipTtlMoveX {
            get {
                return Resources.StringTable.GetString231();
            }
        }
        public static string sidepanelTtipTtlMoveY {
            get {
                return Resources.StringTable.GetString232();
            }
        }
        public static string sidepanelTtipTtlMoveZ {
            get {
                return Resources.StringTable.GetString233();
            }
        }
        public static string sidepanelTtipTtlOrignOperation {
            get {
                return Resources.StringTable.GetString234();
            }
        }
        public static string sidepanelTtipTtlOutAggregate {
            get {
                return Resources.StringTable.GetString235();
            }
        }
        public static string sidepanelTtipTtlPicFileName {
            get {
                return Resources.StringTable.GetString236();
            }
        }
        public static string sidepanelTtipTtlRotReset {
            get {
                return Resources.StringTable.GetString237();
            }
        }
        public static string sidepanelTtipTtlRotX {
            get {
                return Resources.StringTable.GetString238();
            }
        }
        public static string sidepanelTtipTtlRotY {
            get {
                return Resources.StringTable.GetString239();
            }
        }
        public static string sidepanelTtipTtlRotZ {
            get {
                return Resources.StringTable.GetString240();
            }
        }
        public static string sidepanelTtipTtlRoundC1 {
            get {
                return Resources.StringTable.GetString241();
            }
        }
        public static string sidepanelTtipTtlRoundC2 {
            get {
                return Resources.StringTable.GetString242();
            }
        }
        public static string sidepanelTtipTtlRoundC3 {
            get {
                return Resources.StringTable.GetString243();
            }
        }
        public static string sidepanelTtipTtlRoundC4 {
            get {
                return Resources.StringTable.GetString244();
            }
        }
        public static string sidepanelTtipTtlScrewChkLineDisp {
            get {
                return Resources.StringTable.GetString245();
            }
        }
        public static string sidepanelTtipTtlScrewDepth {
            get {
                return Resources.StringTable.GetString246();
            }
        }
        public static string sidepanelTtipTtlScrewLayout {
            get {
                return Resources.StringTable.GetString247();
            }
        }
        public static string sidepanelTtipTtlScrewLength {
            get {
                return Resources.StringTable.GetString248();
            }
        }
        public static string sidepanelTtipTtlScrewLineColor {
            get {
                return Resources.StringTable.GetString249();
            }
        }
        public static string sidepanelTtipTtlScrewLineStyle {
            get {
                return Resources.StringTable.GetString250();
            }
        }
        public static string sidepanelTtipTtlScrewLineWidth {
            get {
                return Resources.StringTable.GetString251();
            }
        }
        public static string sidepanelTtipTtlScrewSubLineStyle {
            get {
                return Resources.StringTable.GetString252();
            }
        }
        public static string sidepanelTtipTtlSizeLength1 {
            get {
                return Resources.StringTable.GetString253();
            }
        }
        public static string sidepanelTtipTtlSizeLength2 {
            get {
                return Resources.StringTable.GetString254();
            }
        }
        public static string sidepanelTtipTtlSizeWidth1 {
            get {
                return Resources.StringTable.GetString255();
            }
        }
        public static string sidepanelTtipTtlSizeWidth2 {
            get {
                return Resources.StringTable.GetString256();
            }
        }
        public static string sidepanelTtipTxtChkAspectRatio {
            get {
                return Resources.StringTable.GetString257();
            }
        }
        public static string sidepanelTtipTxtChkDispEdge {
            get {
                return Resources.StringTable.GetString258();
            }
        }
        public static string sidepanelTtipTxtChkFontBold {
            get {
                return Resources.StringTable.GetString259();
            }
        }
        public static string sidepanelTtipTxtChkFontFamily {
            get {
                return Resources.StringTable.GetString260();
            }
        }
        public static string sidepanelTtipTxtChkFontItalic {
            get {
                return Resources.StringTable.GetString261();
            }
        }
        public static string sidepanelTtipTxtContents {
            get {
                return Resources.StringTable.GetString262();
            }
        }
        public static string sidepanelTtipTxtCutThick1 {
            get {
                return Resources.StringTable.GetString263();
            }
        }
        public static string sidepanelTtipTxtCutThick2 {
            get {
                return Resources.StringTable.GetString264();
            }
        }
        public static string sidepanelTtipTxtCutWidth1 {
            get {
                return Resources.StringTable.GetString265();
            }
        }
        public static string sidepanelTtipTxtCutWidth2 {
            get {
                return Resources.StringTable.GetString266();
            }
        }
        public static string sidepanelTtipTxtDimColor {
            get {
                return Resources.StringTable.GetString267();
            }
        }
        public static string sidepanelTtipTxtDimEndType {
            get {
                return Resources.StringTable.GetString268();
            }
        }
        public static string sidepanelTtipTxtDimLineStyle {
            get {
                return Resources.StringTable.GetString269();
            }
        }
        public static string sidepanelTtipTxtDimLineWidth {
            get {
                return Resources.StringTable.GetString270();
            }
        }
        public static string sidepanelTtipTxtDimSubLineStyle {
            get {
                return Resources.StringTable.GetString271();
            }
        }
        public static string sidepanelTtipTxtDrawStyle {
            get {
                return Resources.StringTable.GetString272();
            }
        }
        public static string sidepanelTtipTxtDummy {
            get {
                return Resources.StringTable.GetString273();
            }
        }
        public static string sidepanelTtipTxtFolder {
            get {
                return Resources.StringTable.GetString274();
            }
        }
        public static string sidepanelTtipTxtFontColor {
            get {
                return Resources.StringTable.GetString275();
            }
        }
        public static string sidepanelTtipTxtFontSize {
            get {
                return Resources.StringTable.GetString276();
            }
        }
        public static string sidepanelTtipTxtFormCut {
            get {
                return Resources.StringTable.GetString277();
            }
        }
        public static string sidepanelTtipTxtFormRound {
            get {
                return Resources.StringTable.GetString278();
            }
        }
        public static string sidepanelTtipTxtMoveX {
            get {
                return Resources.StringTable.GetString279();
            }
        }
        public static string sidepanelTtipTxtMoveY {
            get {
                return Resources.StringTable.GetString280();
            }
        }
        public static string sidepanelTtipTxtMoveZ {
            get {
                return Resources.StringTable.GetString281();
            }
        }
        public static string sidepanelTtipTxtOrignOperation {
            get {
                return Resources.StringTable.GetString282();
            }
        }
        public static string sidepanelTtipTxtOutAggregate {
            get {
                return Resources.StringTable.GetString283();
            }
        }
        public static string sidepanelTtipTxtPicFileName {
            get {
                return Resources.StringTable.GetString284();
            }
        }
        public static string sidepanelTtipTxtRotReset {
            get {
                return Resources.StringTable.GetString285();
            }
        }
        public static string sidepanelTtipTxtRotX {
            get {
                return Resources.StringTable.GetString286();
            }
        }
        public static string sidepanelTtipTxtRotY {
            get {
                return Resources.StringTable.GetString287();
            }
        }
        public static string sidepanelTtipTxtRotZ {
            get {
                return Resources.StringTable.GetString288();
            }
        }
        public static string sidepanelTtipTxtRoundC1 {
            get {
                return Resources.StringTable.GetString289();
            }
        }
        public static string sidepanelTtipTxtRoundC2 {
            get {
                return Resources.StringTable.GetString290();
            }
        }
        public static string sidepanelTtipTxtRoundC3 {
            get {
                return Resources.StringTable.GetString291();
            }
        }
        public static string sidepanelTtipTxtRoundC4 {
            get {
                return Resources.StringTable.GetString292();
            }
        }
        public static string sidepanelTtipTxtScrewChkLineDisp {
            get {
                return Resources.StringTable.GetString293();
            }
        }
        public static string sidepanelTtipTxtScrewDepth {
            get {
                return Resources.StringTable.GetString294();
            }
        }
        public static string sidepanelTtipTxtScrewLayout {
            get {
                return Resources.StringTable.GetString295();
            }
        }
        public static string sidepanelTtipTxtScrewLength {
            get {
                return Resources.StringTable.GetString296();
            }
        }
        public static string sidepanelTtipTxtScrewLineColor {
            get {
                return Resources.StringTable.GetString297();
            }
        }
        public static string sidepanelTtipTxtScrewLineStyle {
            get {
                return Resources.StringTable.GetString298();
            }
        }
        public static string sidepanelTtipTxtScrewLineWidth {
            get {
                return Resources.StringTable.GetString299();
            }
        }
        public static string sidepanelTtipTxtScrewSubLineStyle {
            get {
                return Resources.StringTable.GetString300();
            }
        }
        public static string sidepanelTtipTxtSizeLength1 {
            get {
                return Resources.StringTable.GetString301();
            }
        }
        public static string sidepanelTtipTxtSizeLength2 {
            get {
                return Resources.StringTable.GetString302();
            }
        }
        public static string sidepanelTtipTxtSizeWidth1 {
            get {
                return Resources.StringTable.GetString303();
            }
        }
        public static string sidepanelTtipTxtSizeWidth2 {
            get {
                return Resources.StringTable.GetString304();
            }
        }
        public static string splashlabelMessage {
            get {
                return Resources.StringTable.GetString305();
            }
        }
        public static string statubarTxtPersLow {
            get {
                return Resources.StringTable.GetString306();
            }
        }
        public static string statubarTxtPersMedium {
            get {
                return Resources.StringTable.GetString307();
            }
        }
        public static string statubarTxtPersStrength {
            get {
                return Resources.StringTable.GetString308();
            }
        }
        public static string statubarTxtViewModeFig {
            get {
                return Resources.StringTable.GetString309();
            }
        }
        public static string statubarTxtViewModeRealFig {
            get {
                return Resources.StringTable.GetString310();
            }
        }
        public static string statubarTxtViewModeWalkthrough {
            get {
                return Resources.StringTable.GetString311();
            }
        }
        public static string statusbarTextArea2 {
            get {
                return Resources.StringTable.GetString312();
            }
        }
        public static string statusbarTtipTtlAutoSnapSW {
            get {
                return Resources.StringTable.GetString313();
            }
        }
        public static string statusbarTtipTtlBalloonSW {
            get {
                return Resources.StringTable.GetString314();
            }
        }
        public static string statusbarTtipTtlCameraSW {
            get {
                return Resources.StringTable.GetString315();
            }
        }
        public static string statusbarTtipTtlRadioBtnFig {
            get {
                return Resources.StringTable.GetString316();
            }
        }
        public static string statusbarTtipTtlRadioBtnReal {
            get {
                return Resources.StringTable.GetString317();
            }
        }
        public static string statusbarTtipTtlRadioBtnWT {
            get {
                return Resources.StringTable.GetString318();
            }
        }
        public static string statusbarTtipTtlSoundSW {
            get {
                return Resources.StringTable.GetString319();
            }
        }
        public static string statusbarTtipTxtAutoSnapSW {
            get {
                return Resources.StringTable.GetString320();
            }
        }
        public static string statusbarTtipTxtBalloonSW {
            get {
                return Resources.StringTable.GetString321();
            }
        }
        public static string statusbarTtipTxtCameraSW {
            get {
                return Resources.StringTable.GetString322();
            }
        }
        public static string statusbarTtipTxtRadioBtnFig {
            get {
                return Resources.StringTable.GetString323();
            }
        }
        public static string statusbarTtipTxtRadioBtnReal {
            get {
                return Resources.StringTable.GetString324();
            }
        }
        public static string statusbarTtipTxtRadioBtnWT {
            get {
                return Resources.StringTable.GetString325();
            }
        }
        public static string statusbarTtipTxtSoundSW {
            get {
                return Resources.StringTable.GetString326();
            }
        }
        public static string STD_BasswoodPlywood {
            get {
                return Resources.StringTable.GetString327();
            }
        }
        public static string STD_LaminatedPaulownia13mm {
            get {
                return Resources.StringTable.GetString328();
            }
        }
        public static string STD_LaminatedPine13mm {
            get {
                return Resources.StringTable.GetString329();
            }
        }
        public static string STD_LaminatedPine15mm {
            get {
                return Resources.StringTable.GetString330();
            }
        }
        public static string STD_LaminatedPine18mm {
            get {
                return Resources.StringTable.GetString331();
            }
        }
        public static string STD_LaminatedPine25mm {
            get {
                return Resources.StringTable.GetString332();
            }
        }
        public static string STD_LauanVeneer {
            get {
                return Resources.StringTable.GetString333();
            }
        }
        public static string STD_OSBPlywood {
            get {
                return Resources.StringTable.GetString334();
            }
        }
        public static string STD_PineRoundBoard {
            get {
                return Resources.StringTable.GetString335();
            }
        }
        public static string STD_RoundBoard {
            get {
                return Resources.StringTable.GetString336();
            }
        }
        public static string STD_SizePreset6feet {
            get {
                return Resources.StringTable.GetString337();
            }
        }
        public static string STD_SizePreset8feet {
            get {
                return Resources.StringTable.GetString338();
            }
        }
        public static string STD_SoftwoodPlywood {
            get {
                return Resources.StringTable.GetString339();
            }
        }
        public static string STD_SPF1x1 {
            get {
                return Resources.StringTable.GetString340();
            }
        }
        public static string STD_SPF1x10 {
            get {
                return Resources.StringTable.GetString341();
            }
        }
        public static string STD_SPF1x12 {
            get {
                return Resources.StringTable.GetString342();
            }
        }
        public static string STD_SPF1x2 {
            get {
                return Resources.StringTable.GetString343();
            }
        }
        public static string STD_SPF1x4 {
            get {
                return Resources.StringTable.GetString344();
            }
        }
        public static string STD_SPF1x6 {
            get {
                return Resources.StringTable.GetString345();
            }
        }
        public static string STD_SPF1x8 {
            get {
                return Resources.StringTable.GetString346();
            }
        }
        public static string STD_SPF2x10 {
            get {
                return Resources.StringTable.GetString347();
            }
        }
        public static string STD_SPF2x12 {
            get {
                return Resources.StringTable.GetString348();
            }
        }
        public static string STD_SPF2x2 {
            get {
                return Resources.StringTable.GetString349();
            }
        }
        public static string STD_SPF2x3 {
            get {
                return Resources.StringTable.GetString350();
            }
        }
        public static string STD_SPF2x4 {
            get {
                return Resources.StringTable.GetString351();
            }
        }
        public static string STD_SPF2x6 {
            get {
                return Resources.StringTable.GetString352();
            }
        }
        public static string STD_SPF2x8 {
            get {
                return Resources.StringTable.GetString353();
            }
        }
        public static string STD_SPF4x4 {
            get {
                return Resources.StringTable.GetString354();
            }
        }
        public static string STD_SPF6x6 {
            get {
                return Resources.StringTable.GetString355();
            }
        }
        public static string STD_TropicalWoodCylinder {
            get {
                return Resources.StringTable.GetString356();
            }
        }
        public static string STD_WhiteAshCylinder {
            get {
                return Resources.StringTable.GetString357();
            }
        }
        public static string StumpMenuClosehint {
            get {
                return Resources.StringTable.GetString358();
            }
        }
        public static string StumpMenuCopyhint {
            get {
                return Resources.StringTable.GetString359();
            }
        }
        public static string StumpMenuCornerRoundhint {
            get {
                return Resources.StringTable.GetString360();
            }
        }
        public static string StumpMenuDeletehint {
            get {
                return Resources.StringTable.GetString361();
            }
        }
        public static string StumpMenuDiagProchint {
            get {
                return Resources.StringTable.GetString362();
            }
        }
        public static string StumpMenuDropClosehint {
            get {
                return Resources.StringTable.GetString363();
            }
        }
        public static string StumpMenuDropDropToFloorhint {
            get {
                return Resources.StringTable.GetString364();
            }
        }
        public static string StumpMenuDropItemClose {
            get {
                return Resources.StringTable.GetString365();
            }
        }
        public static string StumpMenuDropItemDropToFloor {
            get {
                return Resources.StringTable.GetString366();
            }
        }
        public static string StumpMenuDropItemPutAllToFloor {
            get {
                return Resources.StringTable.GetString367();
            }
        }
        public static string StumpMenuDropItemPutToFloor {
            get {
                return Resources.StringTable.GetString368();
            }
        }
        public static string StumpMenuDropPutAllToFloorhint {
            get {
                return Resources.StringTable.GetString369();
            }
        }
        public static string StumpMenuDropPutToFloorhint {
            get {
                return Resources.StringTable.GetString370();
            }
        }
        public static string StumpMenuHideTemphint {
            get {
                return Resources.StringTable.GetString371();
            }
        }
        public static string StumpMenuItemClose {
            get {
                return Resources.StringTable.GetString372();
            }
        }
        public static string StumpMenuItemCopy {
            get {
                return Resources.StringTable.GetString373();
            }
        }
    }
}
