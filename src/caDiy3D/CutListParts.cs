using App.Strings;
using OpenTK;
using System.Collections.Generic;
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
	}

	/// <summary>
	/// 材料一枚とその部材
	/// </summary>
	public class CutListPartsBase : CutListParts
	{
		public ModelType ModelType;
		public string PartsName;
		public Vector3 Size;
		public float UnitPrice;
		public List<CutParts> m_PartsList = new List<CutParts>();

		public CutListPartsBase()
		{
		}

		public CutListPartsBase(CutBaseControl cutBase)
		{
			ModelType = cutBase.ModelType;
			PartsName = cutBase.PartsName;
			Size = cutBase.Size;
			UnitPrice = cutBase.UnitPrice;
			foreach (CutPartsControl parts in cutBase.PartsList)
			{
				m_PartsList.Add(new CutParts(parts));
			}
		}
	}

	/// <summary>
	/// 部材一つ: its model (by UniqueID), place and text.
	/// </summary>
	public class CutParts
	{
		public int CutID;
		public Vector2 Location;
		public bool Rotated;
		public bool ArrangeTB;
		public bool ArrangeLR;
		public string PartsText = "";

		public CutParts()
		{
		}

		public CutParts(CutPartsControl parts)
		{
			CutID = parts.CutID;
			Location = parts.Location;
			Rotated = parts.Rotated;
			ArrangeTB = parts.ArrangeTB;
			ArrangeLR = parts.ArrangeLR;
			PartsText = parts.PartsText;
		}
	}

	/// <summary>
	/// 見出し
	/// </summary>
	public class CutListPartsSeparator : CutListParts
	{
		public Vector3 Size;
		public ModelType ModleType;
		public string Title;
		public string Info;

		public CutListPartsSeparator()
		{
		}

		public CutListPartsSeparator(CutBaseSeparator separator)
		{
			Size = separator.Size;
			ModleType = separator.ModelType;
			Title = separator.td.Text;
			Info = separator.te.Text;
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

		public CutListPartsComment(CutBaseComment comment)
		{
			Comment = comment.CommentText;
		}
	}

	/// <summary>
	/// 改ページ
	/// </summary>
	public class CutListPartsNewPage : CutListParts
	{
	}
}
