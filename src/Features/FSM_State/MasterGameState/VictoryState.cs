using System.Collections.Generic;

namespace NORDEVEX.FSM
{
    public class VictoryState : BaseState
    {
        private GameStateMachine _expeditionSM;
        
        public VictoryState(GameStateMachine stateMachine) : base(StateID.Victory, stateMachine)
        {
            _expeditionSM = stateMachine;
        }
        
        public override List<StateID> SwitchableToStates()
        {
            List<StateID> swichableList = new List<StateID>
            {
            };
            
            return swichableList;
        }

        public override void UpdateLogic()
        {
            
        }
    }
}
