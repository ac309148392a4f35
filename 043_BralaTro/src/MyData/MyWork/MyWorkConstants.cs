/*
 * Declares a public class with no members in the MyData.MyWork namespace.
 */
namespace MyData.MyWork
{
    public class MyWorkConstants
    {
    }
}
