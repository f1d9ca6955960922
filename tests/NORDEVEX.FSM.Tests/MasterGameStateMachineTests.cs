/*
 * Checks MasterGameStateMachine: the first ChangeState to MainMenu records None as PreviousState
 * and raises OnStateChange once, while repeating it raises nothing and leaves PreviousState None.
 */
using System.Collections.Generic;
using Xunit;

namespace NORDEVEX.FSM.Tests
{
    public class MasterGameStateMachineTests
    {
        [Fact]
        public void ChangeStateKeepsThePreviousAndFiresOnlyOnAChange()
        {
            var machine = new MasterGameStateMachine();
            var changes = new List<MasterGameState>();
            machine.OnStateChange += changes.Add;

            machine.ChangeState(MasterGameState.MainMenu);
            machine.ChangeState(MasterGameState.MainMenu);

            Assert.Equal(MasterGameState.MainMenu, machine.CurrentState);
            Assert.Equal(MasterGameState.None, machine.PreviousState);
            Assert.Equal(new[] { MasterGameState.MainMenu }, changes);
        }
    }
}
