namespace MyData.Util
{
    /// <summary>
    /// Two values of one type, such as the lower and upper end of a range.
    /// </summary>
    public class Pair<T>
    {
        public Pair(T memberA, T memberB)
        {
            MemberA = memberA;
            MemberB = memberB;
        }

        public T MemberA { get; set; }

        public T MemberB { get; set; }
    }
}
