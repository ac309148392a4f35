namespace MyData.Components.Layout
{
    /// <summary>
    /// Window layout manager registered for syncronization by <see cref="AssetLayoutCoordinator"/>.
    /// </summary>
    public enum LayoutManagerType
    {
        /// <summary>
        /// Global window manager will perform main call to open the layout from file and 
        /// this call will be broadcasted to all register window layout manager to opena 
        /// layout file from physical file.
        /// </summary>
        Global,

        /// <summary>
        /// Indidividual window layout manager maintain its own set of window within
        /// the same process. 
        /// 
        /// For example, searchview. layout manager will need to be registered as individual
        /// layout manager since its host application only contains one window layout for
        /// window.
        /// </summary>
        Individual,
    }
}
