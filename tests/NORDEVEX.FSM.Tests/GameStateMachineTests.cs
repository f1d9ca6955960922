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
    }
}
