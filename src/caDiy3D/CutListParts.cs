using App.Strings;
using OpenTK;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;

namespace caDiy3D
{
	/// <summary>
	/// 板取表の一行（ファイル保存用）: a board, heading, comment or page break of the sheet,
	/// in the sheet's order.
	/// </summary>
	[XmlInclude(typeof(CutListPartsBase))]
	[XmlInclude(typeof(CutListPartsSeparator))]
	[XmlInclude(typeof(CutListPartsComment))]
	[XmlInclude(typeof(CutListPartsNewPage))]
	public class CutListParts
	{
		/// <summary>
		/// Vectors are written as "x;y;z" in the invariant culture (OpenTK's vectors do not
		/// serialize themselves).
		/// </summary>
		internal static string VecToStr(params float[] v)
		{
			return string.Join(";", System.Array.ConvertAll(v, f => f.ToString("R", CultureInfo.InvariantCulture)));
		}

		internal static float[] StrToVec(string s)
		{
			return System.Array.ConvertAll(s.Split(';'), f => float.Parse(f, CultureInfo.InvariantCulture));
		}
	}

	/// <summary>
	/// 材料一枚とその部材
	/// </summary>
	public class CutListPartsBase : CutListParts
	{
		public ModelType ModelType;
		public string PartsName;
		[XmlIgnore]
		public Vector3 Size;
		[XmlElement("Size")]
		public string SizeStr { get { return VecToStr(Size.X, Size.Y, Size.Z); } set { float[] v = StrToVec(value); Size = new Vector3(v[0], v[1], v[2]); } }
		public float UnitPrice;
		public List<CutParts> m_PartsList = new List<CutParts>();

		public CutListPartsBase()
		{
		}

		/// <summary>
		/// The sheet elements come in as object so that no record names a WPF type: the file's
		/// serializer then reflects them without WPF.
		/// </summary>
		public CutListPartsBase(object element)
		{
			CutBaseControl cutBase = (CutBaseControl)element;
			ModelType = cutBase.ModelType;
			PartsName = cutBase.PartsName;
			Size = cutBase.Size;
			UnitPrice = cutBase.UnitPrice;
			foreach (CutPartsControl parts in cutBase.PartsList)
			{
				m_PartsList.Add(new CutParts { CutID = parts.CutID, Location = parts.Location, Rotated = parts.Rotated, ArrangeTB = parts.ArrangeTB, ArrangeLR = parts.ArrangeLR, PartsText = parts.PartsText });
			}
		}
	}

	/// <summary>
	/// 部材一つ: its model (by UniqueID), place and text.
	/// </summary>
	public class CutParts
	{
		public int CutID;
		[XmlIgnore]
		public Vector2 Location;
		[XmlElement("Location")]
		public string LocationStr { get { return CutListParts.VecToStr(Location.X, Location.Y); } set { float[] v = CutListParts.StrToVec(value); Location = new Vector2(v[0], v[1]); } }
		public bool Rotated;
		public bool ArrangeTB;
		public bool ArrangeLR;
		public string PartsText = "";
	}

	/// <summary>
	/// 見出し
	/// </summary>
	public class CutListPartsSeparator : CutListParts
	{
		[XmlIgnore]
		public Vector3 Size;
		[XmlElement("Size")]
		public string SizeStr { get { return VecToStr(Size.X, Size.Y, Size.Z); } set { float[] v = StrToVec(value); Size = new Vector3(v[0], v[1], v[2]); } }
		public ModelType ModleType;
		public string Title;
		public string Info;

		public CutListPartsSeparator()
		{
		}

		public CutListPartsSeparator(object element)
		{
			CutBaseSeparator separator = (CutBaseSeparator)element;
			Size = separator.Size;
			ModleType = separator.ModelType;
			Title = separator.NameText.Text;
			Info = separator.SizeText.Text;
		}
	}

	/// <summary>
	/// コメント
	/// </summary>
	public class CutListPartsComment : CutListParts
	{
		public string Comment;

		public CutListPartsComment()
		{
		}

		public CutListPartsComment(object element)
		{
			Comment = ((CutBaseComment)element).CommentText;
		}
	}

	/// <summary>
	/// 改ページ
	/// </summary>
	public class CutListPartsNewPage : CutListParts
	{
	}
}
