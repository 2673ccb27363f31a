/*
 * Holds fixed strings for the 2x standard manager and its tree items: the preset file names with
 * the current preset version, the pieces of the item image paths, the size separators and the
 * nominal names keyed by section size. Every member is an expression-bodied static property
 * returning a literal, so each read gives the same text and nothing is stored or computed.
 */
namespace caDiy3D.Properties
{
	/// <summary>
	/// 2x材規格マネージャの固定値（プリセットファイル名とバージョン）
	/// </summary>
	public static class _2xStandardManagerResources
	{
		//配布プリセットファイル（実行ファイルと同じフォルダ）
		public static string _2xStandardManagerPresetsFilePathDefault => "2xStandard.xml";

		//旧バージョンから変換したプリセットファイル
		public static string _2xStandardManagerPresetsFilePathNew => "2xStandardNew.xml";

		//現在のプリセットファイルのバージョン（2、3は旧形式）
		public static string _2xStandardManagerPresetsVersion => "4";

		//ユーザーが保存したプリセットファイル（AppData）
		public static string _2xStandardManagerPresetsFilePathBack => "2xStandardUser.xml";
	}
}

namespace caDiy3D
{
	/// <summary>
	/// 規格ツリー項目の固定値（アイコン画像とサイズ表記）
	/// </summary>
	public static class StandardManagerResources
	{
		//アイコン画像（アセンブリのリソース）
		public static string _2xStandardTreeViewItemUriImageFilePath => "/caDiy3D;component/";
		/// <summary>
		/// This directory ends with a slash, as does the component prefix above, so a file name
		/// from the lines below can follow it directly.
		/// </summary>
		public static string StandardTreeViewItemImageDirname => "image/standard/";
		public static string StandardTreeViewItemImageFileNameIbaraki => "ibaraki.png";
		public static string StandardTreeViewItemImageFileNameMatuIta => "matuita.png";
		public static string StandardTreeViewItemImageFileNameGouhan => "gouhan.png";
		public static string StandardTreeViewItemImageFileNameEnzyou => "enzyou.png";
		public static string StandardTreeViewItemImageFileNameEnban => "enban.png";

		//サイズ表記
		public static string StandardTreeViewItemSizeMultipr => " x ";
		public static string StandardTreeViewItemSizeRadius => "φ";

		//断面寸法(mm)からの2x材呼び名
		public static string StandardTreeViewItemSizeFromLengthHalfInchType => "1";
		/// <summary>
		/// These values are nominal names as text, not the inch counts in the property names; for
		/// example, the 1-inch entry returns "2" and the 10-inch entry returns "12".
		/// </summary>
		public static string StandardTreeViewItemSizeFromLength1InchType => "2";
		public static string StandardTreeViewItemSizeFromLength2inchtype64 => "3";
		public static string StandardTreeViewItemSizeFromLength3InchType => "4";
		public static string StandardTreeViewItemSizeFromLength4InchType => "6";
		public static string StandardTreeViewItemSizeFromLength6InchType => "8";
		public static string StandardTreeViewItemSizeFromLength8InchType => "10";
		public static string StandardTreeViewItemSizeFromLength10inchtype => "12";
	}
}
