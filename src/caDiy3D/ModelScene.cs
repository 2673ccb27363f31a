using System.Collections.Generic;

namespace caDiy3D
{
    /// <summary>
    /// モデルシーン: the objects of a drawing, the same list the window keeps as its scene.
    /// </summary>
    public class ModelScene : List<SceneObject>
    {
    }

    /// <summary>
    /// モデルのレイヤー: the layers of a drawing.
    /// </summary>
    public class ModelLayers : List<LayerListItem>
    {
    }
}
