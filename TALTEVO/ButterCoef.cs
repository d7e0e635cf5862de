/*
 * Holds a filter's b and a coefficient arrays together with its filter kind.
 */
namespace TALTEVO
{
    public enum FilterType
    {
        LowPass,
        HighPass,
        BandPass,
        PassReject
    };

    public struct ButterCoefs
    {
        public double[] b;
        public double[] a;
        public FilterType filter_type;
    };
}
