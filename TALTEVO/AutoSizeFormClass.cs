namespace TALTEVO
{
    /// <summary>
    /// Held by the form as <c>asc</c>; the form only creates it.
    /// </summary>
    public class AutoSizeFormClass
    {
    }
}
