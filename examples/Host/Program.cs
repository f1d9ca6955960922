// Plays the Unity engine's part: makes a GameObject, adds GameStateMachine (its Awake), sends Start,
// then for each argument sends one Update and asks the machine to change to the state of that name.
using System;
using NORDEVEX.FSM;
using UnityEngine;

var gameObject = new GameObject();
gameObject.AddComponent<GameStateMachine>();
gameObject.SendMessage("Start");

var machine = GameStateMachine.Instance;
Console.WriteLine($"Started in {machine.CurrentStateID}");

BaseState[] states =
{
    machine.stateNormal, machine.statePause, machine.levelupState, machine.gameoverState,
    machine.victoryState, machine.stageVictoryStage, machine.inventoryManagementState
};

foreach (var name in args)
{
    // One Update goes before each change request, so the machine runs a frame in its current state
    // before it is asked to change.
    gameObject.SendMessage("Update");

    // An argument must match the enum name of a state's field exactly; otherwise it is skipped.
    var state = Array.Find(states, s => s.state.ToString() == name);
    if (state == null)
    {
        Console.WriteLine($"{name} is none of the machine's states, skipped");
        continue;
    }

    bool changed = machine.ChangeState(state);
    Console.WriteLine($"ChangeState({name}) -> {changed}, now {machine.CurrentStateID}");
}
