/*
 * Victory state with an empty switch list, so ChangeState can never leave it. Only
 * ForceChangeState can move the machine on.
 */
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
        
        /// <summary>
        /// The empty list also makes DoQueueState discard every queued request while this state is
        /// current.
        /// </summary>
        public override List<StateID> SwitchableToStates()
        {
            return new List<StateID>
            {
            };
        }

        public override void UpdateLogic()
        {
            
        }
    }
}
