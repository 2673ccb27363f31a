/*
 * Holds the fixed names, encoding and file patterns used to move old-format 2x preset files to the
 * current format, and maps stored names to display text. Standard names and genres are looked up
 * in the resource table under the current resource culture, and fall back to the name itself when
 * no resource matches. Old preview image paths are re-rooted under the software's own folder.
 */
using System;
using System.IO;

namespace caDiy3D
{
    /// <summary>
    /// 旧バージョン（2、3）の2x材プリセットファイルを現在の形式へ移すための値
    /// </summary>
    public static partial class CsvDealingLanguage
    {
        public static string PreviousXmlEncoding => "shift_jis";       //旧ファイルの文字コード
        public static string PreviousXmlIndentChars => "\t";
        public static string PreviousIsRun => "...";                   //スプラッシュの進行表示

        //バージョン要素（変換後は 3 として読み直す）
        public static string PreviousVirsionEleName => "VersionNo";
        public static string PreviousVirsionEleValue => "3";

        //1件を1つの文字列にまとめる単位要素と、その子要素
        public static string PreviousInportModelUnitEleName => "_2xStandardInportModel";
        public static string PreviousDiyUnitEleName => "DiyMaterialInfo";
        public static string PreviousInportModelUnitEleRelativePath => "RelativePath";
        public static string PreviousInportModelUnitEleOriginalFilePath => "OriginalFilePath";
        public static string PreviousInportModelUnitEleText => "Text";
        public static string PreviousInportModelUnitEleImagePath => "ImagePath";
        public static string PreviousInportModelUnitEleTags => "Tags";
        public static string PreviousInportModelUnitEleSize => "Size";
        public static string PreviousInportModelUnitEleHidden => "Hidden";
        public static string PreviousEleName => "Text";                //まとめた文字列を書く要素
        public static string PreviousValueSplitChar => ",";

        //旧バージョンの取込モデル：ジャンル別フォルダの CSV と同名のプレビュー画像
        public static string PreviousImgDirectory => "parts";
        /// <summary>
        /// This is a wildcard search pattern, while PreviousImgExt is appended to a file name as it
        /// is.
        /// </summary>
        public static string PreviousCsvExt => "*.csv";
        public static string PreviousImgExt => ".png";

        /// <summary>
        /// 規格の名称を表示名にする。名称がリソースのキーならその言語の文字列、そうでなければ名称のまま。
        /// 取込モデルの名称はユーザーが付けたものなので置き換えない
        /// </summary>
        public static string getResoucesModelName(string name, StandardType type)
        {
            // Imported polygon models keep the name the user gave them, even if that name happens
            // to match a resource key.
            if (type == StandardType.eStandardTypePolygon)
            {
                return name;
            }
            return getResourceText(name);
        }

        /// <summary>
        /// 取込モデルの分類名を表示名にする（リソースのキーならその言語の文字列）
        /// </summary>
        public static string getGenre(string genre)
        {
            return getResourceText(genre);
        }

        private static string getResourceText(string key)
        {
            // Null and empty keys are handed back unchanged without any lookup.
            if (String.IsNullOrEmpty(key))
            {
                return key;
            }
            // A key missing from the resources gives null, so the name itself is shown. The lookup
            // uses Resources.Culture, which ChangeCulture sets.
            return caDiy3D.Properties.Resources.ResourceManager.GetString(key, caDiy3D.Properties.Resources.Culture) ?? key;
        }

        /// <summary>
        /// 旧バージョンのプレビュー画像パスを、ソフトのフォルダ下の同じジャンル・同じ名前の画像へ置き換える
        /// </summary>
        public static string setPreviousVersionImagePath(string oldPath)
        {
            if (String.IsNullOrEmpty(oldPath))
            {
                return oldPath;
            }
            // Only the last folder name and the base file name survive. For example,
            // D:\x\Shelf\board.jpg gives <root>\parts\Shelf\board.png, so the extension always
            // becomes .png.
            string genreName = Path.GetFileName(Path.GetDirectoryName(oldPath));
            return Path.Combine(ModelUtility.getSoftRootFolder(), PreviousImgDirectory, genreName, Path.GetFileNameWithoutExtension(oldPath) + PreviousImgExt);
        }
    }
}
