/*
 * Names the coarse game phases tracked by a plain value-based machine.
 */
namespace NORDEVEX.FSM
{
    public enum MasterGameState
    {
        /// <summary>
        /// Listed first, so it is the value 0, which is the machine's default CurrentState.
        /// </summary>
        None,
        MainMenu, 
        StartArea,
        Gameplay
    }
    
    public class MasterGameStateMachine : MiniStateMachine<MasterGameState>
    {
    }
}
