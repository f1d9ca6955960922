/*
 * Drives GameStateMachine through the stub UnityEngine classes: the constructor adds the machine
 * to a new GameObject, which runs its Awake, and logs each onStateEnter and onStateExit call to
 * _events as text. Tests send Start, call ChangeState or ForceChangeState, and compare _events and
 * CurrentStateID with the expected order of events and states.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace NORDEVEX.FSM.Tests
{
    // GameStateMachine.Instance is static: every test of the machine stays in this class, so that none
    // runs at once with another, and each destroys the GameObjects it made.
    public class GameStateMachineTests : IDisposable
    {
        private readonly GameObject _gameObject = new GameObject();
        private readonly GameStateMachine _machine;
        private readonly List<string> _events = new List<string>();

        public GameStateMachineTests()
        {
            _machine = _gameObject.AddComponent<GameStateMachine>();
            _machine.onStateEnter += state => _events.Add($"enter {state}");
            _machine.onStateExit += (from, to) => _events.Add($"exit {from}->{to}");
        }

        public void Dispose()
        {
            UnityEngine.Object.Destroy(_gameObject);
        }

        [Fact]
        public void StartEntersNormal()
        {
            Assert.Equal("(uninitialized)", _machine.CurrentState);

            _gameObject.SendMessage("Start");

            Assert.Equal(StateID.Normal, _machine.CurrentStateID);
            Assert.Equal(new[] { "enter Normal" }, _events);
        }

        [Fact]
        public void ChangeStateFollowsTheAllowedTable()
        {
            _gameObject.SendMessage("Start");
            // Clearing here drops the "enter Normal" from Start, so the next assertion sees only
            // the events of this change.
            _events.Clear();

            Assert.True(_machine.ChangeState(_machine.statePause));
            Assert.Equal(new[] { "exit Normal->Pause", "enter Pause" }, _events);

            _events.Clear();
            Assert.False(_machine.ChangeState(_machine.gameoverState));
            Assert.Empty(_events);
            Assert.Equal(StateID.Pause, _machine.CurrentStateID);

            Assert.True(_machine.ChangeState(_machine.stateNormal));
            Assert.True(_machine.ChangeState(_machine.levelupState));
            Assert.Equal(StateID.LevelUp, _machine.CurrentStateID);
        }

        [Fact]
        public void RefusedChangeWithActionWaitsForTheNextChange()
        {
            _gameObject.SendMessage("Start");
            _machine.ChangeState(_machine.stageVictoryStage);
            var actions = new List<string>();

            // Both changes are refused and neither action runs at once. The test expects the next
            // accepted change to end in Normal with only the later action run, so a refused change
            // with an action replaces the one waiting before it.
            Assert.False(_machine.ChangeState(_machine.victoryState, () => actions.Add("Victory")));
            Assert.False(_machine.ChangeState(_machine.stateNormal, () => actions.Add("Normal")));
            Assert.Empty(actions);

            Assert.True(_machine.ChangeState(_machine.inventoryManagementState));

            Assert.Equal(StateID.Normal, _machine.CurrentStateID);
            Assert.Equal(new[] { "Normal" }, actions);
        }

        [Fact]
        public void ForceChangeStatePassesTheAllowedTable()
        {
            _gameObject.SendMessage("Start");
            _events.Clear();
            Assert.False(_machine.ChangeState(_machine.inventoryManagementState));

            // The forced change skips the table check but still fires exit and then enter, as the
            // expected events show.
            _machine.ForceChangeState(_machine.inventoryManagementState);

            Assert.Equal(StateID.InventoryManagement, _machine.CurrentStateID);
            Assert.Equal(new[] { "exit Normal->InventoryManagement", "enter InventoryManagement" }, _events);
        }

        [Fact]
        public void OnlyOneMachineIsInstanceUntilItIsDestroyed()
        {
            var second = new GameObject();
            second.AddComponent<GameStateMachine>();

            // second is a live reference, so this holds only through the stub's ==, which treats a
            // destroyed object as null: adding a second machine destroys its GameObject.
            Assert.True(second == null);
            Assert.Same(_machine, GameStateMachine.Instance);

            UnityEngine.Object.Destroy(_gameObject);
            var third = new GameObject();
            var thirdMachine = third.AddComponent<GameStateMachine>();
            var instance = GameStateMachine.Instance;
            // third is destroyed before the assertion, so it does not stay behind as the static
            // Instance if the assertion fails.
            UnityEngine.Object.Destroy(third);

            Assert.Same(thirdMachine, instance);
        }
    }
}
