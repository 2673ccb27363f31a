/*
 * Appends the standard DIY materials to the caller's list in group order, without clearing it, so
 * a second call adds the whole table again. Most entries come straight from Make. Make gives each
 * entry a length of 1.82 m, specular 0.5 and a two-line name made of the group and the mm sizes.
 * The second wave board and the other two meshes copy a finished first entry and change only a few
 * fields. They therefore share its size, weight, price, colour and name.
 */
using System;
using System.Collections.Generic;
using OpenTK;
using OpenTK.Graphics;
using caDiy3D.Properties;

namespace caDiy3D
{
    /// <summary>
    /// 標準のDIY材料表。グループごとに続けて並べる（一覧はグループが変わるところで見出しを作る）。
    /// 名称は「グループ名\nサイズ」で、ユーザー材料を作るときは改行より前だけを使う。サイズは m
    /// </summary>
    public static class DiyMaterialTable
    {
        /// <summary>
        /// Shared by the steel entries and all three wire meshes; the aluminium entries use
        /// AlumiColor, and the wave boards have their own translucent colour.
        /// </summary>
        static readonly Color4 SteelColor = new Color4(0.55f, 0.56f, 0.58f, 1.0f);
        static readonly Color4 AlumiColor = new Color4(0.85f, 0.86f, 0.88f, 1.0f);

        /// <summary>
        /// 標準のDIY材料を list に追加する
        /// </summary>
        public static void SetMaterialTable(ref List<DiyMaterialInfo> list)
        {
            //スチール（重量 g = 比重 7.8 × 1820mm の体積 cm3）
            list.Add(Make(DiyMaterialType.diyMatTypeSteelMaterial1, Resources.grpdiyMatSteelAngle, "diyMatSteelAngle", 0.03f, 0.03f, 0.003f, 2427.5f, 1200f, SteelColor));
            list.Add(Make(DiyMaterialType.diyMatTypeSteelMaterial1, Resources.grpdiyMatSteelAngle, "diyMatSteelAngle", 0.04f, 0.04f, 0.004f, 4315.6f, 1800f, SteelColor));
            list.Add(Make(DiyMaterialType.diyMatTypeSteelMaterial2, Resources.grpdiyMatSteelFlatbar, "diyMatSteelFlatbar", 0.025f, 0.003f, 0.003f, 1064.7f, 700f, SteelColor));
            list.Add(Make(DiyMaterialType.diyMatTypeSteelMaterial3, Resources.grpdiyMatSteelPipe, "diyMatSteelPipe", 0.0254f, 0.0254f, 0.0016f, 2162.3f, 1500f, SteelColor));
            list.Add(Make(DiyMaterialType.diyMatTypeSteelMaterial5, Resources.grpdiyMatSteel_h, "diyMatSteelH", 0.1f, 0.1f, 0.006f, 24530.7f, 9800f, SteelColor));
            list.Add(Make(DiyMaterialType.diyMatTypeSteelMaterial6, Resources.grpdiyMatSteel_c, "diyMatSteelC", 0.075f, 0.04f, 0.005f, 10292.1f, 5200f, SteelColor));
            list.Add(Make(DiyMaterialType.diyMatTypeSteelMaterial7, Resources.grpdiyMatSteel_t, "diyMatSteelT", 0.05f, 0.05f, 0.006f, 11754.3f, 5800f, SteelColor));

            //アルミ（重量 g = 比重 2.7 × 体積 cm3）
            list.Add(Make(DiyMaterialType.diyMatTypeAlumiMaterial1, Resources.grpdiyMatAlumiAngle, "diyMatAlumiAngle", 0.02f, 0.02f, 0.002f, 373.5f, 900f, AlumiColor));
            list.Add(Make(DiyMaterialType.diyMatTypeAlumiMaterial2, Resources.grpdiyMatAlumiFlatbar, "diyMatAlumiFlatbar", 0.02f, 0.002f, 0.002f, 196.6f, 600f, AlumiColor));
            list.Add(Make(DiyMaterialType.diyMatTypeAlumiMaterial3, Resources.grpdiyMatAlumiPipe, "diyMatAlumiPipe", 0.02f, 0.02f, 0.0015f, 545.5f, 1100f, AlumiColor));
            list.Add(Make(DiyMaterialType.diyMatTypeAlumiMaterial4, Resources.grpdiyMatAlumiChannel, "diyMatAlumiChannel", 0.02f, 0.02f, 0.002f, 550.4f, 1200f, AlumiColor));

            //波板（半透明、幅 655 × 山の高さ 18、ピッチ 32）
            DiyMaterialInfo wave = Make(DiyMaterialType.diyMatTypeWaveBoard1, Resources.grpdiyMatWaveBoard, Resources.nameProLoam, 0.655f, 0.018f, 0.0008f, 1500f, 1000f, new Color4(0.75f, 0.85f, 0.9f, 0.6f));
            // Make leaves Pitch at 0 and Specular at 0.5, so both are overridden here, before the
            // copy below is taken.
            wave.Pitch = 0.032f;
            wave.Speculer = 0.3f;
            list.Add(wave);
            // The trapezoid board copies the finished first board, including the pitch 0.032 and
            // specular 0.3 just set, and changes only Type and ImageName; reassigning wave does
            // not affect the entry already added.
            wave = new DiyMaterialInfo(wave) { Type = DiyMaterialType.diyMatTypeWaveBoard2, ImageName = Resources.nameProLoam2 };
            list.Add(wave);

            //金網（線径 2mm、目 25mm）
            DiyMaterialInfo mesh = Make(DiyMaterialType.diyMatTypeWireMesh1, Resources.grpDiyMatMetalNet, "diyMatWireMesh", 0.91f, 0.002f, 0.002f, 2000f, 1600f, SteelColor);
            mesh.Pitch = 0.025f;
            list.Add(mesh);
            // Each variant copies the first mesh, so it keeps the 0.91 width, weight, price,
            // colour and Name; only the fields in the initializer change, so the punching panel's
            // Name still shows the thickness passed to Make.
            list.Add(new DiyMaterialInfo(mesh) { Type = DiyMaterialType.diyMatTypeWireMesh2, ImageName = "diyMatWireMesh2", Pitch = 0.02f });
            list.Add(new DiyMaterialInfo(mesh) { Type = DiyMaterialType.diyMatTypeWireMesh3, ImageName = "diyMatPunching", Pitch = 0.01f, Thickness = 0.001f });
        }

        /// <summary>
        /// 長さ 1820mm の材料を作る（重量 g、価格は1本・1枚）。名称は「グループ名\n幅 × 高さ × 厚み mm」
        /// </summary>
        private static DiyMaterialInfo Make(DiyMaterialType type, string group, string imageName, float w, float h, float t, float weight, float price, Color4 color)
        {
            DiyMaterialInfo info = new DiyMaterialInfo();
            info.Type = type;
            info.Group = group;
            // Sizes are shown in mm, rounded to one decimal: 0.0254 m gives 25.4, and 0.03 gives
            // 30. The three values are joined by the resource separator.
            info.Name = group + "\n" + Math.Round(w * 1000, 1) + StandardManagerResources.StandardTreeViewItemSizeMultipr + Math.Round(h * 1000, 1)
                      + StandardManagerResources.StandardTreeViewItemSizeMultipr + Math.Round(t * 1000, 1) + "mm";
            info.ImageName = imageName;
            // X is the w argument and Y the h argument, while Z is the same for every entry; the
            // mesh entries' Pitch is set separately by the caller.
            info.Size = new Vector3(w, h, 1.82f);
            info.Thickness = t;
            info.Weight = weight;
            info.Price = price;
            info.Color = color;
            // Every entry starts at 0.5; only the wave boards change it afterwards.
            info.Speculer = 0.5f;
            return info;
        }
    }
}
