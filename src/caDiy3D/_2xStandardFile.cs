/*
 * Holds the content of a preset file: a version string and eight lists of presets, one per kind of
 * material, plus the user's materials and imported models. The constructor creates each list
 * empty. Because XmlSerializer runs that constructor first, a list missing from a file stays an
 * empty list rather than null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace caDiy3D
{
    /// <summary>
    /// 規格ツリー項目の種類（材質の見出し / その下のサイズ）
    /// </summary>
    public enum StandardCategoryType
    {
        eTypeMaterial,                      //材質（見出し、子にサイズを持つ）
        eTypeSize,                          //サイズ
        /// <summary>
        /// eTypeAll has the same value 0 as eTypeMaterial, so no comparison can tell them apart,
        /// and a switch cannot have case labels for both.
        /// </summary>
        eTypeAll = eTypeMaterial,           //StandardTreeViewItem での材質の呼び名
    }

    /// <summary>
    /// 2x材プリセットファイルの内容（_2xStandardManager が XmlSerializer で読み書きする）
    /// </summary>
    public class _2xStandardFile
    {
        /// <summary>
        /// ファイルのバージョン。LoadFile は要素 VersionNo を最初に読んで変換の要否を決める
        /// </summary>
        [XmlElement("VersionNo")]
        public string Version { get; set; }

        public List<_2xStandard> ListLumber { get; set; }               //材木
        public List<_2xStandard> ListPineBoard { get; set; }            //松板
        public List<_2xStandard> ListPlywood { get; set; }              //合板
        public List<_2xStandard> ListCylinder { get; set; }             //丸棒
        public List<_2xStandard> ListRoundBoard { get; set; }           //丸板
        public List<DiyMaterialInfo> ListDiyMaterial { get; set; }      //ユーザーDIY材料
        public List<_2xStandardInportModel> ListOtherObject { get; set; }  //取込モデル
        public List<_2xStandard> ListSizePreset { get; set; }           //板取の定尺プリセット

        /// <summary>
        /// Every list is created here, so code reading a new or loaded file can add to the lists
        /// without checking for null.
        /// </summary>
        public _2xStandardFile()
        {
            Version = "";
            ListLumber = new List<_2xStandard>();
            ListPineBoard = new List<_2xStandard>();
            ListPlywood = new List<_2xStandard>();
            ListCylinder = new List<_2xStandard>();
            ListRoundBoard = new List<_2xStandard>();
            ListDiyMaterial = new List<DiyMaterialInfo>();
            ListOtherObject = new List<_2xStandardInportModel>();
            ListSizePreset = new List<_2xStandard>();
        }
    }
}
