/*
 * Describes an oriented box as a position, three axis vectors and three half-lengths. Set rebuilds
 * every part from a position, a rotation quaternion and a full size, and can optionally enlarge
 * each side by LayoutConstants.OFFSET_SIZE first. The axis properties can also be overwritten
 * directly, but the half-lengths change only through Set.
 */
using OpenTK;
using App.Strings;

namespace caDiy3D
{
    public class OBB
    {
        private Vector3 X_len = new Vector3( 1, 0, 0 );
        private Vector3 Y_len = new Vector3( 0, 1, 0 );
        private Vector3 Z_len = new Vector3( 0, 0, 1 );

        /// <summary>
        /// This holds half of each side along X, Y and Z, as computed in Set, not full sizes.
        /// </summary>
        private Vector3 Xlen_Ylen_Zlen = new Vector3( 0, 0, 0 );

        public Vector3 Position;

        public Vector3 X
        {
            get { return X_len; }
            set { X_len = value; }
        }

        public Vector3 Y
        {
            get { return Y_len; }
            set { Y_len = value; }
        }

        public Vector3 Z
        {
            get { return Z_len; }
            set { Z_len = value; }
        }

        public float lenX
        {
            get { return Xlen_Ylen_Zlen.X; }
        }

        public float lenY
        {
            get { return Xlen_Ylen_Zlen.Y; }
        }

        public float lenZ
        {
            get { return Xlen_Ylen_Zlen.Z; }
        }

        public OBB()
        {
            Position = new Vector3();
            X_len = new Vector3( 1, 0, 0 );
            Y_len = new Vector3( 0, 1, 0 );
            Z_len = new Vector3( 0, 0, 1 );
            Xlen_Ylen_Zlen = new Vector3();
        }

        public OBB( OBB obb )
        {
            this.Position = obb.Position;
            this.X_len = obb.X_len;
            this.Y_len = obb.Y_len;
            this.Z_len = obb.Z_len;
            this.Xlen_Ylen_Zlen = obb.Xlen_Ylen_Zlen;
        }

        /// <summary>
        /// With snap_offset, a size.X of 0.8 gives lenX = (0.8 + 0.2) / 2 = 0.5; without it, lenX
        /// is 0.4. The axes are the unit X, Y and Z vectors rotated by q. The matrix built from a
        /// quaternion has no translation, so TransformPosition only rotates them.
        /// </summary>
        public void Set( Vector3 pos, Quaternion q, Vector3 size
                        , bool snap_offset = false )
        {
            float offset = 0;
            if( snap_offset == true )
            {
                offset = LayoutConstants.OFFSET_SIZE;
            }

            this.Position = pos;
            Xlen_Ylen_Zlen.X = ( size.X + offset ) / 2;
            Xlen_Ylen_Zlen.Y = ( size.Y + offset ) / 2;
            Xlen_Ylen_Zlen.Z = ( size.Z + offset ) / 2;

            Matrix4 Rot = new Matrix4();
            Rot = OpenTK.Matrix4.CreateFromQuaternion( q );
            X_len = Vector3.TransformPosition( new Vector3( 1, 0, 0 ), Rot );
            Y_len = Vector3.TransformPosition( new Vector3( 0, 1, 0 ), Rot );
            Z_len = Vector3.TransformPosition( new Vector3( 0, 0, 1 ), Rot );
        }
    }
}
