namespace MyData.Components.Security
{
    /// <summary>
    /// The kind of component an access right applies to.
    /// </summary>
    public enum ComponentType
    {
        System,

        /// <summary>
        /// Plugin Component - MyData Application (Asset Register)       
        /// </summary>
        Asset,

        /// <summary>
        /// Plugin Component - Strategic Maintenance Planning       
        /// </summary>
        StrategicMaintenancePlanning,

        Matrix,

        Integration,
    }
}
