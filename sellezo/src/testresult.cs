/*
 * Two outcomes; Passed is 0, so default(testresult) is Passed.
 */
namespace sellezo
{
    public enum testresult
    {
        Passed,
        Failed
    }
}
