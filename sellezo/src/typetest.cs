/*
 * Two test kinds; discrete is 0, the default; arinc429 is 1.
 */
namespace sellezo
{
    public enum typetest
    {
        discrete,
        arinc429
    }
}
