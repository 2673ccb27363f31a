namespace caDiy3D
{
    /// <summary>
    /// 描画状態: how the scene is drawn. Each camera carries its own (ViewCamera derives from it),
    /// so a camera kept in a layer brings its draw mode back with it.
    /// </summary>
    public class RenderState
    {
        /// <summary>
        /// Faces, edges or both.
        /// </summary>
        public ModelDrawMode SceneDrawMode = ModelDrawMode.eDrawFaceAndEdge;
        /// <summary>
        /// Objects take the colour of their layer instead of their own.
        /// </summary>
        public bool LayerColorMode;
        /// <summary>
        /// The frame of the page printed at real size is drawn (PrintPreviewRenderer).
        /// </summary>
        public bool RealPrintFrameMode;

        protected void CopyRenderState(RenderState src)
        {
            SceneDrawMode = src.SceneDrawMode;
            LayerColorMode = src.LayerColorMode;
            RealPrintFrameMode = src.RealPrintFrameMode;
        }
    }
}
