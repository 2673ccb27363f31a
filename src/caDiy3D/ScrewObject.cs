/*
 * Gives static, object-typed access to a ScrewObject's label settings and geometry. Each method
 * casts its argument, so an argument of another type throws InvalidCastException. Plain getters
 * and setters read or write a single field, while SetLayout, SetSize, Resize and SetDragOffset
 * also refresh derived state. Resize commits a new width on one face and moves the location so the
 * opposite face stays put. SetDragOffset computes the same change into TypeData and DragOffset
 * without moving the object. RebuildLabels turns the current size into up to six measurement
 * strings and their outline display lists, and ReleaseDisplayLists frees those lists.
 */
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System.Drawing;

namespace caDiy3D
{
	public partial class ScrewObject : SceneObject
	{
		internal class ScrewAccessors
		{
			public ScrewAccessors()
			{
			}

			internal static int GetFontWidth(object obj)
			{
				return ((ScrewObject)obj).kuScrewFont_W;
			}

			internal static void SetFontWidth(object obj, int value)
			{
				((ScrewObject)obj).kuScrewFont_W = value;
			}

			internal static int GetSelectedIndex(object obj)
			{
				return ((ScrewObject)obj).kiScrewSelected;
			}

			internal static void SetSelectedIndex(object obj, int value)
			{
				((ScrewObject)obj).kiScrewSelected = value;
			}

			internal static float GetSpacing(object obj)
			{
				return ((ScrewObject)obj).kfScrewSpacing;
			}

			internal static void SetSpacing(object obj, float value)
			{
				((ScrewObject)obj).kfScrewSpacing = value;
			}

			internal static Color4 GetColor(object obj)
			{
				return ((ScrewObject)obj).kcScrewFont_Color;
			}

			internal static void SetColor(object obj, Color4 value)
			{
				((ScrewObject)obj).kcScrewFont_Color = value;
			}

			internal static ScrewLayout GetLayout(object obj)
			{
				return ((ScrewObject)obj).keScrewLayout;
			}

			internal static void SetLayout(object obj, ScrewLayout value)
			{
				ScrewObject screw = (ScrewObject)obj;
				screw.keScrewLayout = value;
				// After the layout changes, it calls ResetText, as Resize and SetDragOffset also
				// do after changing what the labels measure.
				screw.ResetText();
			}

			internal static float GetSize(object obj)
			{
				return ((ScrewObject)obj).kfScrewFont_High;
			}

			internal static void SetSize(object obj, float value)
			{
				ScrewObject screw = (ScrewObject)obj;
				screw.kfScrewFont_High = value;
				// The offsets follow from the font height. For example, height 0.02 gives X -0.03,
				// Z 0.03, Y -0.01 and M 0.03. Draw recomputes the same four values on every
				// non-select pass.
				screw.kfScrewFont_X = -(screw.kfScrewFont_High * 1.5f);
				screw.kfScrewFont_Z = screw.kfScrewFont_High * 1.5f;
				screw.kfScrewFont_Y = -screw.kfScrewFont_High * 0.5f;
				screw.kfScrewFont_M = screw.kfScrewFont_High * 1.5f;
			}

			internal static float GetDepth(object obj)
			{
				return ((ScrewObject)obj).kfScrewFont_Depth;
			}

			internal static void SetDepth(object obj, float value)
			{
				((ScrewObject)obj).kfScrewFont_Depth = value;
			}

			internal static bool IsHighlighted(object obj)
			{
				return ((ScrewObject)obj).kbScrewPreview;
			}

			internal static void SetHighlighted(object obj, bool value)
			{
				((ScrewObject)obj).kbScrewPreview = value;
			}

			internal static void Resize(object obj, float widthBox, int face)
			{
				ScrewObject screw = (ScrewObject)obj;
				float oldWidth = 0f;
				Vector3 faceCenter = default(Vector3);

				// Negative widths are replaced by 0.001, while zero passes through unchanged.
				if (widthBox < 0f)
				{
					widthBox = 0.001f;
				}

				// Faces 0 and 1 resize along X, and faces 2 and 3 along Z. Any other face leaves
				// the size alone and keeps faceCenter at zero, so the location does not move.
				switch (face)
				{
					case 0:
					case 1:
						oldWidth = screw.Size.X;
						screw.m_Size.X = widthBox;
						break;
					case 2:
					case 3:
						oldWidth = screw.Size.Z;
						screw.m_Size.Z = widthBox;
						break;
				}

				// Moving the centre by half the width change keeps the opposite face in place.
				// Example: X going from 2 to 3 shifts +0.5 along local X on face 0 and -0.5 on
				// face 1.
				switch (face)
				{
					case 0:
						faceCenter = new Vector3((widthBox - oldWidth) / 2f, 0f, 0f);
						break;
					case 1:
						faceCenter = new Vector3((oldWidth - widthBox) / 2f, 0f, 0f);
						break;
					case 2:
						faceCenter = new Vector3(0f, 0f, (widthBox - oldWidth) / 2f);
						break;
					case 3:
						faceCenter = new Vector3(0f, 0f, (oldWidth - widthBox) / 2f);
						break;
				}

				Matrix4 rotation = Matrix4.CreateFromQuaternion(screw.rotationXYZ);

				// TransformVector applies only the rotation, with no translation, turning the
				// local shift into world orientation before it is added to kptLocation.
				Vector3 rotationFaceCenter = Vector3.TransformVector(faceCenter, rotation);

				screw.kptLocation = screw.kptLocation + rotationFaceCenter;

				screw.ResetText();

				// A zero-length TypeData selects the true flag. SetDragOffset is the shown code
				// that fills TypeData.
				if (screw.TypeData.Length == 0f)
				{
					screw.SetScrewVertex(screw.Size, ref screw.kptTopVertex, true);
				}
				else
				{
					screw.SetScrewVertex(screw.Size, ref screw.kptTopVertex, false);
				}

				// The selection box is the size padded by 0.1 on each axis, placed at the updated
				// location.
				screw.SelectHelper.Set(screw.kptLocation, screw.rotationXYZ, screw.Size + new Vector3(0.1f, 0.1f, 0.1f), false);
			}

			internal static void Draw(object obj, ModelDrawMode mode, ModelDrawOperation operation, ViewCamera cam, bool bMulSelected, Color4 cSelectedColor)
			{
				ScrewObject screw = (ScrewObject)obj;

				// Shadow passes draw nothing. The return comes before PushMatrix, so the matrix
				// stack stays balanced.
				if (mode == ModelDrawMode.eDrawShadow)
				{
					return;
				}

				GL.PushMatrix();

				GL.Translate(screw.VirtualLocation);

				Matrix4 kfRotateMatrixXYZ = Matrix4.CreateFromQuaternion(screw.rotationXYZ);

				GL.MultMatrix(ref kfRotateMatrixXYZ);

				// The hover colour takes precedence over the selection colour, which takes
				// precedence over the default dark grey.
				if (screw.bMouseIsHover)
				{
					GL.Color3(1.0f, 0.1f, 0.1f);
				}
				else if (screw.bIsSelected)
				{
					GL.Color3(0.1f, 0.1f, 1.0f);
				}
				else
				{
					GL.Color3(0.1f, 0.1f, 0.1f);
				}

				// In the select pass, the geometry is drawn inside the name uiAddr so GL picking
				// reports this object. No outline or labels are drawn in this pass.
				if (operation == ModelDrawOperation.eOperationSelect)
				{
					GL.PushName(screw.uiAddr);

					screw.Draw();

					GL.PopName();
				}
				else
				{
					GL.Disable(EnableCap.Lighting);

					if (screw.bMouseIsHover || screw.bIsSelected)
					{
						// In outline mode, the line width is left as the caller set it.
						if (mode != ModelDrawMode.eDrawOutLine)
						{
							if (screw.bIsSelected)
							{
								GL.LineWidth(2.0f);
							}
							else
							{
								GL.LineWidth(1.5f);
							}
						}
						screw.DrawOutLine(true, ref screw.kptTopVertex, screw.uiOutLineList);
					}
				}

				//绘制标签及文本
				if (operation != ModelDrawOperation.eOperationSelect)
				{
					screw.kfScrewFont_X = -(screw.kfScrewFont_High * 1.5f);
					screw.kfScrewFont_Z = screw.kfScrewFont_High * 1.5f;
					screw.kfScrewFont_Y = -screw.kfScrewFont_High * 0.5f;
					screw.kfScrewFont_M = screw.kfScrewFont_High * 1.5f;
					screw.kfScrewFont_TH = screw.kfScrewFont_Depth + 0.00025f;

					// Layouts outside the six listed draw no labels.
					switch (screw.keScrewLayout)
					{
						case ScrewLayout.eScrewLayout1:
							screw.DrawScrewLayout1(cam);
							break;
						case ScrewLayout.eScrewLayout2:
							screw.DrawScrewLayout2(cam);
							break;
						case ScrewLayout.eScrewLayout3A:
							screw.DrawScrewLayout3A(cam);
							break;
						case ScrewLayout.eScrewLayout3B:
							screw.DrawScrewLayout3B(cam);
							break;
						case ScrewLayout.eScrewLayout4:
							screw.DrawScrewLayout4(cam);
							break;
						case ScrewLayout.eScrewLayout5:
							screw.DrawScrewLayout5(cam);
							break;
					}
				}

				GL.PopMatrix();
			}

			internal static void RebuildLabels(object obj)
			{
				ScrewObject screw = (ScrewObject)obj;
				float x = 0f;

				// Labels measure TypeData when it is non-zero, so values set by SetDragOffset are
				// shown in place of Size.
				Vector3 vec1 = (screw.TypeData.Length == 0f) ? screw.Size : screw.TypeData;

				// The old lists are freed before the strings are replaced, because the delete
				// count is the old string's length.
				for (int i = 0; i < 6; i++)
				{
					if (screw.kuScrewFont_Text[i] != 0U)
					{
						GL.DeleteLists(screw.kuScrewFont_Text[i], screw.ksScrewText[i].Length);
					}
				}

				ScrewLayout layout = screw.keScrewLayout;

				switch (layout)
				{
					case ScrewLayout.eScrewLayout1:
						screw.ksScrewText[0] = UnitConverter.f2mmStr(vec1.X / 2f);
						screw.ksScrewText[1] = UnitConverter.f2mmStr(vec1.Z / 2f);
						screw.ksScrewText[2] = "";
						screw.ksScrewText[3] = "";
						screw.ksScrewText[4] = "";
						screw.ksScrewText[5] = "";
						break;
					case ScrewLayout.eScrewLayout2:
						screw.ksScrewText[0] = UnitConverter.f2mmStr(vec1.X / 4f);
						screw.ksScrewText[1] = UnitConverter.f2mmStr(vec1.X / 4f * 3f);
						screw.ksScrewText[2] = UnitConverter.f2mmStr(vec1.Z / 2f);
						screw.ksScrewText[3] = "";
						screw.ksScrewText[4] = "";
						screw.ksScrewText[5] = "";
						break;
					case ScrewLayout.eScrewLayout3A:
						screw.ksScrewText[0] = UnitConverter.f2mmStr(vec1.X / 6f);
						screw.ksScrewText[1] = UnitConverter.f2mmStr(vec1.X / 2f);
						screw.ksScrewText[2] = UnitConverter.f2mmStr(vec1.X / 6f * 5f);
						screw.ksScrewText[3] = UnitConverter.f2mmStr(vec1.Z / 2f);
						screw.ksScrewText[4] = "";
						screw.ksScrewText[5] = "";
						break;
					case ScrewLayout.eScrewLayout3B:
						// Example with X = 0.3: x = 0.05, giving labels of 0.05, 0.15 and 0.25.
						// With X = 0.03, the 0.01 floor makes the first label 0.01 instead of
						// 0.005.
						x = vec1.X / 6f;
						x = x < 0.01f ? 0.01f : x;
						screw.ksScrewText[0] = UnitConverter.f2mmStr(x);
						screw.ksScrewText[1] = UnitConverter.f2mmStr(vec1.X / 2f);
						screw.ksScrewText[2] = UnitConverter.f2mmStr(vec1.X - x);
						screw.ksScrewText[3] = UnitConverter.f2mmStr(vec1.Z / 3f);
						screw.ksScrewText[4] = UnitConverter.f2mmStr(vec1.Z / 3f * 2f);
						screw.ksScrewText[5] = "";
						break;
					case ScrewLayout.eScrewLayout4:
						x = vec1.X / 6f;
						x = x < 0.01f ? 0.01f : x;
						screw.ksScrewText[0] = UnitConverter.f2mmStr(x);
						screw.ksScrewText[1] = UnitConverter.f2mmStr(vec1.X - x);
						x = vec1.Z / 6f;
						x = x < 0.01f ? 0.01f : x;
						screw.ksScrewText[2] = UnitConverter.f2mmStr(x);
						screw.ksScrewText[3] = UnitConverter.f2mmStr(vec1.Z - x);
						screw.ksScrewText[4] = "";
						screw.ksScrewText[5] = "";
						break;
					case ScrewLayout.eScrewLayout5:
						x = vec1.X / 6f;
						x = x < 0.01f ? 0.01f : x;
						screw.ksScrewText[0] = UnitConverter.f2mmStr(x);
						screw.ksScrewText[1] = UnitConverter.f2mmStr(vec1.X / 2f);
						screw.ksScrewText[2] = UnitConverter.f2mmStr(vec1.X - x);
						x = vec1.Z / 6f;
						x = x < 0.01f ? 0.01f : x;
						screw.ksScrewText[3] = UnitConverter.f2mmStr(x);
						screw.ksScrewText[4] = UnitConverter.f2mmStr(vec1.Z / 2f);
						screw.ksScrewText[5] = UnitConverter.f2mmStr(vec1.Z - x);
						break;
				}

				// One font serves all the outlines and is disposed when the loop ends. Empty
				// strings get no outline, and x is passed by ref into each call.
				using (Font font = new Font(screw.ksScrewFont_Name, screw.kuScrewFont_H, screw.keScrewFont_Style))
				{
					for (int j = 0; j < 6; j++)
					{
						if (screw.ksScrewText[j].Length != 0)
						{
							screw.cdTextCache.TextOutline(screw.ksScrewText[j], font, ref screw.kfScrewGap[j], ref x, out screw.kuScrewFont_Text[j]);
						}
					}
				}

				screw.CalcScrewTextSize();
			}

			internal static void UpdateSquareVertex(object obj)
			{
				ScrewObject screw = (ScrewObject)obj;
				// Unlike Resize, this uses SetSquareVertex and neither moves the object nor calls
				// ResetText.
				screw.SetSquareVertex(screw.Size, ref screw.kptTopVertex);
				screw.SelectHelper.Set(screw.kptLocation, screw.rotationXYZ, screw.Size + new Vector3(0.1f, 0.1f, 0.1f), false);
			}

			internal static void ReleaseDisplayLists(object obj)
			{
				ScrewObject screw = (ScrewObject)obj;

				// Each handle is deleted only when it is positive and is then set to -1, so a
				// second call skips it.
				if (screw.uiSolidList > 0)
				{
					GL.DeleteLists(screw.uiSolidList, 1);
					screw.uiSolidList = -1;
				}
				if (screw.uiEdgeList > 0)
				{
					GL.DeleteLists(screw.uiEdgeList, 1);
					screw.uiEdgeList = -1;
				}
				if (screw.uiShadowList > 0)
				{
					GL.DeleteLists(screw.uiShadowList, 1);
					screw.uiShadowList = -1;
				}

				// Text lists are freed with the string length as the count, matching
				// RebuildLabels.
				for (int i = 0; i < 6; i++)
				{
					if (screw.kuScrewFont_Text[i] != 0U)
					{
						GL.DeleteLists(screw.kuScrewFont_Text[i], screw.ksScrewText[i].Length);
					}
				}
			}

			internal static void SetDragOffset(object obj, float widthBox, int face)
			{
				ScrewObject screw = (ScrewObject)obj;
				float oldWidth = 0f;
				Vector3 faceCenter = default(Vector3);

				// TypeData starts as a copy of Size, so the axis not being dragged keeps its
				// committed value.
				screw.TypeData = screw.Size;

				if (widthBox < 0f)
				{
					widthBox = 0.001f;
				}

				switch (face)
				{
					case 0:
					case 1:
						oldWidth = screw.Size.X;
						screw.TypeData.X = widthBox;
						break;
					case 2:
					case 3:
						oldWidth = screw.Size.Z;
						screw.TypeData.Z = widthBox;
						break;
				}

				switch (face)
				{
					case 0:
						faceCenter = new Vector3((widthBox - oldWidth) / 2f, 0f, 0f);
						break;
					case 1:
						faceCenter = new Vector3((oldWidth - widthBox) / 2f, 0f, 0f);
						break;
					case 2:
						faceCenter = new Vector3(0f, 0f, (widthBox - oldWidth) / 2f);
						break;
					case 3:
						faceCenter = new Vector3(0f, 0f, (oldWidth - widthBox) / 2f);
						break;
				}

				Matrix4 rotation = Matrix4.CreateFromQuaternion(screw.rotationXYZ);
				Vector3 rotationFaceCenter = Vector3.TransformVector(faceCenter, rotation);
				// The shift is stored in DragOffset instead of being added to kptLocation as
				// Resize does, so the object itself does not move here.
				screw.DragOffset = rotationFaceCenter;

				// Vertex arrays
				Vector3[] vSquare = null;

				// The vertices go into a local array that is dropped on return, so kptTopVertex
				// keeps the committed shape.
				screw.SetScrewVertex(screw.TypeData, ref vSquare, true);

				// The selection box uses the TypeData size padded by 0.1 on each axis, placed at
				// Location.
				screw.SelectHelper.Set(screw.Location, screw.rotationXYZ, screw.TypeData + new Vector3(0.1f, 0.1f, 0.1f), false);

				screw.ResetText();
			}
		}
	}
}
