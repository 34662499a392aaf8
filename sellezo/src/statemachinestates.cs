/*
 * Six states with implicit values, iddleState 0 through viInitialization 5.
 */
namespace sellezo
{
    public enum statemachineStates
    {
        iddleState,
        connecttoserver,
        readytoinitialization,
        readytoquery,
        serverdisconnectState,
        viInitialization

    }
}
