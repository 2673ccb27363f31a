/*
 * Models a round bar whose X and Y sizes both hold the diameter and whose Z size holds the length.
 * Changing the size or round values, through the serialized string properties or the SetRound*
 * methods, regenerates geometry through SetRound, UpdateShape or RebuildShape; all of these call
 * SetSquareVertex and then CreateMesh, which rebuilds the GL display lists. SetLengthExec resizes
 * the real shape and moves its location so one end or side stays fixed, while SetVirtualLengthExec
 * works out the same resize on a preview copy. Weight and price are recalculated from the size by
 * SetWeightPrice.
 */
namespace caDiy3D
{
	public class _2xCylinder : ModelObject
	{
		// プロパティー宣言
		[System.Xml.Serialization.XmlIgnore]
		public override OpenTK.Vector3 Size
		{
			get
			{
				return base.m_Size;
			}
			set
			{
				// The value is taken as is, with no check that X equals Y, and the mesh, display
				// lists, weight and price are regenerated at once.
				base.m_Size = value;
				this.RebuildShape();
			}
		}

		// プロパティー宣言(XmlElement用)
		[System.Xml.Serialization.XmlElement("Size")]
		public override string SizeStr
		{
			get
			{
				// Writes X, Y and Z joined by the separator from StringTable.я(); the setter
				// splits on the same separator, so the two must stay matched.
				return base.m_Size.X.ToString() + global::App.Strings.StringTable.я() + base.m_Size.Y.ToString() + global::App.Strings.StringTable.я() + base.m_Size.Z.ToString();
			}
			set
			{
				// Input with fewer than three parts throws when sel is indexed; any extra parts
				// are ignored.
				var sel = value.Split(new string[] { global::App.Strings.StringTable.я() }, System.StringSplitOptions.None);
				base.m_Size.X = float.Parse(sel[0]);
				base.m_Size.Y = float.Parse(sel[1]);
				base.m_Size.Z = float.Parse(sel[2]);
				this.RebuildShape();
			}
		}

		// プロパティー宣言(XmlElement用)
		[System.Xml.Serialization.XmlElement("CutValue")]
		public override string CutValueStr
		{
			get
			{
				// The getter returns a fixed string and the setter discards its input, so a cut
				// value has no effect, in keeping with the empty SetCutAngle.
				return global::App.Strings.StringTable.cql();
			}
			set
			{
			}
		}

		// プロパティー宣言(XmlElement用)
		[System.Xml.Serialization.XmlElement("RoundValue")]
		public override string RoundValueStr
		{
			get
			{
				string buff = "";
				// Puts the separator between entries but not after the last; {1,1,2,2} becomes
				// "1", separator, "1", separator, "2", separator, "2".
				for (int i = 0; i < base.m_RoundSizes.Length; i++)
				{
					buff += base.m_RoundSizes[i].ToString();
					if (i < base.m_RoundSizes.Length - 1)
					{
						buff += global::App.Strings.StringTable.я();
					}
				}
				return buff;
			}
			set
			{
				var sel = value.Split(new string[] { global::App.Strings.StringTable.я() }, System.StringSplitOptions.None);
				// Parts are written from index 0 in order, so a shorter list leaves the later
				// entries unchanged.
				for (int i = 0; i < sel.Length; i++)
				{
					base.m_RoundSizes[i] = float.Parse(sel[i]);
				}
				this.RebuildShape();
			}
		}

		// プロパティー宣言(XmlElement用)
		[System.Xml.Serialization.XmlElement("RoundModes")]
		public override string RoundModeStr
		{
			get
			{
				// Always writes exactly the four modes at indices 0 to 3.
				return base.m_RoundModes[0].ToString() + global::App.Strings.StringTable.я()
					+ base.m_RoundModes[1].ToString() + global::App.Strings.StringTable.я()
					+ base.m_RoundModes[2].ToString() + global::App.Strings.StringTable.я()
					+ base.m_RoundModes[3].ToString();
			}
			set
			{
				var sel = value.Split(new string[] { global::App.Strings.StringTable.я() }, System.StringSplitOptions.None);
				for (int i = 0; i < sel.Length; i++)
				{
					base.m_RoundModes[i] = int.Parse(sel[i]);
				}
				this.RebuildShape();
			}
		}

		public _2xCylinder()
		{
			base.m_ModelType = caDiy3D.ModelType.eModelTypeCylinder;
			this.RebuildShape();
		}

		public _2xCylinder(caDiy3D.SceneObject model) : base(model)
		{
			// The base constructor copies the rest of the model; after the four round sizes and
			// modes are copied, SetRound rebuilds the vertices and display lists. SetRound does
			// not itself call SetWeightPrice.
			for (int i = 0; i < 4; i++)
			{
				base.m_RoundSizes[i] = model.RoundSizes[i];
				base.m_RoundModes[i] = model.RoundModes[i];
			}
			this.SetRound(base.m_Size);
		}

		// カット角度を設定(プロパティ)
		public override void SetCutAngle(int side, CutType type, float angle)
		{
		}

		public override void SetRoundSize(int position, float size)
		{
			// A round larger than the radius is ignored; with X = 20, sizes up to 10 are accepted,
			// including 10 itself.
			if (base.m_Size.X / 2f < size)
			{
				return;
			}

			// Positions 0 and 1 share one value and 2 and 3 share another, so setting either
			// position of a pair sets both.
			if (position < 2)
			{
				base.m_RoundSizes[0] = size;
				base.m_RoundSizes[1] = size;
			}
			else
			{
				base.m_RoundSizes[2] = size;
				base.m_RoundSizes[3] = size;
			}
			this.SetRound(base.m_Size);
		}

		public override void SetRoundMode(int position, int type)
		{
			// Only this one mode entry changes, and position is not range-checked here.
			base.m_RoundModes[position] = type;
			this.SetRound(base.m_Size);
		}

		public override void SetRound(OpenTK.Vector3 Size)
		{
			SetSquareVertex(Size, ref this.m_Vertices);
			this.CreateMesh(Size, true);
		}

		private void CreateMesh(OpenTK.Vector3 size, bool rebuildLists)
		{
			var vertexList = new System.Collections.Generic.List<OpenTK.Vector3>();
			var faceList = new System.Collections.Generic.List<FaceInfo>();
			// BuildShape fills the lists, which are then copied into an array because
			// BuildFaceList and BuildLineList take vertices as an array by ref.
			this.BuildShape(size, ref vertexList, ref faceList);
			OpenTK.Vector3[] vertices = new OpenTK.Vector3[vertexList.Count];
			for (int i = 0; i < vertexList.Count; i++)
			{
				vertices[i] = vertexList[i];
			}
			if (rebuildLists)
			{
				// Only ids above zero count as allocated; each one is freed and set to -1.
				// Afterwards the face list and both line lists are rebuilt from the new mesh.
				if (m_FaceList > 0)
				{
					OpenTK.Graphics.OpenGL.GL.DeleteLists(m_FaceList, 1);
					m_FaceList = -1;
				}
				if (m_EdgeList > 0)
				{
					OpenTK.Graphics.OpenGL.GL.DeleteLists(m_EdgeList, 1);
					m_EdgeList = -1;
				}
				if (m_ShadowList > 0)
				{
					OpenTK.Graphics.OpenGL.GL.DeleteLists(m_ShadowList, 1);
					m_ShadowList = -1;
				}
				this.BuildFaceList(caDiy3D.ModelDrawMode.eDrawFaceOnly, ref vertices, faceList);
				this.BuildLineList(true, ref vertices, faceList);
				this.BuildLineList(false, ref vertices, faceList);
			}
		}

		public override void SetLengthExec(float length, int mode)
		{
			float selected_value = 0;
			OpenTK.Vector3 v;
			// Negative lengths become 0.001.
			if (length < 0)
			{
				length = 0.001f;
			}
			float dx = 0.001f;
			switch (mode)
			{
				case 0:
				case 1:
				case 4:
				case 5:
					// Diameter modes write the new length to both X and Y, so the cross-section
					// stays circular.
					selected_value = mode < 2 ? this.m_Size.X : this.m_Size.Y;
					// The diameter must exceed twice the larger round by dx; rounds of 3 and 5
					// give a minimum of 10.001.
					if (length < m_RoundSizes[0] * 2 + dx)
					{
						length = m_RoundSizes[0] * 2 + dx;
					}
					if (length < m_RoundSizes[2] * 2 + dx)
					{
						length = m_RoundSizes[2] * 2 + dx;
					}
					m_Size.X = length;
					m_Size.Y = m_Size.X;
					break;
				case 2:
				case 3:
					selected_value = this.m_Size.Z;
					// The length must exceed the sum of the two rounds by dx; rounds of 3 and 5
					// give 8.001.
					if (length < m_RoundSizes[0] + m_RoundSizes[2] + dx)
					{
						length = m_RoundSizes[0] + m_RoundSizes[2] + dx;
					}
					m_Size.Z = length;
					break;
			}
			// The shift is half the change in size, which keeps one face fixed. In mode 2, going
			// from Z 100 to 120 moves the centre +10, so the ends go from -50/+50 to -50/+70
			// around the old centre. Mode 3 keeps the +Z end, modes 4 and 5 do the same along Y,
			// and modes 0 and 1 grow about the centre.
			switch (mode)
			{
				case 0:
					v = new OpenTK.Vector3(0, 0, 0);
					break;
				case 1:
					v = new OpenTK.Vector3(0, 0, 0);
					break;
				case 2:
					v = new OpenTK.Vector3(0, 0, (length - selected_value) / 2);
					break;
				case 3:
					v = new OpenTK.Vector3(0, 0, (selected_value - length) / 2);
					break;
				case 4:
					v = new OpenTK.Vector3(0, (length - selected_value) / 2, 0);
					break;
				case 5:
					v = new OpenTK.Vector3(0, (selected_value - length) / 2, 0);
					break;
				default:
					v = new OpenTK.Vector3(0, 0, 0);
					break;
			}
			// The local shift is rotated by the orientation before it is added to the world
			// location.
			var rotM = OpenTK.Matrix4.CreateFromQuaternion(this.m_Quaternion);
			var v2 = OpenTK.Vector3.TransformPosition(v, rotM);
			this.m_Location += v2;
			this.UpdateShape(this.m_Size, ref this.m_Vertices, ref this.m_Faces, true);
			this.SetWeightPrice();
			m_OBB.Set(base.m_Location, base.m_Quaternion, base.m_Size, true);
		}

		public override void SetVirtualLengthExec(float length, int mode)
		{
			float selected_value = 0;
			OpenTK.Vector3 v = new OpenTK.Vector3(0, 0, 0);
			// Preview works on the copy in m_VirtualSize and stores its shift in m_VirtualShift, leaving the real size
			// and location unchanged.
			this.m_VirtualSize = this.m_Size;
			if (length < 0)
			{
				length = 0.001f;
			}
			// The same mode groups as SetLengthExec, but no lower bound from the round sizes is
			// applied here.
			switch (mode)
			{
				case 0:
				case 1:
					selected_value = this.m_Size.X;
					this.m_VirtualSize.X = length;
					this.m_VirtualSize.Y = length;
					break;
				case 2:
				case 3:
					selected_value = this.m_Size.Z;
					this.m_VirtualSize.Z = length;
					break;
				case 4:
				case 5:
					selected_value = this.m_Size.Y;
					this.m_VirtualSize.Y = length;
					this.m_VirtualSize.X = length;
					break;
			}
			switch (mode)
			{
				case 2:
					v = new OpenTK.Vector3(0, 0, (length - selected_value) / 2);
					break;
				case 3:
					v = new OpenTK.Vector3(0, 0, (selected_value - length) / 2);
					break;
				case 4:
					v = new OpenTK.Vector3(0, (length - selected_value) / 2, 0);
					break;
				case 5:
					v = new OpenTK.Vector3(0, (selected_value - length) / 2, 0);
					break;
			}
			var rotM = OpenTK.Matrix4.CreateFromQuaternion(this.m_Quaternion);
			this.m_VirtualShift = OpenTK.Vector3.TransformPosition(v, rotM);
			// Fresh locals receive the preview vertices and faces, so m_Vertices and m_Faces keep
			// the real shape. CreateMesh still rebuilds the display lists from the preview size.
			OpenTK.Vector3[] vertices = null;
			var faces = new System.Collections.Generic.List<FaceInfo>();
			this.UpdateShape(this.m_VirtualSize, ref vertices, ref faces, true);
			// SetWeightPrice reads m_Size, so weight and price stay those of the real size.
			this.SetWeightPrice();
			// The bounding box takes the preview size at the current Location, without
			// m_VirtualShift added.
			m_OBB.Set(base.Location, base.m_Quaternion, this.m_VirtualSize, true);
		}

		private void UpdateShape(OpenTK.Vector3 size, ref OpenTK.Vector3[] vertices, ref System.Collections.Generic.List<FaceInfo> faces, bool rebuildLists)
		{
			SetSquareVertex(size, ref vertices);
			this.CreateMesh(size, rebuildLists);
			// The surface area and AABB are updated last, after the vertices and mesh reflect the
			// given size.
			this.SetSurfaceArea_AABB(true, true);
		}

		private void RebuildShape()
		{
			// After UpdateShape, the face list and line lists are built again from the stored
			// m_Vertices and m_Faces, and then weight and price follow.
			this.UpdateShape(m_Size, ref this.m_Vertices, ref this.m_Faces, true);
			this.BuildFaceList(ModelDrawMode.eDrawFaceOnly, ref this.m_Vertices, this.m_Faces);
			this.BuildLineList(true, ref this.m_Vertices, this.m_Faces);
			this.BuildLineList(false, ref this.m_Vertices, this.m_Faces);
			this.SetWeightPrice();
		}

		// 全体形状をリセット
		public override void ResetShapeExec()
		{
			this.RebuildShape();
			m_OBB.Set(m_Location, m_Quaternion, base.m_Size, true);
		}

		// 重量・金額の設定
		public override void SetWeightPrice()
		{
			// Volume is pi times (X/2 × 100) squared times Z × 100; X = 0.02 and Z = 1 give pi × 1
			// × 100 ≈ 314.16.
			float v = base.m_Size.X / 2f * 100f;
			float v2 = v * v;
			float volume = v2 * (float)System.Math.PI * base.m_Size.Z * 100f;	// 体積

			var weight = volume * base.m_SpecificGravity;		// 重量を計算
			base.m_Weight = weight;
			// Price scales the unit price by length over the reference length in m_StandardSize.Z; a bar
			// twice the reference length costs twice UnitPrice.
			base.m_Price = UnitPrice * (float)(m_Size.Z / m_StandardSize.Z);
			// Truncates to a multiple of 10; 1234.5 becomes 1230.
			base.m_Price = (int)(m_Price / 10) * 10;	// 端数切捨て
		}

		/// <summary>
		/// Returns a world point on an end rim. Modes up to 2 use no 0–3 on the -Z rim and 4–7 on
		/// the +Z rim, at +X, +Y, -X and -Y. Mode 3 uses the +Z rim and mode 4 the -Z rim, each
		/// with no 0–3. Any other mode leaves sp at zero, so the location itself is returned. With
		/// X = 20, Z = 100, mode 0 and no 5, the local point is (0, 10, 50).
		/// </summary>
		public override OpenTK.Vector3 GetWorldSizeChangeVertex(int mode, int no, int roop, out bool result)
		{
			result = true;
			// 指定寸法移動時の移動ベクトル
			OpenTK.Vector3 sp = new OpenTK.Vector3();
			OpenTK.Matrix4 rotM = OpenTK.Matrix4.CreateFromQuaternion(this.m_Quaternion);
			float x = this.m_Size.X / 2f;
			if (mode <= 2)
			{
				if (no < 4)
				{
					sp.Z = -(float)this.m_Size.Z / 2f;
				}
				else
				{
					sp.Z = (float)this.m_Size.Z / 2f;
				}
				switch (no)
				{
					case 0:
						sp.X = (float)x;
						break;
					case 1:
						sp.Y = (float)x;
						break;
					case 2:
						sp.X = -(float)x;
						break;
					case 3:
						sp.Y = -(float)x;
						break;
					case 4:
						sp.X = (float)x;
						break;
					case 5:
						sp.Y = (float)x;
						break;
					case 6:
						sp.X = -(float)x;
						break;
					case 7:
						sp.Y = -(float)x;
						break;
				}
			}
			else if (mode <= 4)
			{
				if (mode == 3)
				{
					sp.Z = (float)this.m_Size.Z / 2f;
				}
				else
				{
					sp.Z = -(float)this.m_Size.Z / 2f;
				}
				switch (no)
				{
					case 0:
						sp.X = (float)x;
						break;
					case 1:
						sp.Y = (float)x;
						break;
					case 2:
						sp.X = -(float)x;
						break;
					case 3:
						sp.Y = -(float)x;
						break;
				}
			}
			// The local point is rotated by the orientation and then moved by the location into
			// world space.
			sp = OpenTK.Vector3.TransformPosition(sp, rotM);
			sp = sp + this.m_Location;
			return sp;
		}
	}

}
