/*
 * Converts the board's size, round modes and round sizes to and from separator-joined text for
 * XML, and holds the geometry edits that the model's overrides forward here. The text setters
 * parse into m_Size, m_RoundSizes or m_RoundModes and then call SetSize, which rebuilds the
 * vertices, display lists, weight and price. ApplyLength resizes either the diameter (X and Y kept
 * equal) or the height Z, and moves m_Location so the opposite face stays put. ApplyVirtualLength
 * computes the same change into m_VirtualSize and m_VirtualShift as a preview, and ResetShape goes
 * back to the real size. GetSizeChangeVertex gives the world positions of handle points on the
 * rims.
 */
#region using ...
using System;
using System.Collections.Generic;
using System.Windows;

using System.Windows.Media.Media3D;
using System.Xml.Serialization;

using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

using caDiy3D;
using App.Strings;
#endregion

namespace caDiy3D
{
    public partial class _2xRoundBoard : ModelObject
    {
        /// <summary>
        /// Writes X, Y and Z with the table separator between them, as SetSizeText reads them.
        /// </summary>
        string GetSizeText()
        {
            return m_Size.X.ToString() + StringTable.я() + m_Size.Y.ToString() + StringTable.я() + m_Size.Z.ToString();
        }

        /// <summary>
        /// Needs at least three floats between table separators, otherwise indexing throws.
        /// float.Parse follows the current culture.
        /// </summary>
        void SetSizeText(string la_str)
        {
            string[] strs = la_str.Split(new string[] { StringTable.я() }, StringSplitOptions.None);
            m_Size.X = float.Parse(strs[0]);
            m_Size.Y = float.Parse(strs[1]);
            m_Size.Z = float.Parse(strs[2]);
            // Rebuild only after all three axes are parsed, so the geometry never sees a
            // half-updated size.
            SetSize();
        }

        /// <summary>
        /// Always writes exactly slots 0 to 3, joined by the table separator, in the order that
        /// SetRoundModesText reads them back.
        /// </summary>
        string GetRoundModeText()
        {
            return m_RoundModes[0].ToString() + StringTable.я() + m_RoundModes[1].ToString() + StringTable.я() + m_RoundModes[2].ToString() + StringTable.я() + m_RoundModes[3].ToString();
        }

        /// <summary>
        /// Joins every round size in slot order, with the separator only between values; an empty
        /// array gives an empty string.
        /// </summary>
        string GetRoundValueText()
        {
            string val = "";

            for (int i = 0; i < m_RoundSizes.Length; i++)
            {
                val = val + m_RoundSizes[i].ToString();
                if (i != m_RoundSizes.Length - 1)
                {
                    val = val + StringTable.я();
                }
            }

            return val;
        }

        /// <summary>
        /// Builds a local point from the board's centre, rotates it by m_Quaternion and offsets it
        /// by m_Location. For modes up to 2, vertices 0 to 3 lie on the bottom rim (Z = -Size.Z/2)
        /// and 4 to 7 on the top rim, at +X, +Y, -X and -Y in that order, each at half of X. Mode 3
        /// uses the top rim and mode 4 the bottom, with vertices 0 to 3. An out-of-range vertex
        /// leaves X and Y at zero and gives that face's centre. A mode above 4 returns m_Location
        /// itself.
        /// </summary>
        OpenTK.Vector3 GetSizeChangeVertex(int mode, int vertex, int roop, out bool result)
        {
            OpenTK.Vector3 pos = new OpenTK.Vector3();
            OpenTK.Matrix4 mtx  = OpenTK.Matrix4.CreateFromQuaternion(m_Quaternion);
            result = true;
            float fWidth = m_Size.X / 2;
            if (mode <= 2)
            {
                if (vertex < 4)
                {
                    pos.Z = -m_Size.Z / 2;
                }
                else
                {
                    pos.Z = m_Size.Z / 2;
                }
                switch (vertex)
                {
                    case 0: pos.X = fWidth; break;
                    case 1: pos.Y = fWidth; break;
                    case 2: pos.X = -fWidth; break;
                    case 3: pos.Y = -fWidth; break;

                    case 4: pos.X = fWidth; break;
                    case 5: pos.Y = fWidth; break;
                    case 6: pos.X = -fWidth; break;
                    case 7: pos.Y = -fWidth; break;
                }
            }
            else if (mode <= 4)
            {
                if (mode == 3)
                {
                    pos.Z = m_Size.Z / 2;
                }
                else
                {
                    pos.Z = -m_Size.Z / 2;
                }

                switch (vertex)
                {
                    case 0: pos.X = fWidth; break;
                    case 1: pos.Y = fWidth; break;
                    case 2: pos.X = -fWidth; break;
                    case 3: pos.Y = -fWidth; break;
                }
            }
            pos = OpenTK.Vector3.TransformPosition(pos, mtx);
            pos = pos + m_Location;
            return pos;
        }

        void SetCutValueText(string la_str)
        {

        }

        /// <summary>
        /// Previews a length change without touching m_Size or m_Location: the new size goes into
        /// m_VirtualSize, the centre move goes into m_VirtualShift, and the display lists are
        /// rebuilt at the virtual size from a local buffer. Modes 0 and 1 change the diameter with
        /// no shift. Modes 2/3 change Z and 4/5 change the diameter, each shifted by half the
        /// difference along +Z/-Z or +Y/-Y. For example, Z going from 10 to 14 in mode 2 gives a
        /// local shift of (0, 0, 2), which is then rotated by m_Quaternion.
        /// </summary>
        void ApplyVirtualLength(float length,int mode)
        {
            float current = 0.0f;
            OpenTK.Vector3 move = new OpenTK.Vector3();

            // Start from the real size so the axes this mode leaves alone keep their current
            // values.
            m_VirtualSize = m_Size;
            // A negative length becomes 0.001; unlike ApplyLength, no round-size minimum applies
            // here.
            if (length < 0)
            {
                length = 0.001f;
            }
            switch (mode)
            {
                case 0:
                case 1:
                    current = m_Size.X;
                    m_VirtualSize.X = length;
                    m_VirtualSize.Y = length;
                break;
                case 2:
                case 3:
                    current = m_Size.Z;
                    m_VirtualSize.Z = length;
                break;
                case 4:
                case 5:
                    current = m_Size.Y;
                    m_VirtualSize.Y = length;
                    m_VirtualSize.X = length;
                break;
            }
            switch (mode)
            {
                case 0:
                    move = new OpenTK.Vector3(0, 0, 0);
                    break;
                case 1:
                    move = new OpenTK.Vector3(0, 0, 0);
                    break;
                case 2:
                    move = new OpenTK.Vector3(0, 0, ((length - current) / 2));
                    break;
                case 3:
                    move = new OpenTK.Vector3(0, 0, -((length - current) / 2));
                    break;
                case 4:
                    move = new OpenTK.Vector3(0, ((length - current) / 2), 0);
                    break;
                case 5:
                    move = new OpenTK.Vector3(0, -((length - current) / 2), 0);
                    break;
            }
            OpenTK.Matrix4 mtx = OpenTK.Matrix4.CreateFromQuaternion(m_Quaternion);
            OpenTK.Vector3 answer = OpenTK.Vector3.TransformPosition(move, mtx);

            m_VirtualShift = answer;
            OpenTK.Vector3[] buffer = null;
            List<FaceInfo> fi = new List<FaceInfo>();
            SetRoundBoard(m_VirtualSize, ref buffer, ref fi, true);
            SetWeightPrice();
            // The bounding box takes the preview size, and m_VirtualShift is not added to its
            // centre here.
            m_OBB.Set(Location, m_Quaternion, m_VirtualSize, true);
        }

        /// <summary>
        /// Rebuilds from the stored m_Size and resets the bounding box to it, replacing any preview
        /// size that ApplyVirtualLength left in m_OBB.
        /// </summary>
        void ResetShape()
        {
            SetSize();
            m_OBB.Set(m_Location, m_Quaternion, m_Size, true);

        }

        /// <summary>
        /// Parses integers between separators into the slot with the same position, so a shorter
        /// list leaves the later slots unchanged; then rebuilds.
        /// </summary>
        void SetRoundModesText(string la_str)
        {
            string[] strs = la_str.Split(new string[] { StringTable.я() }, StringSplitOptions.None);
            for(int i = 0; i < strs.Length; i++)
            {
                m_RoundModes[i] = int.Parse(strs[i]);
            }
            SetSize();
        }

        /// <summary>
        /// Rebuilds the vertex array and display lists for la_desSize without recomputing weight
        /// and price.
        /// </summary>
        void ApplyRound(Vector3 la_desSize)
        {
            SetSquareVertex(la_desSize, ref this.m_Vertices);
            SetRoundDrawMode(la_desSize, true);
        }

        /// <summary>
        /// Applies a real length change. Modes 0, 1, 4 and 5 set X and Y together, never below
        /// twice either end's round size plus 0.001. Modes 2 and 3 set Z, never below the sum of
        /// both round sizes plus 0.001. Modes 2 to 5 move the centre by half the change so the
        /// opposite face stays fixed, while modes 0 and 1 grow about the centre. Example: Z going
        /// from 10 to 14 in mode 2 moves the centre 2 along local +Z, so the -Z face stays at -5
        /// and the +Z face goes to 9.
        /// </summary>
        void ApplyLength(float length,int mode)
        {
            float current = 0.0f;
            OpenTK.Vector3 vec = new OpenTK.Vector3(0, 0, 0);
            if (length < 0)
            {
                length = 0.001f;
            }
            float min = 0.001f;
            switch(mode)
            {
                case 0:
                case 1:
                case 4:
                case 5:
                    current = mode < 2 ? m_Size.X : m_Size.Y;
                    if(length < m_RoundSizes[0]*2f + min)
                    {
                        length = m_RoundSizes[0] * 2f + min;
                    }
                    if (length < m_RoundSizes[2] * 2f + min)
                    {
                        length = m_RoundSizes[2] * 2f + min;
                    }
                    m_Size.X = length;
                    m_Size.Y = m_Size.X;
                break;
                case 2:
                case 3:
                    current = m_Size.Z;
                    if (length < m_RoundSizes[0]  + m_RoundSizes[2] + min)
                    {
                        length = m_RoundSizes[0] + m_RoundSizes[2] + min;
                    }
                    m_Size.Z = length;
                break;
            }
            // The shift uses the clamped length, so a clamp also limits how far the centre moves.
            switch (mode)
            {
                case 0:
                    vec = new OpenTK.Vector3(0, 0, 0);
                    break;
                case 1:
                    vec = new OpenTK.Vector3(0, 0, 0);
                    break;
                case 2:
                    vec = new OpenTK.Vector3(0, 0, ((length - current)/2));
                    break;
                case 3:
                    vec = new OpenTK.Vector3(0, 0, -((length - current)/2));
                    break;
                case 4:
                    vec = new OpenTK.Vector3(0, ((length - current) / 2), 0);
                    break;
                case 5:
                    vec = new OpenTK.Vector3(0, -((length - current) / 2), 0);
                    break;
            }
            OpenTK.Matrix4 mtx = OpenTK.Matrix4.CreateFromQuaternion(m_Quaternion);
            OpenTK.Vector3 answer = OpenTK.Vector3.TransformPosition(vec, mtx);
            // The local shift is rotated into world space before it is added, so the fixed face
            // holds whatever the board's orientation.
            m_Location = m_Location + answer;

            SetRoundBoard(m_Size, ref m_Vertices, ref m_Faces, true);
            SetWeightPrice();
            m_OBB.Set(m_Location, m_Quaternion, m_Size, true);
        }

        /// <summary>
        /// Stores the mode for one slot, then rebuilds the rounded geometry at the current size.
        /// </summary>
        void ApplyRoundMode(int position, int type)
        {
            m_RoundModes[position] = type;
            SetRound(m_Size);
        }

        /// <summary>
        /// Ignores any size larger than the radius (half of X). Positions 0 and 1 write slots 0 and
        /// 1, and any other position writes slots 2 and 3, so each end's pair stays equal. For
        /// example, position 3 with 2.5 on a diameter of 10 sets slots 2 and 3 to 2.5.
        /// </summary>
        void ApplyRoundSize(int position, float size)
        {
            if (m_Size.X/2 < size)
            {
                return;
            }
            if(position < 2)
            {
                m_RoundSizes[0] = size;
                m_RoundSizes[1] = size;
            }
            else
            {
                m_RoundSizes[2] = size;
                m_RoundSizes[3] = size;
            }
            m_RoundSizes[position] = size;

            SetRound(m_Size);

        }

        #region WeightPrice

        void UpdateWeightPrice()
        {
            //断面積×長さ×比重
            float radius = m_Size.X / 2f;
            // Each length is scaled by 100 before multiplying, so the result carries the cube of
            // that scale.
            float volume = radius * 100f * radius * 100f * (float)System.Math.PI * m_Size.Z * 100f;
            m_Weight = volume * m_SpecificGravity;

            // Price scales UnitPrice by Z over m_StandardSize.Z and then truncates to a multiple
            // of 10: 1234.5 becomes 123.45, then 123, then 1230.
            m_Price = UnitPrice * (m_Size.Z / m_StandardSize.Z);
            m_Price = (int)(m_Price / 10f)*10;

        }
        #endregion

        /// <summary>
        /// Replaces the whole size, Z and diameter at once, with no minimum checks, then rebuilds.
        /// </summary>
        void SetSizeAndRebuild(OpenTK.Vector3 la_desSize)
        {
            m_Size = la_desSize;
            SetSize();
        }

        OpenTK.Vector3 GetSize()
        {
            return m_Size;
        }

        /// <summary>
        /// Parses each float between table separators into its slot and rebuilds. More than four
        /// values would index past the array.
        /// </summary>
        void SetRoundValueText(string la_str)
        {
            string[] strs = la_str.Split(new string[] { StringTable.я() }, StringSplitOptions.None);
            for(int i = 0;i < strs.Length;i++)
            {
                m_RoundSizes[i] = float.Parse(strs[i]);
            }
            SetSize();
        }

        void ApplyCutAngle(int side, CutType type, float angle)
        {

        }

        /// <summary>
        /// Returns a fixed table string, whatever the board's state.
        /// </summary>
        string GetCutValueText()
        {
            return StringTable.cql();
        }
    }
}
