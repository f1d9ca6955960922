/*
 * MonoBehaviour base for the object-based state machine. Start enters the subclass's initial
 * state, and Update drives the active state's UpdateLogic every frame. ChangeState allows a switch
 * only when the target's StateID is in the current state's SwitchableToStates list. A rejected
 * request that carries an action waits in a FIFO queue. After the next successful switch,
 * DoQueueState tries queued requests against the new state. ForceChangeState skips the list check
 * and leaves the queue alone. Every switch calls Exit, fires onStateExit, swaps the state, calls
 * Enter and fires onStateEnter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace NORDEVEX.FSM
{
    public class StateMachine : MonoBehaviour
    {
        /// <summary>
        /// Holds a rejected switch request together with the action to run when it finally happens.
        /// </summary>
        public class WaitingState
        {
            public BaseState queueState;
            public Action queueAction;
            public WaitingState(BaseState queueState, Action queueAction)
            {
                this.queueState = queueState;
                this.queueAction = queueAction;
            }
        }
        
        private BaseState _currentState;

        /// <summary>
        /// Raised with the new state's ID after its Enter has run, including for the initial state
        /// in Start.
        /// </summary>
        public Action<StateID> onStateEnter;
        /// <summary>
        /// Raised with the old ID and the target ID, after the old state's Exit but before the
        /// swap.
        /// </summary>
        public Action<StateID, StateID> onStateExit;
        
        private Queue<WaitingState> _waitQueue = new Queue<WaitingState>();

        /// <summary>
        /// Reads straight from the current state, so it needs Start to have run first.
        /// </summary>
        public StateID CurrentStateID => _currentState.state;
        
        public BaseState CurrentStateObject => _currentState;

        public bool IsState(StateID stateID)
        {
            // Unlike CurrentStateID, this returns false instead of reading through a null state
            // before Start.
            return _currentState != null && _currentState.state == stateID;
        }

        private void Start()
        {
            // The initial state is entered without an Exit or onStateExit, because there is no
            // previous state.
            _currentState = GetInitialState();
            _currentState.Enter();
            onStateEnter?.Invoke(_currentState.state);
        }

        private void Update()
        {
            // The null-conditional skips the frame until a state exists.
            _currentState?.UpdateLogic();
        }

        public string CurrentStateName()
        {
            if (_currentState != null)
                return _currentState.ToString();

            return "(uninitialized)";
        }

        /// <summary>
        /// Skips the SwitchableToStates check and does not process queued requests, so it can leave
        /// states such as Victory whose list is empty.
        /// </summary>
        public void ForceChangeState(BaseState newState)
        {
            _currentState.Exit();

            onStateExit?.Invoke(_currentState.state, newState.state);
            
            _currentState = newState;
            
            Debug.Log("FSM FORCE Switched to State -> " + _currentState.state.ToString());
            
            _currentState.Enter();

            onStateEnter?.Invoke(_currentState.state);
        }

        /// <summary>
        /// Change State dengan memasukkan object dari State yang akan dituju.
        /// </summary>
        /// <para>
        /// Contoh Penggunaan: StateMachine.ChangeState(StateMachine.startState) 
        /// </para>
        /// <param name="newState">BaseState yang akan dituju</param>
        /// <param name="action">Action yang dimasukkan untuk dikerjakan saat state selesai, jika new state tidak bisa di switch</param>
        /// <returns>bool diganti atau tidak State-nya, jika ada action yang sedang ditahan maka adalah false</returns>
        public bool ChangeState(BaseState newState, Action action = null)
        {
            // The current state's list decides the switch. For example, from Pause only Normal
            // passes.
            var allowedList = _currentState.SwitchableToStates();

            if (!allowedList.Contains(newState.state))
            {
                Debug.Log($"StateMachine: Switching state from {_currentState.state} -> {newState.state} is not allowed" + 
                          (action != null ?", put this state to queue" : String.Empty));

                // A rejected request without an action is dropped, and only false is returned.
                if (action != null)
                {
                    _waitQueue.Enqueue(new WaitingState(newState, action));
                }
                
                return false;
            }
            
            _currentState.Exit();
            
            onStateExit?.Invoke(_currentState.state, newState.state);
            
            _currentState = newState;
            
            Debug.Log("FSM Switched to State -> " + _currentState.state.ToString());
            
            _currentState.Enter();

            onStateEnter?.Invoke(_currentState.state);
            
            // Queued requests are tried only after a successful switch. Example: in Pause, a
            // ChangeState(LevelUp, act) call is queued. Later, ChangeState(Normal) enters Normal.
            // This call then finds LevelUp allowed and moves on into LevelUp, running act.
            if (_waitQueue.Count > 0)
                DoQueueState();
            
            // This caller action runs after any queued switch, so by then the current state may
            // already differ from newState.
            action?.Invoke();
            
            return true;
        }

        private void DoQueueState()
        {
            // The list is taken once, from the state just entered, and every queued request is
            // checked against it.
            var allowedList = _currentState.SwitchableToStates();

            WaitingState queueState = null;
            bool hasState = false;

            while (_waitQueue.Count > 0)
            {
                queueState = _waitQueue.Dequeue(); 
                
                // Requests the current state does not allow are discarded permanently, not put
                // back in the queue.
                if (!allowedList.Contains(queueState.queueState.state))
                {
                    Debug.Log($"StateMachine: Switching state from {_currentState.state} -> {queueState.queueState.state} is not allowed, remove this state from queue");
                    continue;
                }
                
                hasState = true;
                // Only the first allowed request is applied. Later requests stay queued until the
                // next successful ChangeState.
                break;
            }
            
            if (!hasState)
                return;
            
            _currentState.Exit();
            
            onStateExit?.Invoke(_currentState.state, queueState.queueState.state);
            
            _currentState = queueState.queueState;
            
            // The queued action runs after the swap but before the new state's Enter and
            // onStateEnter.
            queueState.queueAction();
            
            Debug.Log("FSM Switched to State -> " + _currentState.state.ToString());
            
            _currentState.Enter();

            onStateEnter?.Invoke(_currentState.state);
        }
        
        /// <summary>
        /// Subclasses override this to supply the state entered in Start.
        /// </summary>
        protected virtual BaseState GetInitialState()
        {
            return null;
        }
    }
}
