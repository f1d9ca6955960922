/*
 * Main play state, entered first by GameStateMachine. It is the hub from which pause, level-up,
 * victory, game-over and stage-victory can be reached.
 */
using System.Collections.Generic;

namespace NORDEVEX.FSM
{
    public class NormalState : BaseState
    {
        private GameStateMachine _expeditionSM;
        public NormalState(GameStateMachine stateMachine) : base(StateID.Normal, stateMachine)
        {
            _expeditionSM = stateMachine;
        }

        /// <summary>
        /// InventoryManagement is not listed, so reaching it goes through StageVictory.
        /// </summary>
        public override List<StateID> SwitchableToStates()
        {
            return new List<StateID>
            {
                StateID.Pause,
                StateID.LevelUp,
                StateID.Victory,
                StateID.GameOver,
                StateID.StageVictory
            };
        }

        public override void UpdateLogic()
        {

        }

        public override void Enter()
        {
        }
    }
}
