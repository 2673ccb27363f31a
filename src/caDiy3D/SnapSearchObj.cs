using System.Collections.Generic;
using System.Xml.Serialization;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using OpenTK.Input;
using OpenTK;
using Net3dBool;
using caDiy3D;
using caDiy3D.Properties;
using caDIY3D_ErrorLog;

namespace caDiy3D
{
    /// <summary>
    /// One snap candidate: its kind, owning object, element index and position.
    /// </summary>
    public class SnapSearchObj
    {
        public int type { get; set; }
        public SceneObject obj { get; set; }
        public int index { get; set; }
        public Vector3 value { get; set; }

        public SnapSearchObj( int _type, SceneObject _obj, int _index, Vector3 _value )
        {
            type = _type;
            obj = _obj;
            index = _index;
            value = _value;
        }
    }

    /// <summary>
    /// A snap match: dest_obj is the target and src_obj is the candidate being moved onto it. Both
    /// start null.
    /// </summary>
    public class SnapSearchPair
    {
        public SnapSearchObj dest_obj { get; set; }
        public SnapSearchObj src_obj { get; set; }

        /// <summary>
        /// The nearest pair of a moving point (src) and a fixed point (dest) no farther apart than
        /// distance; with none that near both stay null. The snap moves src onto dest: dest - src.
        /// </summary>
        public static SnapSearchPair Search( IEnumerable<SnapSearchObj> moving, IList<SnapSearchObj> targets, float distance )
        {
            SnapSearchPair pair = new SnapSearchPair();
            foreach( SnapSearchObj src in moving )
            {
                foreach( SnapSearchObj dest in targets )
                {
                    float d = ( dest.value - src.value ).Length;
                    if( d <= distance )
                    {
                        distance = d;
                        pair.src_obj = src;
                        pair.dest_obj = dest;
                    }
                }
            }
            return pair;
        }
    }
}
