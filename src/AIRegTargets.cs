/*
 * Target selector numbered from 1, so no member equals zero.
 */
namespace Interop.FenviMex
{
    /// <summary>
    /// AIRegTargets
    /// </summary>
    public enum AIRegTargets
    {
        Rt_Verify = 1,
        Rt_Identify = 2,
    }
}
