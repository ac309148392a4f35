namespace Cysalix.Integration.Authority
{
    /// <summary>
    /// Which plant cost codes a detail report keeps: service costs (codes 0 to 30) or maintenance
    /// costs (codes above 30).
    /// </summary>
    public enum ExpenseCostType
    {
        ServiceCost,
        MaintenanceCost
    }
}
