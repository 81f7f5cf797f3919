/*
 * Device priority levels 1 to 3, passed to SetDevicePriority.
 */
namespace Interop.FenviMex
{
    /// <summary>
    /// AIDevPriorities
    /// </summary>
    public enum AIDevPriorities
    {
        Dp_HighPriority = 1,
        Dp_StdPriority = 2,
        Dp_LowPriority = 3,
    }
}
