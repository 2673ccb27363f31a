/*
 * Exposes the board's size, cut values, round sizes and round modes as XML string elements, and
 * routes the model's virtual editing methods to the helpers in its partial counterpart. A board is
 * either built from defaults or copies four round sizes and modes from another scene object before
 * rebuilding. SetRoundDrawMode regenerates the shape and replaces the face, edge and shadow
 * display lists. SetSize chains that step with the vertex buffers, display lists, weight and
 * price.
 */
#region using ...
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using System.Windows.Media.Media3D;
using System.Xml;
using System.Xml.Serialization;

using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

using caDiy3D;
#endregion

namespace caDiy3D
{
    public partial class _2xRoundBoard : ModelObject
    {

        /// <summary>
        /// Kept out of XML so the size is stored only through SizeStr; assigning it rebuilds the
        /// geometry.
        /// </summary>
        [XmlIgnore]
        public override Vector3 Size { get => GetSize(); set => SetSizeAndRebuild(value); }
        [XmlElement("Size")]
        public override string SizeStr { get => GetSizeText(); set => SetSizeText(value); }
        /// <summary>
        /// Each string property round-trips through its text helper; the size, round value and
        /// round mode setters each end in SetSize.
        /// </summary>
        [XmlElement("CutValue")]
        public override string CutValueStr { get => GetCutValueText(); set => SetCutValueText(value); }
        [XmlElement("RoundValue")]
        public override string RoundValueStr { get => GetRoundValueText(); set => SetRoundValueText(value); }
        [XmlElement("RoundModes")]
        public override string RoundModeStr { get => GetRoundModeText(); set => SetRoundModesText(value); }

        /// <summary>
        /// Builds the geometry, display lists, weight and price at the starting size straight away.
        /// </summary>
        public _2xRoundBoard() : base() 
        { 
            m_ModelType = caDiy3D.ModelType.eModelTypeRoundBoard;
            SetSize();
        }
        /// <summary>
        /// Copies slots 0 to 3 of the source's round sizes and modes, then rebuilds the rounded
        /// mesh at the current Size; weight and price are not recomputed here.
        /// </summary>
        public _2xRoundBoard(SceneObject model) : base(model)
        {
            for(int i = 0; i < 4; i++)
            {
                m_RoundSizes[i] = model.RoundSizes[i];
                m_RoundModes[i] = model.RoundModes[i];
            }
            SetRound(Size);

        }

        #region Virtual Methods

        public override void SetCutAngle(int side, CutType type, float angle)
        {
            ApplyCutAngle(side, type, angle);
        }
        public override void SetRoundSize(int position, float size)
        {
            ApplyRoundSize( position, size);
        }
        public override void SetRoundMode(int position, int type)
        {
            ApplyRoundMode(position, type);
        }
        public override void SetRound(Vector3 Size)
        {
            ApplyRound(Size);
        }
        /// <summary>
        /// Builds the shape for desSize into lists and copies the vertices to an array. When
        /// isDrawFace is set, each existing face, edge and shadow display list (id above 0) is
        /// deleted and marked -1 before new ones are built, so old GL lists are freed rather than
        /// left behind. The surface area and AABB are updated in either case.
        /// </summary>
        void SetRoundDrawMode(Vector3 desSize, bool isDrawFace)
        {
            List<Vector3> vertex = new List<Vector3>();
            List<FaceInfo> fi = new List<FaceInfo>();
            this.BuildShape(desSize, ref vertex, ref fi);
            Vector3[] buffer = new Vector3[vertex.Count()];
            for (int i = 0; i < vertex.Count; i++)
            {
                buffer[i] = vertex[i];
            }
            if (isDrawFace)
            {
                if (m_FaceList > 0)
                {
                    GL.DeleteLists(m_FaceList, 1);
                    m_FaceList = -1;
                }
                if (m_EdgeList > 0)
                {
                    GL.DeleteLists(m_EdgeList, 1);
                    m_EdgeList = -1;
                }
                if (m_ShadowList > 0)
                {
                    GL.DeleteLists(m_ShadowList, 1);
                    m_ShadowList = -1;
                }
                this.BuildFaceList(ModelDrawMode.eDrawFaceOnly, ref buffer, fi);
                this.BuildLineList(true, ref buffer, fi);
                this.BuildLineList(false, ref buffer, fi);
            }
            SetSurfaceArea_AABB(isUpdateNeed: true, isInputMain: true);
        }

        public override void SetLengthExec(float length, int mode)
        {
            ApplyLength(length, mode);
        }

        public override void SetVirtualLengthExec(float length, int mode)
        {
            ApplyVirtualLength(length, mode);
        }

        /// <summary>
        /// Fills the given vertex array for desSize and then redraws; callers pass the stored
        /// buffers for a real change or local ones for a preview.
        /// </summary>
        void SetRoundBoard(Vector3 desSize, ref Vector3[] vertices, ref List<FaceInfo> fi, bool isDrawFace)
        {
            SetSquareVertex(desSize, ref vertices);
            SetRoundDrawMode(desSize, isDrawFace);
            SetSurfaceArea_AABB(isUpdateNeed: true, isInputMain: true);
        }

        /// <summary>
        /// Rebuilds from Size into the stored vertex and face buffers, then redraws the three
        /// display lists from them and recomputes the weight and price.
        /// </summary>
        void SetSize()
        {
            SetRoundBoard(Size, ref m_Vertices, ref m_Faces, true);
            this.BuildFaceList(ModelDrawMode.eDrawFaceOnly, ref m_Vertices, m_Faces);
            this.BuildLineList(true, ref m_Vertices, m_Faces);
            this.BuildLineList(false, ref m_Vertices, m_Faces);
            SetWeightPrice();
        }
        public override void ResetShapeExec()
        {
            ResetShape();
        }
        public override void SetWeightPrice()
        {
            UpdateWeightPrice();
        }

        public override Vector3 GetWorldSizeChangeVertex(int mode, int no, int roop, out bool result)
        {
            return GetSizeChangeVertex(mode, no, roop, out result);
        }
        #endregion
    }

    /// <summary>
    /// Pairs a length with a display list id; nothing here creates or frees the list.
    /// </summary>
    public class ScrewDisplayListInfo
    {
        public float Length { get; set; }
        public int ListID { get; set; }
        public ScrewDisplayListInfo()
        {

        }
    }
}
