/*
 * IDs that states carry and that switch lists compare.
 */
namespace NORDEVEX.FSM
{
    public enum StateID
    {
        Normal,
        Pause,
        LevelUp,
        GameOver,
        Victory,
        StageVictory,
        InventoryManagement,
        /// <summary>
        /// GameStateMachine builds no state object with this ID.
        /// </summary>
        ArmoryRoom
    }
}
