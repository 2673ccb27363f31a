using System.Collections.Generic;
using caDiy3D;

namespace App.Strings
{
	/// <summary>
	/// 図面ファイルの内容: the drawing's objects and the cut list saved with them.
	/// </summary>
	public class _2xFile
	{
		public List<SceneObject> listObject = new List<SceneObject>();

		public List<CutListParts> listCutListParts = new List<CutListParts>();
	}
}
