/*
 * Classes how a run completed: Error is 0, Warning 1, Success 2.
 */
namespace AlroVex.SI.Resources
{
    public enum enumSIResourcesSIDRUNCompletionClass
    {
        Error,
        Warning,
        Success,
    }
}
