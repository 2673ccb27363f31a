namespace caDiy3D
{
    /// <summary>
    /// 部材の種類。順序に意味がある: 規格材 (角材～丸板) が eModelTypeRoundBoard 以下、材料 (DIY材料・ポリゴン・
    /// ブーリアン) がその後、寸法・分度器・コメント・ネジ・写真は材料ではない。
    /// The first seven values equal the matching StandardType values.
    /// </summary>
    public enum ModelType
    {
        eModelTypeLumber = 0,       // 集成材
        eModelTypePineBoard,        // 松板
        eModelTypePlyWood,          // 合板
        eModelTypeCylinder,         // 丸棒
        eModelTypeRoundBoard,       // 丸板
        eModelTypeDiyMaterial,      // DIY材料
        eModelTypePolygon,          // ポリゴン(インポート)
        eModelTypeBoolean,          // ブーリアン結果
        eModelTypeDimension,        // 寸法
        eModelTypeProtractor,       // 分度器
        eModelTypeComment,          // コメント
        eModelTypeScrew,            // ネジ
        eModelTypePicture,          // 写真
        eModelTypeBox,              // 作業用の箱 (ブーリアン元としては複製しない)
    }

    /// <summary>
    /// 規格材の種類 (規格ツリーの並び順)。
    /// </summary>
    public enum StandardType
    {
        eStandardTypeLumber = 0,
        eStandardTypePineBoard,
        eStandardTypePlywood,
        eStandardTypeCylinder,
        eStandardTypeRoundBoard,
        eStandardTypeDiyMaterial,
        eStandardTypePolygon,
        eStandardTypeSizePreset,
    }

    /// <summary>
    /// 描画モード
    /// </summary>
    public enum ModelDrawMode
    {
        eDrawFaceOnly = 0,
        eDrawEdgeOnly,
        eDrawFaceAndEdge,
        eDrawFaceAndEdgeAll,
        eDrawShadow,
        eDrawOutLine,
    }

    /// <summary>
    /// 描画の目的: 通常描画か、選択判定用 (名前付き描画) か。
    /// </summary>
    public enum ModelDrawOperation
    {
        eOperationDraw = 0,
        eOperationSelect,
    }

    /// <summary>
    /// 切断の向き。Y は上下方向の傾き、XZ は左右方向の傾き。Minus は反対側から見た同じ切断。
    /// </summary>
    public enum CutType
    {
        eCutPlusY = 0,
        eCutMinusY,
        eCutPlusXZ,
        eCutMinusXZ,
    }

    /// <summary>
    /// ネジの配置パターン
    /// </summary>
    public enum ScrewLayout
    {
        eScrewLayout1 = 0,
        eScrewLayout2,
        eScrewLayout3A,
        eScrewLayout3B,
        eScrewLayout4,
        eScrewLayout5,
    }

    /// <summary>
    /// 線端の形 (コンボボックスの並び順)
    /// </summary>
    public enum ArrowType
    {
        eEndNone = 0,
        eEndArrow,
        eEndCircle,
        eEndQube,
    }
}
