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

        public override List<StateID> SwitchableToStates()
        {
            List<StateID> swichableList = new List<StateID>
            {
                StateID.Normal
            };
            
            return swichableList;
        }

        public override void Enter()
        {
        }
        
        public override void Exit()
        {
        }
    }
}
