/*
 * Declares a delegate type for methods that take no arguments and return nothing.
 */
namespace TALTEVO
{
    public delegate void CallBackDelegate();
}
