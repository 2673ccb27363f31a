/*
 * Draws an OpenGL move manipulator around a model and keeps the values that a later pick or drag
 * needs. Draw picks the anchor points, can draw the model body and the three small position cubes,
 * and then passes one point to DrawMove. DrawMove draws two floor buttons and three axis arrows,
 * and in perspective world mode it also draws the free-move planes of DrawFreeMoveCube. In the
 * select pass each pickable part pushes a GL name: 1 to 3 for arrows, 4 to 9 for planes, 10 to 12
 * for cubes and 13 to 14 for floor buttons. JudgeHit filters those names using the cube flag that
 * Draw sets, while DrawLocation and ScreenVector return arrow data that the latest DrawMove
 * stored.
 */
using System;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using caDiy3D;

namespace App.Strings
{
    /// <summary>
    /// Most state comes from ManipulatorBase. hotIndex is the GL name of the hovered part and
    /// decides the highlight colours; in this class it is only assigned in the constructor.
    /// </summary>
    internal class ManipulatorShape : ManipulatorBase
    {
        #region Public members

        /// <summary>
        /// Second endpoint for comment-type models. Draw puts the position cubes at objectLocation,
        /// at the midpoint and at this point.
        /// </summary>
        public Vector3 Location2nd
        {
            set { location2nd = value; }
        }
        public Vector3 StartLocation
        {
            set { startLocation = value; }
        }
        public Vector3 EndLocation
        {
            set { endLocation = value; }
        }
        /// <summary>
        /// Written only by DrawMove, in a non-select pass, for the hovered arrow. Otherwise it
        /// keeps whatever value it last had.
        /// </summary>
        public Vector2 ScreenVector
        {
            get { return screenVector; }
        }
        /// <summary>
        /// In world mode, an arrow facing the matching orthographic view is drawn as a yellow cube,
        /// and the perspective view adds the free-move planes.
        /// </summary>
        public bool IsWorldCrd
        {
            set { isWorldCoord = value; }
        }
        /// <summary>
        /// Gives the point a drag works from. It comes from the current drag index and the tips
        /// stored by the last DrawMove.
        /// </summary>
        public Vector3 DrawLocation
        {
            get
            {
                // A drag index of 1 to 3 names an arrow, so the arrow tip is returned. For
                // example, dragIndex 2 returns arrowTips[1], the Y arrow tip. Every other value,
                // including planes, cubes and -1, falls back to the object location.
                if (dragIndex < 1)
                {
                    return objectLocation;
                }
                else if (dragIndex < 4)
                {
                    return arrowTips[dragIndex - 1];
                }
                return objectLocation;
            }
        }
        public string Hint
        {
            get
            {
                string hint = "";
                // Cases 13 and 14 are the floor-button names pushed in DrawMove. Every other drag
                // index gets the generic move hint.
                switch (dragIndex)
                {
                    case 13:
                        hint = caDiy3D.Properties.Resources.manipulatorPuttoFloorhint;
                        break;
                    case 14:
                        hint = caDiy3D.Properties.Resources.manipulatorDroptoFloorhint;
                        break;
                    default:
                        hint = caDiy3D.Properties.Resources.manipulatorMovehint;
                        break;
                }
                return hint;
            }
        }       

        public ManipulatorShape()
        {
            // Init members
            objectLocation = new Vector3();
            // Every handle is scaled by this value. The arrows are 0.4 local units long, so with
            // the default scale their tips sit 0.16 world units from the anchor.
            handleScale = new Vector3(0.4f, 0.4f, 0.4f);

            handleSpecular = 0.4f;
            handleEmission = 0.1f;

            screenPoints = new System.Drawing.Point[2];
            screenVector = new Vector2();

            // (0, 0, 0, 1) is the identity quaternion, so neither the object nor the handles are
            // rotated until these are assigned.
            objectRotation = new Quaternion(0.0f, 0.0f, 0.0f, 1.0f);
            handleRotation = new Quaternion(0.0f, 0.0f, 0.0f, 1.0f);
            
            handleShapes = new _2xPrimitive();
            
            // -1 means nothing is hovered or picked, because every GL name pushed here is 1 or
            // greater.
            hotIndex = -1;
            selectionHit = -1;

            positionCubesShown = false;

            // One world-space tip per arrow, indexed 0 to 2 like ManipuratorMoveMode. All are zero
            // until the first DrawMove runs.
            arrowTips = new Vector3[3];
            outlineCorners = new System.Collections.Generic.List<Vector3>();

            outlineShown = true;

            // Texture ids for the two floor buttons, indexed by button in DrawMove. Both are zero
            // until assigned.
            floorButtonTextures = new int[2];
            // hotGrowth / hotGrowthMax drives the hover enlargement of a floor button, and hotGrowthMax must stay non-zero
            // for that ratio to be meaningful. For example, hotGrowth = 5 with hotGrowthMax = 10 scales the
            // button by 1.15.
            hotGrowth = 0;
            hotGrowthMax = 10;
        }
        #endregion

        #region Private members

        /// <summary>
        /// Index 0 holds the window position of the projected handle centre. DrawMove measures
        /// ScreenVector from that point.
        /// </summary>
        private System.Drawing.Point[] screenPoints;

        /// <summary>
        /// Set by each Draw call and read by JudgeHit. It therefore describes the frame drawn most
        /// recently.
        /// </summary>
        private bool positionCubesShown;
        Vector3 location2nd;
        Vector3 startLocation;
        Vector3 endLocation;
        Vector2 screenVector;
        bool isWorldCoord;
        #endregion

        #region Public methods

        /// <summary>
        /// Merges one picked GL name into selectionHit and returns the result. The first hit of a
        /// pass is always taken, and later hits replace it by the rules below.
        /// </summary>
        public int JudgeHit(
            int Index)
        {
            if (selectionHit < 0)
            {
                selectionHit = Index;
            }
            else
            {
                // While the position cubes are visible, names of 10 and above (cubes and floor
                // buttons) cannot replace an existing hit, but arrows and planes can. For example,
                // with selectionHit 11, Index 12 keeps 11 and Index 2 gives 2.
                if (positionCubesShown)
                {
                    if (Index < 10)
                    {
                        selectionHit = Index;
                    }
                }
                else
                {
                    selectionHit = Index;
                }
            }
            return selectionHit;
        }

        /// <summary>
        /// Locate chooses which of the three anchor points carries the arrows. It is used as an
        /// index into points, so it must be 0 to 2.
        /// </summary>
        public void Draw(
            ModelDrawOperation Operation,
            int                Locate,
            bool               multi,
            ViewCamera         Camera,
            bool shift_key)
        {
            Matrix4 wMatrixTmp = new Matrix4();

            Vector3[] points = new Vector3[3];
            // Cleared on every call so that JudgeHit reflects only the branch this frame takes.
            positionCubesShown = false;

            // Dimension, protractor and comment models draw no body unless bodyForAllTypes is set.
            if (modelType != ModelType.eModelTypeDimension && modelType != ModelType.eModelTypeProtractor && modelType != ModelType.eModelTypeComment || bodyForAllTypes)
            {
                DrawModelShape();
            }

            if (modelType == ModelType.eModelTypeComment)
            {
                // Comment models place the cubes on their own start point, middle and end point.
                // For example, objectLocation (0,0,0) and location2nd (4,2,0) give a midpoint of
                // (2,1,0).
                points[0] = objectLocation;
                points[1] = (objectLocation+location2nd)/2.0f;
                points[2] = location2nd;
                positionCubesShown = true;

                for (int i = 0; i < 3; i++)
                {
                    DrawMovePositionCube(
                        Operation,
                        i,
                        points[i],
                        Locate);
                }

                DrawMove(
                    Operation,
                    points[Locate],
                    Camera,shift_key);

                // Returns early so the rotated-Z anchor points below are never computed for
                // comments.
                return;
            }

            for (int i = 0; i < 3; i++)
            {
                // Point 0 sits half of objectSize.Z forward and point 2 sits half of objectSize.Z back, both
                // rotated by objectRotation. Point 1 stays at the object location. For example, objectSize.Z = 2
                // gives offsets of +1, 0 and -1 along the rotated Z axis.
                Vector3 distance = new Vector3();

                if (i == ((int)ManipuratorMoveMode.eManiMove1st))
                {
                    distance.Z = objectSize.Z / 2.0f;
                }

                if (i == ((int)ManipuratorMoveMode.eManiMoveFront))
                {
                    distance.Z = -objectSize.Z / 2.0f;
                }

                wMatrixTmp = Matrix4.CreateFromQuaternion(objectRotation);
                
                points[i] = Vector3.TransformPosition(distance, wMatrixTmp);

                points[i] += objectLocation;
            }

            // Only types outside dimension, polygon, protractor and screw get cubes, and only
            // while bodyForAllTypes is false.
            if (modelType != ModelType.eModelTypeDimension && modelType != ModelType.eModelTypePolygon
                && modelType !=ModelType.eModelTypeProtractor && modelType != ModelType.eModelTypeScrew && !bodyForAllTypes)
            {
                positionCubesShown = true;

                for (int i = 0; i < 3; i++)
                {
                    DrawMovePositionCube(
                        Operation,
                        i,
                        points[i],
                        Locate);
                }
            }
            else
            {
                // Without cubes, the arrows are always anchored at the middle point, which is
                // objectLocation itself. This overrides the caller's Locate.
                Locate = (int)ManipuratorMoveMode.eManiMove2nd;
            }

            DrawMove(
                Operation,
                points[Locate],
                Camera,shift_key);
        }

        /// <summary>
        /// Everything between the outer push and pop uses pos as its origin and handleScale as its
        /// unit. DrawFreeMoveCube therefore inherits this frame too.
        /// </summary>
        public void DrawMove(
            ModelDrawOperation Operation,
            Vector3            pos,
            ViewCamera         Camera, bool shift_key)
        {
            Color4[] clrPlane = new Color4[4];
            clrPlane[0] = new Color4(0.2f, 1.0f, 0.2f, 0.7f);
            clrPlane[1] = new Color4(0.2f, 0.2f, 1.0f, 0.7f);
            clrPlane[2] = new Color4(1.0f, 0.2f, 0.2f, 0.7f);
            clrPlane[3] = new Color4(1.0f, 1.0f, 0.2f, 0.7f);

            Color4 clrMove = new Color4(0.8f, 0.8f, 1.0f, 0.7f);
            Color4 clrMoveSolid = new Color4(0.8f, 0.8f, 0.8f, 1.0f);
            float[] projectM = new float[16];
            float[] modelM = new float[16];

            int[] viewM = new int[4];
            int ManiNo = hotIndex;
            // Length of axis(**in world coordinate**)
            float velocity = 0.4f;

            // 材质颜色
            Color4 CoordSpecular = new Color4(handleSpecular, handleSpecular, handleSpecular, 1.0f);
            Color4 CoordEmission = new Color4(handleEmission, handleEmission, handleEmission, 1.0f);

            Matrix4 wMatrixTmp;
            
            wMatrixTmp = new Matrix4();
 
            #region 操纵器坐标系的设置
            GL.PushMatrix();
            GL.Translate(pos.X, pos.Y, pos.Z);
            #endregion
            GL.Scale(handleScale.X, handleScale.Y, handleScale.Z);

            // The floor buttons are left out while shift is held.
            if (!shift_key)
            {
                #region 二维尺子坐标系旋转后的设置
                GL.PushMatrix();
                // The buttons turn by the camera's theta about Y and phai about negative X. They
                // then drop one scaled unit, which is 0.4 world units at the default scale.
                GL.Rotate(Camera.theta, new Vector3d(0, 1, 0));
                GL.Rotate(Camera.phai, new Vector3d(-1, 0, 0));
                GL.Translate(0.0f, -1, 0.0f);
                for (int i = 0; i < 2; i++)
                {
                    Color4 clrFront = new Color4(1.0f, 1.0f, 1.0f, 0.5f);
                    Color4 clrBack = new Color4(1.0f, 0.5f, 0.0f, 0.5f);
                    float Itpsty = 0.8f;
                    GL.PushMatrix();
                    // (-1)^(i+1) gives -1 and then +1, so button 0 sits at x = -0.2 and button 1
                    // at x = +0.2. This places 0.25-wide boards 0.4 apart.
                    GL.Translate(velocity * Math.Pow(-1, (i + 1)) * 0.5, 0, 0f);
                    // Hovering a button (name 13 or 14) raises both face alphas from 0.5 to 0.8.
                    if (hotIndex == (13 +i))
                    {
                        // When hotGrowth is 0 no enlargement is applied, only the higher alpha.
                        if (hotGrowth != 0)
                        {
                            float bmp = 1.0f + 0.3f * hotGrowth / hotGrowthMax;
                            GL.Scale(bmp, bmp, bmp);
                        }
                        clrFront.A = Itpsty;
                        clrBack.A = Itpsty;
                    }
                    if(Operation == ModelDrawOperation.eOperationSelect)
                    {
                        // Names are pushed only in the select pass, so normal rendering leaves the
                        // name stack alone.
                        GL.PushName(13+i);
                    }
                    handleShapes.DrawModelTextureBoard(0.25f, 0.25f, floorButtonTextures[i], clrFront, clrBack);
                    if (Operation == ModelDrawOperation.eOperationSelect)
                    {
                        GL.PopName();
                    }
                    GL.PopMatrix();
                }
                GL.PopMatrix();
                #endregion
            }

            // The centre is projected after the handleRotation rotation is applied, so screenPoints[0] uses
            // the same frame as the arrow tips projected later.
            wMatrixTmp = Matrix4.CreateFromQuaternion(handleRotation);
            // This rotation stays in force for the rest of DrawMove, including the arrows and the
            // free-move planes.
            GL.MultMatrix(ref wMatrixTmp);

            // The matrices are read after the rotation, so the projected centre matches the frame
            // the arrows are drawn in.
            GL.GetFloat(GetPName.ModelviewMatrix, modelM);
            GL.GetFloat(GetPName.ProjectionMatrix, projectM);
            GL.GetInteger(GetPName.Viewport, viewM);

            Vector3 Center = new Vector3(0.0f, 0.0f, 0.0f);
            Vector3 winPos;
            
            // screenPoints[0] changes only when the projection succeeds; otherwise it keeps its
            // previous value.
            if (UnitConverter.Project(ref Center, ref modelM, ref projectM, ref viewM, out winPos))
            {
                screenPoints[0].X = (int)winPos.X;
                screenPoints[0].Y = (int)winPos.Y;
            }

            GL.Material(MaterialFace.Front, MaterialParameter.Ambient, CoordSpecular);
            GL.Material(MaterialFace.Front, MaterialParameter.Specular, CoordEmission);

            // The axis lines are drawn unlit so that their per-vertex colours and alphas show as
            // given.
            GL.Disable(EnableCap.Lighting);

            GL.LineWidth(1.5f);

            GL.Begin(PrimitiveType.Lines);
            {
                Vector3[] endPoints = new Vector3[4];
                endPoints[0] = new Vector3(0, 0, 0);
                endPoints[1] = new Vector3(0, 0, velocity);
                endPoints[2] = new Vector3(0, velocity, 0);
                endPoints[3] = new Vector3(velocity, 0, 0);
                // Each line fades from alpha 0.8 at the centre to 0.1 at its end. The lines go
                // along Z, Y and X in turn, matching arrow indices 0 to 2.
                for (int i = 0; i < 3; i++)
                {
                    GL.Color4(0.4f, 0.4f, 0.4f, 0.8f);
                    GL.Vertex3(endPoints[0]); ;
                    GL.Color4(0.4f, 0.4f, 0.4f, 0.1f);
                    GL.Vertex3(endPoints[i + 1]);
                }
            }
            GL.End();

            GL.Enable(EnableCap.Lighting);

            bool distMove = false;
            // i = 0 is the Z arrow, 1 the Y arrow and 2 the X arrow. Each gets a stored tip, a
            // colour, a shape and the GL name i + 1.
            for (int i = 0; i < 3; i++)
            {
                Vector3 distance = new Vector3(0.0f, 0.0f, 0.0f);

                if (i == ((int)ManipuratorMoveMode.eManiMove1st))
                {
                    // arrowTips stores each tip in world space (scaled, rotated by handleRotation, offset by pos),
                    // while the GL drawing below uses unscaled local units.
                    distance.Z = velocity * handleScale.Z;
                }

                if (i == ((int)ManipuratorMoveMode.eManiMove2nd))
                {
                    distance.Y = velocity * handleScale.Y;
                }

                if (i == ((int)ManipuratorMoveMode.eManiMoveFront))
                {
                    distance.X = velocity * handleScale.X;
                }


                wMatrixTmp = Matrix4.CreateFromQuaternion(handleRotation);
                // The tip offset is turned by handleRotation and then moved by pos, which keeps
                // arrowTips in the same frame as the drawn arrows.
                distance = Vector3.TransformPosition(distance, wMatrixTmp);

                distance += pos;

                arrowTips[i] = distance;
                GL.PushMatrix();

                distMove = false;
                // In world mode, the Z arrow becomes a cube in front or back view, the Y arrow in
                // top or bottom view and the X arrow in left or right view.
                if (isWorldCoord)
                {
                    if (i == (int)ManipuratorMoveMode.eManiMove1st)
                    {
                        if (Camera.viewMode == ViewMode.eViewFront || Camera.viewMode == ViewMode.eViewBack)
                        {
                            distMove = true;
                        }
                    }
                    if (i == (int)ManipuratorMoveMode.eManiMove2nd)
                    {
                        if (Camera.viewMode == ViewMode.eViewTop || Camera.viewMode == ViewMode.eViewBottom)
                        {
                            distMove = true;
                        }
                    }
                    if (i == (int)ManipuratorMoveMode.eManiMoveFront)
                    {
                        if (Camera.viewMode == ViewMode.eViewLeft || Camera.viewMode == ViewMode.eViewRight)
                        {
                            distMove = true;
                        }
                    }
                }

                // Each case moves to the arrow tip. The Y case turns local Z onto +Y with -90
                // degrees about X, and the X case turns it onto +X with 90 degrees about Y.
                switch (i)
                {
                    case (int)ManipuratorMoveMode.eManiMove1st:
                        GL.Translate(0.0f, 0.0f, velocity);
                        GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, clrPlane[2]);
                        break;
                    case (int)ManipuratorMoveMode.eManiMove2nd:
                            GL.Translate(0.0f, velocity, 0.0f);
                            GL.Rotate(-90.0f, 1.0f, 0, 0);
                            GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, clrPlane[0]);
                            break;
                    case (int)ManipuratorMoveMode.eManiMoveFront:
                        GL.Translate(velocity, 0.0f, 0.0f);
                        GL.Rotate(90.0f, 0.0f, 1.0f, 0);
                        GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, clrPlane[1]);
                        break;
                }
                #region 改变操作器的颜色
                // Yellow replaces the axis colour for an arrow shown as a cube.
                if (distMove)
                {
                    GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, clrPlane[3]);
                }
                #endregion
                    // An arrow is highlighted when it is hovered itself or when a plane in its
                    // span is hovered. Planes 4 and 7 (normal ±Z) light the Y and X arrows, 5 and
                    // 8 (±Y) light Z and X, and 6 and 9 (±X) light Z and Y.
                    if (ManiNo == (i + 1) || (ManiNo == 5 && (i + 1) != 2) || 
                    (ManiNo == 8 && (i + 1) != 2) ||
                    (ManiNo == 6 && (i + 1) != 3) ||
                    (ManiNo == 9 && (i + 1) != 3) ||
                     (ManiNo == 4 && (i + 1) != 1) ||
                     (ManiNo == 7 && (i + 1) != 1))
                {
                    GL.Material(MaterialFace.Front, MaterialParameter.Ambient, clrMoveSolid);
                    GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, clrMove);
                }
                else
                {
                    GL.Material(MaterialFace.Front, MaterialParameter.Ambient, CoordSpecular);
                }

                if(Operation == ModelDrawOperation.eOperationSelect)
                {
                    GL.PushName(i+1);
                }

                if (distMove)
                {
                    handleShapes.DrawModelCube();
                }
                else
                {
                    handleShapes.DrawModelConeMani(0.07f, 0.2f);
                }

                if (Operation == ModelDrawOperation.eOperationSelect)
                {
                    GL.PopName();
                }

                // Projects the local origin, which is now the hovered arrow's tip, and stores its
                // window offset from the centre. For example, centre (100,200) and tip (130,170)
                // give (30,30); Y is subtracted in reverse order.
                if (Operation != ModelDrawOperation.eOperationSelect&& ManiNo == i + 1)
                {
                    GL.GetFloat(GetPName.ModelviewMatrix, modelM);
                    GL.GetFloat(GetPName.ProjectionMatrix, projectM);
                    GL.GetInteger(GetPName.Viewport, viewM);

                    Vector3[] world = new Vector3[1];
                    world[0] = new Vector3();

                    Vector3 endWinPos;
                    if (UnitConverter.Project(ref world[0], ref modelM, ref projectM, ref viewM, out endWinPos))
                    {
                        if (hotIndex <= (int)ManipuratorMoveMode.eManiMoveBack)
                        {
                            screenVector.X = (int)endWinPos.X - screenPoints[0].X;
                            screenVector.Y = screenPoints[0].Y - (int)endWinPos.Y;
                        }
                        else
                        {
                            screenVector.X = (int)endWinPos.X - screenPoints[1].X;
                            screenVector.Y = screenPoints[1].Y - (int)endWinPos.Y;
                        }
                    }
                }

                GL.PopMatrix();
            }
            // The planes are drawn inside the same translated, scaled and rotated frame as the
            // arrows.
            if (isWorldCoord && Camera.viewMode == ViewMode.eViewPerspective)
            {
                DrawFreeMoveCube(Operation, Camera);
            }
            GL.PopMatrix();
        }
        /// <summary>
        /// The numeric values 0 to 2 double as array indices for points and arrowTips. Arrow names are
        /// these values plus one.
        /// </summary>
        public enum ManipuratorMoveMode
        {
            eManiMove1st,
            eManiMove2nd,
            eManiMoveFront,
            /// <summary>
            /// Value 3 serves in DrawMove as the upper bound of the arrow hot indices.
            /// </summary>
            eManiMoveBack,
        }
        /// <summary>
        /// Draws the free-move planes in the current GL frame, 0.7 local units out along each axis,
        /// and names them 4 to 9 for picking.
        /// </summary>
        public void DrawFreeMoveCube(
            ModelDrawOperation Operation,
            ViewCamera         Camera)
        {
            float[] data = new float[] { 1.0f, 1.0f, 0.0f, 0.1f };
            float[] coordData = new float[] { 0.0f, 0.0f, 0.0f, 0.4f };

            float[] clrMove = new float[] { 0.8f, 0.8f, 1.0f, 0.5f };
            float[] clrMoveSolid = new float[] { 0.8f, 0.8f, 0.8f, 1.0f };

            float[] specular = new float[] { handleSpecular, handleSpecular, handleSpecular, 1.0f };
            // Planes 0 and 3, 1 and 4, and 2 and 5 share the same offset but face opposite ways,
            // since their normals have opposite signs.
            for (int i = 0; i < 6; i++)
            {
                // Plane i is hovered when hotIndex equals i + 4, matching the name pushed below.
                if (hotIndex == i + 4)
                {
                    GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, clrMove);
                    GL.Material(MaterialFace.Front, MaterialParameter.Ambient, clrMoveSolid);
                }
                else
                {
                    GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, data);
                    GL.Material(MaterialFace.Front, MaterialParameter.Ambient, specular);
                }

                GL.PushMatrix();

                float planeXMin = -0.1f;
                float planeYMin = 0.1f;
                float planeWidth = 0.2f;
                float planeHeight = 0.2f;

                Vector3 normVect = new Vector3(0.0f, 0.0f, 1.0f);
                Vector3 Normal = new Vector3(0.0f, 0.0f, 0.0f);

                switch (i)
                {
                    case 0:
                        {
                            GL.Translate(0.0f, 0.0f, 0.7f);
                            Normal.Z = 1.0f;
                        }
                        break;
                    case 1:
                        {
                            GL.Translate(0.0f, 0.7f, 0.0f);
                            GL.Rotate(-90, 1, 0, 0);
                            Normal.Y = 1.0f;
                        }
                        break;
                    case 2:
                        {
                            GL.Translate(0.7f, 0.0f, 0.0f);
                            GL.Rotate(90, 0, 1, 0);
                            Normal.X = 1.0f;
                        }
                        break;
                    case 3:
                        {
                            GL.Translate(0.0f, 0.0f, 0.7f);
                            GL.Rotate(180, 0, 1, 0);
                            Normal.Z = -1.0f;
                        }
                        break;
                    case 4:
                        {
                            GL.Translate(0.0f, 0.7f, 0.0f);
                            GL.Rotate(90, 1, 0, 0);
                            Normal.Y = -1.0f;
                        }
                        break;
                    case 5:
                        {
                            GL.Translate(0.7f, 0.0f, 0.0f);
                            GL.Rotate(-90, 0, 1, 0);
                            Normal.X = -1.0f;
                        }
                        break;
                }

                float dot;
                {
                    OpenTK.Vector3 lookVect = Camera.LookVect();
                    OpenTK.Vector3.Dot(ref Normal, ref lookVect, out dot);
                }
                // A plane is drawn only when its normal's dot product with the camera look vector
                // is at most zero. Within each opposite pair at least one plane passes, and both
                // pass when the dot is exactly zero.
                if(dot <= 0.0f)
                {
                    //Draw Plane
                    if(Operation == ModelDrawOperation.eOperationSelect)
                    {
                        GL.PushName(i+4);
                    }
                    // The quad is a 0.2-unit square centred on the local origin, spanning -0.1 to
                    // 0.1 in X and Y.
                    GL.Begin(PrimitiveType.Quads);

                    GL.Normal3(normVect);
                    GL.Vertex3(planeXMin, planeYMin, 0.0f);
                    GL.Normal3(normVect);
                    GL.Vertex3(planeXMin, planeYMin - planeHeight, 0.0f);
                    GL.Normal3(normVect);
                    GL.Vertex3(planeXMin + planeWidth, planeYMin - planeHeight, 0.0f);
                    GL.Normal3(normVect);
                    GL.Vertex3(planeXMin + planeWidth, planeYMin, 0.0f);

                    GL.End();
                    if(Operation == ModelDrawOperation.eOperationSelect)
                    {
                        GL.PopName();
                    }
                    // The outline is drawn after the name is popped, so only the filled quad can
                    // be picked.
                    GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, coordData);
                    GL.LineWidth(1.0f);
                    GL.Begin(PrimitiveType.LineLoop);

                    GL.Vertex3(planeXMin, planeYMin, 0.0f);
                    GL.Vertex3(planeXMin, planeYMin - planeHeight, 0.0f);
                    GL.Vertex3(planeXMin + planeWidth, planeYMin - planeHeight, 0.0f);
                    GL.Vertex3(planeXMin + planeWidth, planeYMin, 0.0f);

                    GL.End();
                }
                GL.PopMatrix();
            }
        }

        /// <summary>
        /// Draws one small position cube at pos, named index + 10 for picking. It highlights the
        /// cube when it is hovered or when it carries the arrows.
        /// </summary>
        public void DrawMovePositionCube(
            ModelDrawOperation Operation, 
            int index, 
            Vector3 pos, 
            int Locate)
        {
            // In the select pass the cube under the arrows is skipped, so it cannot be picked over
            // the arrows drawn on top of it.
            if (index == Locate && Operation == ModelDrawOperation.eOperationSelect)
            {
                return;
            }

            Color4 clrMove = new Color4(0.2f, 0.2f, 1.0f, 0.8f);
            Color4 clrMoveSolid = new Color4(0.8f, 0.8f, 1.0f, 0.6f);
            Color4 clrMoveLine = new Color4(0.8f, 0.8f, 0.8f, 1.0f);

            int ManiNo = hotIndex;

            // 材质颜色
            Color4 CoordSpecular = new Color4(handleSpecular, handleSpecular, handleSpecular, 1.0f);

            Matrix4 wMatrixTmp;
            
            wMatrixTmp = new Matrix4();
 
            #region 操纵器坐标系的设置
            GL.PushMatrix();
            GL.Translate(pos.X, pos.Y, pos.Z);
            wMatrixTmp = Matrix4.CreateFromQuaternion(handleRotation);
            GL.MultMatrix(ref wMatrixTmp);
            #endregion


            #region 缩放操作
            // Cubes are a quarter of the handle scale. With handleScale at 0.4 they are 0.1 in size.
            GL.Scale(handleScale.X * 0.25, handleScale.Y * 0.25, handleScale.Z * 0.25);
            #endregion

            #region variable Color Control
            GL.PushMatrix();
            GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, clrMove);
            // The cube is highlighted when hotIndex names it or when it is the Locate cube the
            // arrows sit on.
            if ((ManiNo == index + 10) || index == Locate)
            {
                GL.Material(MaterialFace.Front, MaterialParameter.Ambient, clrMoveLine);
                GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, clrMoveSolid);
            }
            else
            {
                GL.Material(MaterialFace.Front, MaterialParameter.Ambient, CoordSpecular);
            }
            #endregion

            #region Draw cube
            if(Operation == ModelDrawOperation.eOperationSelect)
            {
                // Cube names 10 to 12 rank lower in JudgeHit while positionCubesShown is true.
                GL.PushName(index+10);
            }
            handleShapes.DrawModelCube();
            if (Operation == ModelDrawOperation.eOperationSelect)
            {
                GL.PopName();
            }
            GL.PopMatrix();
            #endregion
            GL.PopMatrix();
        }
        #endregion
    }
}
