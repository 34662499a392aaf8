/*
 * Lists eleven run statuses; with implicit values, Iddle is 0 and StopWaiting is 10.
 */
namespace sellezo
{
    public enum runstatemachinestatus
    {
        Iddle,
        ContinuousRun,
        BreakAtFirst,
        StepOver,
        BreakRun,
        TerminateRun,
        ResumeRun,
        Triggering,
        Triggered,
        Waiting,
        StopWaiting
    }
}
