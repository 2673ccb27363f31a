/*
 * Describes kinds of parts, their sizes and looks, and how they are written to XML. _2xStandard
 * holds a part's kind, name, size, density, price, texture and diffuse colour. It passes the name
 * through CsvDealingLanguage on assignment and builds a display line from resource format strings
 * chosen by kind. _2xStandardInportModel extends it with an imported polygon mesh made of
 * vertices, snap vertices and one FaceInfo per face. Its vertex arrays are flattened to strings
 * for XML, and face data goes through FaceInfo's own string. Both classes have copy constructors,
 * and the imported model can also be built from a ModelSource.
 */
using caDiy3D.Properties;
using OpenTK;
using OpenTK.Graphics;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

namespace caDiy3D
{
    public class _2xStandard
    {
        /// <summary>
        /// This is the backing store for Text. It holds the name after any lookup, which may differ
        /// from the value that was assigned.
        /// </summary>
        string mName;

        public ModelType Type { get; set; }
        public StandardType StandardType { get; set; }
        public string Text
        {
            get { return mName; }
            // Every type except DIY material replaces the assigned name with
            // CsvDealingLanguage.getResoucesModelName's result for that type. The lookup reads
            // StandardType as it is at assignment time, so the copy, four-argument and ModelSource
            // constructors assign the type before the name.
            set
            {
                mName = value;

                if( this.StandardType != caDiy3D.StandardType.eStandardTypeDiyMaterial )
                {
                    mName = CsvDealingLanguage.getResoucesModelName( value, this.StandardType );
                }
            }
        }   //model name
        public Vector3 Size { get; set; }           //model size
        public float SpecificGravity { get; set; }  //relative density
        public float UnitPrice { get; set; }        //amount
        public int TextureNo { get; set; }
        public string ImagePath { get; set; }
        /// <summary>
        /// The colour is kept as a field so StrDiffuse can set its components one at a time.
        /// Diffuse is virtual and ignored by XML, so the colour is stored only through StrDiffuse.
        /// </summary>
        protected Color4 diffuseColor;
        [XmlIgnore]
        public virtual Color4 Diffuse { get { return diffuseColor; } set { diffuseColor = value; } }
        [XmlElement("Diffuse")]
        public string StrDiffuse
        {
            // The colour is written as R,G,B,A in invariant culture; for example, the default
            // colour gives "1,1,0.8,1".
            get { return diffuseColor.R.ToString( CultureInfo.InvariantCulture ) + "," + diffuseColor.G.ToString( CultureInfo.InvariantCulture ) + "," + diffuseColor.B.ToString( CultureInfo.InvariantCulture ) + "," + diffuseColor.A.ToString( CultureInfo.InvariantCulture ); }
            set
            {
                // The value needs four comma-separated numbers. Too few items or bad text make the
                // indexer or float.Parse throw, and any components already parsed keep their new
                // values.
                string[] vn = value.Split( ',' );
                diffuseColor.R = float.Parse( vn[0], CultureInfo.InvariantCulture );
                diffuseColor.G = float.Parse( vn[1], CultureInfo.InvariantCulture );
                diffuseColor.B = float.Parse( vn[2], CultureInfo.InvariantCulture );
                diffuseColor.A = float.Parse( vn[3], CultureInfo.InvariantCulture );
            }
        }

        /// <summary>
        /// The resource format is chosen by StandardType, and each size is multiplied by 1000
        /// before formatting, so a Size.Y of 0.089 is passed as about 89. Lumber, pine board,
        /// plywood and DIY material pass Y then X. Cylinders pass only Y, round boards pass Y, Z
        /// and a thickness label, and size presets pass only Z. Any other kind gives an empty
        /// string.
        /// </summary>
        public string FormatedText
        {
            get
            {
                string str = "";

                switch( this.StandardType )
                {
                    case StandardType.eStandardTypeLumber:
                    case StandardType.eStandardTypePineBoard:
                    case StandardType.eStandardTypePlywood:
                    case StandardType.eStandardTypeDiyMaterial:
                        str = String.Format( Resources.objectFormatedText_1
                                            , Text
                                            , Size.Y * 1000
                                            , Size.X * 1000
                                            );
                        break;

                    case StandardType.eStandardTypeCylinder:
                        str = String.Format( Resources.objectFormatedText_2
                                            , Text
                                            , Size.Y * 1000
                                            );
                        break;

                    case StandardType.eStandardTypeRoundBoard:
                        str = String.Format( Resources.objectFormatedText_3
                                            , Text
                                            , Size.Y * 1000
                                            , Size.Z * 1000
                                            , Resources.objectFormatedTextThickness
                                            );
                        break;

                    case StandardType.eStandardTypeSizePreset:
                        str = String.Format( Resources.objectFormatedText_4
                                            , Text
                                            , Size.Z * 1000
                                            );
                        break;

                    default:

                        break;
                }
                return ( str );
            }
        }

        public bool ItemVisibled { get; set; }

        /// <summary>
        /// The default entry is lumber with an empty name, zero size, density and price, an empty
        /// image path, a diffuse colour of (1,1,0.8,1) and visible set to true. TextureNo keeps its
        /// default of 0.
        /// </summary>
        public _2xStandard()
        {
            Type = ModelType.eModelTypeLumber;
            Text = "";
            Size = new Vector3( 0, 0, 0 );
            StandardType = StandardType.eStandardTypeLumber;
            SpecificGravity = 0;
            UnitPrice = 0;
            ImagePath = "";
            diffuseColor = new Color4( 1.0f, 1.0f, 0.8f, 1.0f );	//初期値Diffuse
            ItemVisibled = true;
        }

        /// <summary>
        /// Every value is copied from standard. Text goes through its setter again, using the type
        /// copied on the line before.
        /// </summary>
        public _2xStandard( _2xStandard standard )
        {
            this.StandardType = standard.StandardType;
            this.Type = standard.Type;
            this.Text = standard.Text;
            this.TextureNo = standard.TextureNo;
            this.SpecificGravity = standard.SpecificGravity;
            this.Size = standard.Size;
            this.UnitPrice = standard.UnitPrice;
            this.ImagePath = standard.ImagePath;
            this.diffuseColor = standard.diffuseColor;
            this.ItemVisibled = standard.ItemVisibled;
        }

        /// <summary>
        /// Only the kind, type, name and size are set here, and no other constructor runs. Density
        /// and price stay 0, ImagePath stays null, the colour stays all zero and ItemVisibled stays
        /// false, as the C# defaults give.
        /// </summary>
        public _2xStandard( ModelType modelType, StandardType standardType, string text, Vector3 size )
        {
            Type = modelType;
            StandardType = standardType;
            Text = text;
            Size = size;
        }
    }

    /// <summary>
    /// This imported polygon part adds mesh vertices, snap vertices and per-face data to the base
    /// part description.
    /// </summary>
    public class _2xStandardInportModel : _2xStandard
    {
        private string mGenreName;    //genre name
        public string GenreName
        {
            get { return mGenreName; }
            // The stored genre is CsvDealingLanguage.getGenre's result for the assigned text, not
            // the text itself.
            set
            {
                mGenreName = CsvDealingLanguage.getGenre( value );
            }
        } //分類名

        private Vector3[] mMeshVertex;	//model
        [XmlIgnore]
        public Vector3[] MeshVertex { get { return mMeshVertex; } set { mMeshVertex = value; } }
        [XmlElement("MeshVertex")]
        public string MeshVertexStr
        {
            get
            {
                string str = "";
                if( mMeshVertex != null && mMeshVertex.Length != 0 )
                {
                    string[] vn = new string[mMeshVertex.Length];
                    for( int i = 0; i < mMeshVertex.Count(); i++ )
                    {
                        vn[i] = mMeshVertex[i].X.ToString( CultureInfo.InvariantCulture ) + "," + mMeshVertex[i].Y.ToString( CultureInfo.InvariantCulture ) + "," + mMeshVertex[i].Z.ToString( CultureInfo.InvariantCulture );
                    }
                    str = string.Join( "/", vn );
                }
                return ( str );
            }
            set
            {
                // An empty string leaves the current array as it is, which is null after the
                // default constructor. A saved empty mesh therefore never turns into a zero-length
                // array.
                if( value == "" )
                    return;
                string[] vn = value.Split( '/' );
                mMeshVertex = new Vector3[vn.Count()];
                for( int i = 0; i < mMeshVertex.Count(); i++ )
                {
                    // Each group must hold three numbers. A short group or bad text makes the
                    // indexer or float.Parse throw partway through, leaving a partly filled array.
                    string[] normal = vn[i].Split( ',' );
                    mMeshVertex[i].X = float.Parse( normal[0], CultureInfo.InvariantCulture );
                    mMeshVertex[i].Y = float.Parse( normal[1], CultureInfo.InvariantCulture );
                    mMeshVertex[i].Z = float.Parse( normal[2], CultureInfo.InvariantCulture );
                }
            }
        }

        private Vector3[] mSnapVertex;
        [XmlIgnore]
        public Vector3[] SnapVertex { get { return mSnapVertex; } set { mSnapVertex = value; } }
        [XmlElement("SnapVertex")]
        public string SnapVertexStr
        {
            get
            {
                string str = "";
                if( mSnapVertex != null && mSnapVertex.Length != 0 )
                {
                    string[] vn = new string[mSnapVertex.Length];
                    for( int i = 0; i < mSnapVertex.Count(); i++ )
                    {
                        vn[i] = mSnapVertex[i].X.ToString( CultureInfo.InvariantCulture ) + "," + mSnapVertex[i].Y.ToString( CultureInfo.InvariantCulture ) + "," + mSnapVertex[i].Z.ToString( CultureInfo.InvariantCulture );
                    }
                    str = string.Join( "/", vn );
                }
                return ( str );
            }
            set
            {
                if( value == "" )
                    return;
                string[] vn = value.Split( '/' );
                mSnapVertex = new Vector3[vn.Count()];
                for( int i = 0; i < mSnapVertex.Count(); i++ )
                {
                    string[] normal = vn[i].Split( ',' );
                    mSnapVertex[i].X = float.Parse( normal[0], CultureInfo.InvariantCulture );
                    mSnapVertex[i].Y = float.Parse( normal[1], CultureInfo.InvariantCulture );
                    mSnapVertex[i].Z = float.Parse( normal[2], CultureInfo.InvariantCulture );
                }
            }
        }

        private List<FaceInfo> mMeshFaceInfo;
        /// <summary>
        /// Faces are serialized as repeated MeshFaceInfo elements, and each carries its data in
        /// FaceInfo's FInfo string.
        /// </summary>
        [XmlElement("MeshFaceInfo")]
        public List<FaceInfo> MeshFaceInfo { get { return mMeshFaceInfo; } set { mMeshFaceInfo = value; } }

        /// <summary>
        /// The base default constructor runs first. This constructor then switches the kind to
        /// polygon, sets an all-zero diffuse colour and leaves the mesh, face and snap data null.
        /// </summary>
        public _2xStandardInportModel()
        {
            StandardType = StandardType.eStandardTypePolygon;
            Type = ModelType.eModelTypePolygon;
            Text = "";
            TextureNo = 0;
            SpecificGravity = 0;
            Size = new Vector3();
            UnitPrice = 0;
            ImagePath = "";
            diffuseColor = new Color4();
            mMeshVertex = null;
            mMeshFaceInfo = null;
            mSnapVertex = null;
            mGenreName = "";
            ItemVisibled = true;
        }

        /// <summary>
        /// The base default constructor runs first, so ImagePath keeps its empty string. Vertex
        /// arrays are copied into new arrays and each FaceInfo is deep-copied, so later edits to
        /// model do not reach this entry. model.MeshVertex and model.MeshFaceInfo are read without
        /// a null check, while SnapVertex may be null.
        /// </summary>
        public _2xStandardInportModel( ModelSource model )
        {
            StandardType = StandardType.eStandardTypePolygon;
            Type = ModelType.eModelTypePolygon;
            // The type is already polygon, which is not DIY material, so CommentText goes through
            // the name lookup.
            Text = model.CommentText;
            TextureNo = model.TextureID;
            SpecificGravity = model.SpecificGravity;
            Size = model.Size;
            UnitPrice = model.UnitPrice;
            diffuseColor = model.Diffuse;

            mMeshVertex = new Vector3[model.MeshVertex.Count()];
            model.MeshVertex.CopyTo( mMeshVertex, 0 );

            mMeshFaceInfo = new List<FaceInfo>();
            foreach( var info in model.MeshFaceInfo )
            {
                mMeshFaceInfo.Add( new FaceInfo( info ) );
            }

            if( model.SnapVertex != null )
            {
                mSnapVertex = new Vector3[model.SnapVertex.Count()];
                model.SnapVertex.CopyTo( mSnapVertex, 0 );
            }

            mGenreName = "";
            ItemVisibled = true;
        }

        /// <summary>
        /// Every array and the face list get fresh copies. A source member that is null or empty
        /// leaves the copy's member null, not empty.
        /// </summary>
        public _2xStandardInportModel( _2xStandardInportModel standard )
        {
            StandardType = standard.StandardType;
            Type = standard.Type;
            Text = standard.Text;
            TextureNo = standard.TextureNo;
            SpecificGravity = standard.SpecificGravity;
            Size = standard.Size;
            UnitPrice = standard.UnitPrice;
            ImagePath = standard.ImagePath;
            diffuseColor = standard.diffuseColor;
            if( standard.mMeshVertex != null && standard.mMeshVertex.Length != 0 )
            {
                mMeshVertex = new Vector3[standard.mMeshVertex.Count()];
                standard.mMeshVertex.CopyTo( mMeshVertex, 0 ); //model
            }
            if( standard.mMeshFaceInfo != null && standard.mMeshFaceInfo.Count > 0 )
            {
                mMeshFaceInfo = new List<FaceInfo>();
                foreach( var f in standard.mMeshFaceInfo )
                {
                    mMeshFaceInfo.Add( new FaceInfo( f ) );
                }
            }
            if( standard.mSnapVertex != null && standard.mSnapVertex.Length != 0 )
            {
                mSnapVertex = new Vector3[standard.mSnapVertex.Count()];
                standard.mSnapVertex.CopyTo( mSnapVertex, 0 );
            }
            // The genre is copied straight into the field, so the already stored result is kept
            // without another getGenre lookup.
            mGenreName = standard.mGenreName;
            ItemVisibled = standard.ItemVisibled;
        }
    }
}
