/*
 * Pause state that permits only a return to Normal. All of its hooks are empty.
 */
using System.Collections.Generic;

namespace NORDEVEX.FSM
{
    public class PauseState : BaseState
    {
        private GameStateMachine _expeditionSM;
        public PauseState(GameStateMachine stateMachine) : base(StateID.Pause, stateMachine)
        {
            _expeditionSM = stateMachine;
        }

        public override void UpdateLogic()
        {
            
        }

        /// <summary>
        /// Requests for any other state made while paused are rejected. With an action they queue
        /// until Normal is entered.
        /// </summary>
        public override List<StateID> SwitchableToStates()
        {
            return new List<StateID>
            {
                StateID.Normal
            };
        }

        public override void Enter()
        {
        }
        
        public override void Exit()
        {
        }
    }
}
