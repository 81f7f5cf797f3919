/*
 * Each nonzero member sets its own hex digit, so members combine by bitwise OR; Sm_None, zero,
 * sets none.
 */
namespace Interop.FenviMex
{
    /// <summary>
    /// AISecureModeMask
    /// </summary>
    public enum AISecureModeMask
    {
        Sm_None = 0x00000000,
        Sm_DevNonce = 0x00000001,
        Sm_DevSignature = 0x00000010,
        Sm_DevEncryption = 0x00000100,
        Sm_FakeFingerDetection = 0x00001000,
        Sm_NonceNotVerified = 0x00010000,
        Sm_SignatureNotVerified = 0x00100000,
    }
}
