/*
 * Template kinds 0 to 6; each ForId member is its counterpart plus 3, e.g. Tt_Registration 1,
 * Tt_RegistrationForId 4.
 */
namespace Interop.FenviMex
{
    /// <summary>
    /// AITemplateTypes
    /// </summary>
    public enum AITemplateTypes
    {
        Tt_Unknown = 0,
        Tt_Registration = 1,
        Tt_Verification = 2,
        Tt_PreRegistration = 3,
        Tt_RegistrationForId = 4,
        Tt_VerificationForId = 5,
        Tt_PreRegistrationForId = 6
    }
}
