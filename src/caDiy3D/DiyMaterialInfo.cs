using System;
using OpenTK;
using OpenTK.Graphics;

namespace caDiy3D
{
    /// <summary>
    /// DIY材料の種類。一覧のボタンは diyMatTypeWireMesh1 より前の種類だけがクリックで選択・追加できる
    /// </summary>
    public enum DiyMaterialType
    {
        diyMatTypeSteelMaterial1,       //スチール アングル
        diyMatTypeSteelMaterial2,       //スチール フラットバー
        diyMatTypeSteelMaterial3,       //スチール パイプ
        diyMatTypeSteelMaterial5,       //スチール H形
        diyMatTypeSteelMaterial6,       //スチール C形
        diyMatTypeSteelMaterial7,       //スチール T形
        diyMatTypeAlumiMaterial1,       //アルミ アングル
        diyMatTypeAlumiMaterial2,       //アルミ フラットバー
        diyMatTypeAlumiMaterial3,       //アルミ パイプ
        diyMatTypeAlumiMaterial4,       //アルミ チャンネル
        diyMatTypeWaveBoard1,           //波板
        diyMatTypeWaveBoard2,           //波板（台形）
        /// <summary>
        /// The list only allows clicking types that come before this one. Insert a new clickable
        /// type above it.
        /// </summary>
        diyMatTypeWireMesh1,            //金網（格子）
        diyMatTypeWireMesh2,            //金網（菱形）
        diyMatTypeWireMesh3,            //パンチングパネル
    }

    /// <summary>
    /// DIY材料の規格（標準表とプリセットファイルのユーザー材料）。サイズは m
    /// </summary>
    public class DiyMaterialInfo
    {
        public DiyMaterialType Type { get; set; }
        public string Name { get; set; }            //名称（一覧の表示名、オブジェクトのコメント）
        public string Group { get; set; }           //グループ名（先頭の語で材質を判定する）
        public string ImageName { get; set; }       //image フォルダの画像名（拡張子なし）
        public string MakerName { get; set; }
        public string URL { get; set; }
        public Vector3 Size { get; set; }           //幅, 高さ, 長さ（金網は Z がピッチ）
        public float Thickness { get; set; }        //板厚
        public float Pitch { get; set; }            //網目・穴のピッチ
        public float Weight { get; set; }           //1本・1枚の重量 g
        public float Price { get; set; }            //1本・1枚の価格
        public Color4 Color { get; set; }
        public float Speculer { get; set; }         //鏡面反射 0～1

        public DiyMaterialInfo()
        {
            // Strings start empty, not null. The type defaults to the first member, and Thickness,
            // Pitch, Weight, Price and Speculer start at 0.
            Type = DiyMaterialType.diyMatTypeSteelMaterial1;
            Name = "";
            Group = "";
            ImageName = "";
            MakerName = "";
            URL = "";
            Size = new Vector3(0, 0, 0);
            // Opaque light grey until a colour is set.
            Color = new Color4(0.8f, 0.8f, 0.8f, 1.0f);
        }

        /// <summary>
        /// 値のコピー（Vector3、Color4 は構造体なので元と共有しない）
        /// </summary>
        public DiyMaterialInfo(DiyMaterialInfo info)
        {
            Type = info.Type;
            Name = info.Name;
            Group = info.Group;
            ImageName = info.ImageName;
            MakerName = info.MakerName;
            URL = info.URL;
            // Strings are shared with the source, but they are immutable, so changing one object
            // cannot change the other.
            Size = info.Size;
            Thickness = info.Thickness;
            Pitch = info.Pitch;
            Weight = info.Weight;
            Price = info.Price;
            Color = info.Color;
            Speculer = info.Speculer;
        }
    }
}
