/*
 * Three statuses; Executing is 0 and therefore the default value.
 */
namespace sellezo
{
    public enum teststatus
    {
        Executing,
        Break,
        Stop
    }
}
