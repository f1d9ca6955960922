using System.Collections.Generic;

namespace NORDEVEX.FSM
{
    public class InventoryManagementState : BaseState
    {
        private GameStateMachine _expeditionSM;
        
        public InventoryManagementState(GameStateMachine stateMachine) : base(StateID.InventoryManagement, stateMachine)
        {
            _expeditionSM = stateMachine;
        }
        
        public override List<StateID> SwitchableToStates()
        {
            List<StateID> swichableList = new List<StateID>
            {
                StateID.Normal
            };
            
            return swichableList;
        }

        public override void UpdateLogic()
        {
        
        }
    }
}
