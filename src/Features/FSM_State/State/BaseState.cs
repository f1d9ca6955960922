/*
 * Base for every state. It holds the state's ID and owning machine, and supplies no-op lifecycle
 * hooks plus the list of IDs the state may switch to.
 */
namespace NORDEVEX.FSM
{
    using System.Collections.Generic;

    public class BaseState
    {
        /// <summary>
        /// The machine compares this ID, not the object, against switch lists, so two objects with
        /// one ID look alike to it.
        /// </summary>
        public StateID state;

        protected StateMachine stateMachine;
        public BaseState(StateID state, StateMachine stateMachine)
        {
            this.state = state;
            this.stateMachine = stateMachine;
        }

        public virtual void Enter()
        {
            
        }

        public virtual void UpdateLogic()
        {
            
        }
        
        public virtual void Exit()
        {
            
        }
        
        /// <summary>
        /// Returns a new empty list on each call, so a state without an override permits no
        /// ChangeState switches.
        /// </summary>
        public virtual List<StateID> SwitchableToStates()
        {
            return new List<StateID>();
        }
    }
}
