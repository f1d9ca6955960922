/*
 * Game-over state whose only permitted exit through ChangeState is back to Normal. Its entry, exit
 * and per-frame hooks do nothing.
 */
using System.Collections.Generic;

namespace NORDEVEX.FSM
{
    public class GameOverState : BaseState
    {
        /// <summary>
        /// Kept as the derived machine type, because the base class stores only a plain
        /// StateMachine.
        /// </summary>
        private GameStateMachine _expeditionSM;
        
        public GameOverState(GameStateMachine stateMachine) : base(StateID.GameOver, stateMachine)
        {
            _expeditionSM = stateMachine;
        }
        
        public override List<StateID> SwitchableToStates()
        {
            return new List<StateID>
            {
                StateID.Normal
            };
        }

        public override void UpdateLogic()
        {

        }

        public override void Enter()
        {

        }

        public override void Exit()
        {
        }
    }
}
