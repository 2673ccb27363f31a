/*
 * Holds two static texture lists: display names read from the caDiy3D resource strings and the
 * texture image file names.
 */
using caDiy3D;

namespace App.Strings
{
    /// <summary>
    /// texNames has six entries and texFiles five, so an index valid in texNames can run past the
    /// end of texFiles; readonly fixes only the array references, and callers can still overwrite
    /// individual elements.
    /// </summary>
    static class TextureCatalog
    {
        /// <summary>
        /// テクスチャのコンボボックスのリストです。
        /// </summary>
        public static readonly string[] texNames = new string[] 
            {
            caDiy3D.Properties.Resources.EditStdCboItemsNashi,
            caDiy3D.Properties.Resources.EditStdcboItemKimoku,
            caDiy3D.Properties.Resources.EditStdcboItemGLTmbr,
            caDiy3D.Properties.Resources.EditStdcboItemVeneer,
            caDiy3D.Properties.Resources.EditStdcboItemIronA,
            caDiy3D.Properties.Resources.EditStdcboItemPlastic
            };

        /// <summary>
        /// テクスチャファイル名のリストです。
        /// </summary>
        public static readonly string[] texFiles = new string[] 
            {
            "tex_nashiji15.jpg",
            "tex_nature.jpg",
            "tex_grain.png",
            "tex_phenol.png",
            "tex_ironA.jpg"
            };
    }
}
