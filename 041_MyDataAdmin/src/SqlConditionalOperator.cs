/*
 * Two logical connectives for joining SQL conditions.
 */
namespace MyData.Admin
{
    public enum SqlConditionalOperator
    {
        AND,
        OR
    }
}
