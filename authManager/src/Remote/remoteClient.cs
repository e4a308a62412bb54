using robotManager.Products;

namespace Remote
{
    /// <summary>
    /// The bot as a whole, as the licence shutdown closes it.
    /// </summary>
    internal static class remoteClient
    {
        /// <summary>
        /// Stops and unloads the running product before the program ends.
        /// </summary>
        internal static void CloseBot()
        {
            Products.ProductStop();
            Products.DisposeProduct();
        }
    }
}
