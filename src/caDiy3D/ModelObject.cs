/*
 * ModelObject adds nothing to ModelSource except the XmlInclude list, which lets XmlSerializer
 * write and read the cylinder, round board and DIY material subclasses wherever a ModelObject is
 * stored. LumberModel and BoardModel each fix their model type and then call makeShape, so the
 * shape is rebuilt from that type and the current size.
 */
#region using ...
using System.Xml.Serialization;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// 材料となる部材 (角材・板・丸棒・丸板・DIY材料・ポリゴン・ブーリアン) の基底
    /// </summary>
    [XmlInclude(typeof(_2xCylinder)), XmlInclude(typeof(_2xRoundBoard)), XmlInclude(typeof(_2xDiyMaterial))]
    public class ModelObject : ModelSource
    {
        public ModelObject()
        {
        }

        public ModelObject(SceneObject model) : base(model)
        {
        }
    }

    /// <summary>
    /// 集成材 (角材)
    /// </summary>
    public class LumberModel : ModelObject
    {
        public LumberModel()
        {
            m_ModelType = ModelType.eModelTypeLumber;
            makeShape();
        }

        /// <summary>
        /// 属性を引き継ぎ、角材として形状を作り直す
        /// </summary>
        public LumberModel(SceneObject model) : base(model)
        {
            m_ModelType = ModelType.eModelTypeLumber;
            // The type is assigned before makeShape, so the shape is built as lumber and not as
            // the type inherited from model.
            makeShape();
        }
    }

    /// <summary>
    /// 板 (松板・合板)。種類は引き継ぎ元が板ならそのまま、それ以外は松板。
    /// </summary>
    public class BoardModel : ModelObject
    {
        public BoardModel()
        {
            m_ModelType = ModelType.eModelTypePineBoard;
            // A new board has size and standard size 0.3 by 0.012 by 0.9, both set in one
            // assignment.
            m_Size = m_StandardSize = new OpenTK.Vector3(0.3f, 0.012f, 0.9f);
            makeShape();
        }

        public BoardModel(SceneObject model) : base(model)
        {
            // A plywood source stays plywood; every other type, including lumber, becomes pine
            // board, while the inherited size is kept.
            if (m_ModelType != ModelType.eModelTypePlyWood)
            {
                m_ModelType = ModelType.eModelTypePineBoard;
            }
            makeShape();
        }
    }
}
