/*
 * Holds per-face mesh data and triangle helpers for 3D models. FaceInfo keeps a face's vertex
 * count, texture flag, direction, index and line arrays, and its per-vertex and face normals in
 * public fields. It packs all of these into one semicolon-separated string, which XML
 * serialization writes as the FInfo element and parses back on load. Polygon3 is a three-vertex
 * triangle that returns its normal through UnitConverter and tests whether a point lies inside it
 * once both are projected onto the XZ plane. Polygon3_DXF pairs such a triangle with a byte colour
 * index and copies both.
 */
using App.Strings;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

namespace caDiy3D
{
    public class FaceInfo
    {
        [XmlElement("FInfo")]
        public string FacesStr
        {
            get
            {
                string str = "";
                str += nVertex.ToString() + ";";
                str += texture.ToString() + ";";
                str += texture_dir.ToString() + ";";
                str += string.Join(",", indices) + ";";

                str += string.Join(",", lines) + ";";
                // A null normal array is written as the literal text null, so the setter can
                // restore null rather than an empty array. Normals are joined with / and their
                // components with commas.
                if( VertexNormalize == null )
                    str += "null;";
                else
                {
                    string[] vn = new string[VertexNormalize.Count()];
                    for( int i = 0; i < VertexNormalize.Count(); i++ )
                    {
                        // Invariant culture always writes '.' as the decimal mark, so a locale
                        // that uses ',' cannot collide with the comma separator between
                        // components.
                        vn[i] = VertexNormalize[i].X.ToString( CultureInfo.InvariantCulture ) + "," + VertexNormalize[i].Y.ToString( CultureInfo.InvariantCulture ) + "," + VertexNormalize[i].Z.ToString( CultureInfo.InvariantCulture );
                    }
                    str += string.Join( "/", vn ) + ";";
                }
                str += FaceNormalize.X.ToString( CultureInfo.InvariantCulture ) + "," + FaceNormalize.Y.ToString( CultureInfo.InvariantCulture ) + "," + FaceNormalize.Z.ToString( CultureInfo.InvariantCulture );
                return ( str );
            }

            set
            {
                // The input needs at least seven ;-separated items in the getter's order; fewer
                // make the item indexing throw. Count, flag and direction use TryParse and fall
                // back to 0 or false on bad text, while indices and lines use int.Parse and throw
                // on bad text.
                string[] items = value.Split( ';' );
                int.TryParse( items[0], out nVertex );
                bool.TryParse( items[1], out texture );
                int.TryParse( items[2], out texture_dir );
                string[] datas = ( items[3] ).Split( ',' );
                indices = new int[datas.Count()];
                for( int i = 0; i < indices.Count(); i++ )
                {
                    indices[i] = int.Parse( datas[i] );
                }

                string[] datanums = items[4].Split( ',' );
                lines = new int[datanums.Count()];
                for( int i = 0; i < lines.Count(); i++ )
                {
                    lines[i] = int.Parse( datanums[i] );
                }

                // This matches the getter's null marker, so a face saved without vertex normals
                // loads back with VertexNormalize null.
                if( items[5] == "null" )
                {
                    VertexNormalize = null;
                }
                else {
                    string[] vn = items[5].Split( '/' );
                    VertexNormalize = new Vector3[vn.Count()];
                    for( int i = 0; i < VertexNormalize.Count(); i++ )
                    {
                        string[] normal = vn[i].Split( ',' );
                        // Passing the array element as out writes the component in place. A
                        // component that fails to parse becomes 0.
                        float.TryParse( normal[0], NumberStyles.Float, CultureInfo.InvariantCulture, out VertexNormalize[i].X ); 
                        float.TryParse( normal[1], NumberStyles.Float, CultureInfo.InvariantCulture, out VertexNormalize[i].Y ); 
                        float.TryParse( normal[2], NumberStyles.Float, CultureInfo.InvariantCulture, out VertexNormalize[i].Z ); 
                    }
                }

                string[] fn = items[6].Split( ',' );
                float.TryParse( fn[0], NumberStyles.Float, CultureInfo.InvariantCulture, out FaceNormalize.X ); 
                float.TryParse( fn[1], NumberStyles.Float, CultureInfo.InvariantCulture, out FaceNormalize.Y ); 
                float.TryParse( fn[2], NumberStyles.Float, CultureInfo.InvariantCulture, out FaceNormalize.Z ); 
            }
        }

        [XmlIgnore]
        public int nVertex;
        [XmlIgnore]
        public bool texture;//表裏テクスチャを指定する場合はtrueにする。
        [XmlIgnore]
        public int texture_dir;
        [XmlIgnore]
        public int[] indices;
        [XmlIgnore]
        public int[] lines;
        [XmlIgnore]
        public Vector3[] VertexNormalize;
        [XmlIgnore]
        public Vector3 FaceNormalize;

        /// <summary>
        /// The default face has four-slot index and line arrays, no vertex normals and a zero face
        /// normal.
        /// </summary>
        public FaceInfo()
        {
            indices = new int[4];
            texture = false;
            texture_dir = 0;
            lines = new int[4];
            VertexNormalize = null;
            nVertex = 0;
        }
        /// <summary>
        /// New arrays are made for indices, lines and normals, so later edits to the copy do not
        /// change info's arrays. A null normal array in info leaves this one null.
        /// </summary>
        public FaceInfo( FaceInfo info )
        {
            indices = new int[info.indices.Count()];
            for( int i = 0; i < info.indices.Count(); i++ )
            {
                indices[i] = info.indices[i];
            }
            nVertex = info.nVertex;
            texture = info.texture;
            texture_dir = info.texture_dir;
            FaceNormalize = info.FaceNormalize;
            lines = new int[info.lines.Count()];
            for( int i = 0; i < info.indices.Count(); i++ )
            {
                lines[i] = info.lines[i];
            }
            if( info.VertexNormalize != null )
            {
                VertexNormalize = new Vector3[info.VertexNormalize.Count()];
                for( int i = 0; i < info.VertexNormalize.Count(); i++ )
                {
                    VertexNormalize[i] = new Vector3( info.VertexNormalize[i] );
                }
            }


        }
        public FaceInfo( int num, int[] index, bool flag, int dir, int[] line )
        {
            indices = new int[num];
            lines = new int[num];

            this.nVertex = num;
            this.indices = index;
            this.texture = flag;
            this.texture_dir = dir;
            this.lines = line;
            VertexNormalize = null;
        }
        /// <summary>
        /// index and line are stored as given, so the caller's arrays are shared with this face.
        /// Only the normals are copied one by one, so norm needs at least num entries.
        /// </summary>
        public FaceInfo( int num, int[] index, bool flag, int dir, int[] line, Vector3[] norm )
        {
            indices = new int[num];
            lines = new int[num];
            VertexNormalize = new Vector3[num];

            this.nVertex = num;
            this.indices = index;
            this.texture = flag;
            this.texture_dir = dir;
            this.lines = line;
            for( int i = 0; i < num; i++ )
                this.VertexNormalize[i] = new Vector3( norm[i] );
        }
    }

    public class Polygon3
    {
        public Vector3[] vertex;

        public Polygon3()
        {
            vertex = new Vector3[3];
        }
        public Polygon3( Polygon3 c )
        {
            vertex = new Vector3[3];
            vertex[0] = c.vertex[0];
            vertex[1] = c.vertex[1];
            vertex[2] = c.vertex[2];
        }
        /// <summary>
        /// The normal comes from UnitConverter.GetNormal, with the vertices passed in the order 0,
        /// 1, 2.
        /// </summary>
        public Vector3 normalize()
        {
            return ( UnitConverter.GetNormal( vertex[0], vertex[1], vertex[2] ) );
        }

        /// <summary>
        /// The Y coordinate is dropped and each edge is crossed with the vector to q. A point is
        /// inside when all three results share a sign, and a zero on an edge counts as inside.
        /// Example: triangle (0,0),(1,0),(0,1) in XZ with q=(0.2,0.2) gives c1=0.2, c2=0.6 and
        /// c3=0.2, so the result is true.
        /// </summary>
        public bool IsHitPolygonXZ( Vector3 p )
        {
            //  Compute vectors        
            Vector2 v1 = new Vector2( vertex[0].X, vertex[0].Z ); // p0
            Vector2 v2 = new Vector2( vertex[1].X, vertex[1].Z ); // p1
            Vector2 v3 = new Vector2( vertex[2].X, vertex[2].Z ); // p2
            Vector2 q = new Vector2( p.X, p.Z );      // point 

            Vector2 v0 = new Vector2( v2.X - v1.X, v2.Y - v1.Y );
            Vector2 v4 = new Vector2( q.X - v2.X, q.Y - v2.Y );
            Vector2 v5 = new Vector2( v3.X - v2.X, v3.Y - v2.Y );

            Vector2 v6 = new Vector2( q.X - v3.X, q.Y - v3.Y );
            Vector2 v7 = new Vector2( v1.X - v3.X, v1.Y - v3.Y );

            Vector2 v8 = new Vector2( q.X - v1.X, q.Y - v1.Y );

            //  Compute cross products
            double c1 = ( v0.X * v4.Y - v0.Y * v4.X );
            double c2 = ( v5.X * v6.Y - v5.Y * v6.X );
            double c3 = ( v7.X * v8.Y - v7.Y * v8.X );

            //  Inside?
            if( ( ( c1 >= 0 && c2 >= 0 && c3 >= 0 ) || ( c1 <= 0 && c2 <= 0 && c3 <= 0 ) ) )
            {
                return ( true );
            }
            else
            {
                return ( false );
            }
        }
    }
    public class Polygon3_DXF
    {
        public Polygon3 Polygon;
        public byte ColorIndex;

        public Polygon3_DXF()
        {
            Polygon = new Polygon3();
            ColorIndex = 0;
        }
        /// <summary>
        /// The triangle is rebuilt through Polygon3's copy constructor, so this copy gets its own
        /// vertex array.
        /// </summary>
        public Polygon3_DXF( Polygon3_DXF p )
        {
            Polygon = new Polygon3( p.Polygon );
            ColorIndex = p.ColorIndex;
        }
    }

}
