/*
 * Small generic machine that holds an enum-like value. It records the prior value and notifies
 * subscribers on each real change.
 */
using System;
using UnityEngine.Events;

namespace NORDEVEX.FSM
{    
    /// <summary>
    /// The struct, IConvertible, IComparable and IFormattable constraints admit enums, but they
    /// also admit other primitive structs.
    /// </summary>
    public class MiniStateMachine<T> where T : struct, IConvertible,IComparable,IFormattable
    {
        public T CurrentState { get; protected set; }
        
        public T PreviousState { get; protected set; }

        public delegate void OnStateChangeDelegate(T t);
        public OnStateChangeDelegate OnStateChange; 

        public virtual void ChangeState(T newState)
        {
            // A repeat of the current value is ignored. Because CurrentState starts as default(T),
            // the first ChangeState to that value does not fire the event.
            if (newState.Equals(CurrentState))
                return;
            
            PreviousState = CurrentState;
            CurrentState = newState;

            // Subscribers receive only the new value and read PreviousState for the old one.
            OnStateChange?.Invoke(newState);
        }
    }
}
