/*
 * Scene singleton that builds one object for each game-flow state and gives the base machine its
 * starting state. Awake keeps the first copy as Instance and destroys any later GameObject that
 * carries it. It then creates the seven states, each bound to this machine. The base class's Start
 * enters them through GetInitialState.
 */
using UnityEngine;

namespace NORDEVEX.FSM
{
    /// <summary>
    /// The negative order makes Unity run this script before default-order scripts, so Instance and
    /// the states exist early.
    /// </summary>
    [DefaultExecutionOrder(-102)]
    public class GameStateMachine : StateMachine
    { 
        [SerializeField]
        private Camera mainCamera;
            
        static GameStateMachine _Instance;
        public NormalState stateNormal;
        public PauseState statePause;
        public LevelUpState levelupState;
        public GameOverState gameoverState;
        public VictoryState victoryState;
        public StageVictoryStage stageVictoryStage;
        public InventoryManagementState inventoryManagementState;

        public static GameStateMachine Instance => _Instance;

        public string CurrentState => CurrentStateName();
        
        private void Awake()
        {
            if (_Instance == null)
            {
                _Instance = this;
            }
            else
            {
                Destroy(this.gameObject);
                // Returning here means a destroyed duplicate never builds states of its own.
                return;
            }
            
            stateNormal = new NormalState(this);
            statePause = new PauseState(this);
            levelupState = new LevelUpState(this);
            gameoverState = new GameOverState(this);
            victoryState = new VictoryState(this);
            stageVictoryStage = new StageVictoryStage(this);
            inventoryManagementState = new InventoryManagementState(this);
        }
        
        protected override BaseState GetInitialState()
        {
            return stateNormal;
        }
    }
}
