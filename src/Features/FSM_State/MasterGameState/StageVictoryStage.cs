/*
 * Stage-clear state whose only permitted exit through ChangeState is InventoryManagement. From
 * there the flow can return to Normal.
 */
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
        
        
        /// <summary>
        /// The list holds only InventoryManagement, so a direct switch to Normal from here is
        /// rejected.
        /// </summary>
        public override List<StateID> SwitchableToStates()
        {
            return new List<StateID>
            {
                StateID.InventoryManagement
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
