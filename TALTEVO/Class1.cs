namespace TALTEVO
{
    /// <summary>
    /// Held by the form as <c>pid</c>; the form only creates it.
    /// </summary>
    public class Class1
    {
    }
}
