/*
 * Quality codes run 0 to 7 without gaps; Sq_Good is zero, every other member nonzero.
 */
namespace Interop.FenviMex
{
    /// <summary>
    /// AISampleQuality
    /// </summary>
    public enum AISampleQuality
    {
        Sq_Good = 0,
        Sq_None = 1,
        Sq_TooLight = 2,
        Sq_TooDark = 3,
        Sq_TooNoisy = 4,
        Sq_LowContrast = 5,
        Sq_NotEnoughFtr = 6,
        Sq_NoCentralRegion = 7,
    }
}
