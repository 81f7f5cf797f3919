/*
 * Result codes returned by the COM methods and passed to Error events: Er_OK is zero, every other
 * member negative.
 */
namespace Interop.FenviMex
{
    /// <summary>
    /// AIErrors
    /// </summary>
    public enum AIErrors
    {
        Er_OK = 0,
        Er_NoDevice = -1,
        Er_NoHost = -2,
        Er_OperNotRunning = -3,
        Er_System = -4,
        Er_InvalidId = -5,
        Er_DevBroken = -6,
        Er_AlreadyCreated = -7,
        Er_RegFailed = -8,
        Er_InvalidArg = -9,
        Er_BadSignature = -10,
        Er_BadQuality = -11,
    }
}
