/*
 * Level-up state that permits only a return to Normal. Its Enter, Exit and UpdateLogic are empty,
 * so it only marks that the machine is in this state.
 */
using System.Collections.Generic;

namespace NORDEVEX.FSM
{
    public class LevelUpState : BaseState
    {
        private GameStateMachine _expeditionSM;
        
        public LevelUpState(GameStateMachine stateMachine) : base(StateID.LevelUp, stateMachine)
        {
            _expeditionSM = stateMachine;
        }
        
        /// <summary>
        /// A fresh list is built on every call; ChangeState and DoQueueState read it to approve or
        /// reject a switch.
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
        
        public override void UpdateLogic()
        {
        }
    }
}
