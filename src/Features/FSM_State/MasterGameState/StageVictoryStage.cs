using System.Collections.Generic;

namespace NORDEVEX.FSM
{
    public class StageVictoryStage : BaseState
    {
        private GameStateMachine _expeditionSM;
        
        public StageVictoryStage(GameStateMachine stateMachine) : base(StateID.StageVictory, stateMachine)
        {
            _expeditionSM = stateMachine;
        }
        
        
        public override List<StateID> SwitchableToStates()
        {
            List<StateID> swichableList = new List<StateID>
            {
                StateID.InventoryManagement
            };
            
            return swichableList;
        }
        
        public override void UpdateLogic()
        {
            
        }

        public override void Enter()
        {

        }
    }
}
