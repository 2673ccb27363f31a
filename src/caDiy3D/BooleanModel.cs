#region using ...
using OpenTK;
#endregion

namespace caDiy3D
{
    /// <summary>
    /// ブーリアン結果を規格材として登録した部材。メッシュは元の部材のもの。
    /// </summary>
    public class BooleanModel : ModelObject
    {
        public BooleanModel()
        {
            m_ModelType = ModelType.eModelTypeBoolean;
        }

        public BooleanModel(SceneObject model) : base(model)
        {
            m_ModelType = ModelType.eModelTypeBoolean;
            SetWeightPrice();
        }

        /// <summary>
        /// 軸 axis (0:X 1:Y 2:Z) の長さが取り込んだ時の長さ (StandardSize) の ratio 倍になるようにメッシュを拡大縮小する (1 で元に戻す)
        /// </summary>
        public void ModelScaleAxisChange(float ratio, int axis)
        {
            float old = m_Size[axis];
            float length = m_StandardSize[axis] * ratio;
            if (old <= 0 || length <= 0)
            {
                return;
            }
            // makeShape stretches the mesh to the new size
            m_Size[axis] = length;
            makeShape();
        }
    }
}
