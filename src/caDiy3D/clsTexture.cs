/*
 * Gives each clsTexture instance its own array of six texture display names taken from the
 * resource strings.
 */
namespace caDiy3D
{
    /// <summary>
    /// The last two names are in the reverse order of TextureCatalog.texNames, so an index cannot
    /// be moved between the two lists.
    /// </summary>
    public class clsTexture
    {
        /// <summary>
        /// テクスチャのコンボボックスのリストです。
        /// </summary>
        public readonly string[] texNames = new string[] 
            {
            Properties.Resources.EditStdCboItemsNashi,
            Properties.Resources.EditStdcboItemKimoku,
            Properties.Resources.EditStdcboItemGLTmbr,
            Properties.Resources.EditStdcboItemVeneer,
            Properties.Resources.EditStdcboItemPlastic,
            Properties.Resources.EditStdcboItemIronA
            };
    }
}
