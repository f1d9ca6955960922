/*
 * Inventory state, reached from StageVictory, whose only permitted exit through ChangeState is
 * back to Normal.
 */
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
            return new List<StateID>
            {
                StateID.Normal
            };
        }

        /// <summary>
        /// Empty, so the machine's Update does no work while this state is active.
        /// </summary>
        public override void UpdateLogic()
        {
        
        }
    }
}
