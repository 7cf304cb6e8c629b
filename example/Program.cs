// The start: plays the engine's part, then runs the steps given as arguments.
using System.Collections.Generic;
using Rentetor.MetalSlug.Difficulty;
using Rentetor.MetalSlug.Reinforcement;
using Rentetor.Tools.FSM;
using Rentetor.Tools.ValueTarget;
using UnityEngine;
using Values;

// The engine would normally inject these private fields; SetField wires them up here instead.
var difficulty = new DifficultyContext();
var table = new ReinforcementDifficultyTable()
    .SetField("_difficultyContext", difficulty)
    .SetField("_settings", new List<ReinforcementDifficultyTable.Settings> { new() { difficulty = 1, startReinforcement = 1, maxReinforcement = 3 } });
// Starts unlocked; the "lock" step sets this flag to false later.
var condition = new FsmCondition().SetField("_isValid", true);
var context = new ReinforcementContext()
    .SetField("_startReinforcement", new IntValueRef(2))
    .SetField("_maxReinforcement", new IntValueRef(5))
    .SetField("_difficultyTable", table)
    .SetField("_unlockedReinforcement", condition);
var target = new IntTarget();
var view = new ReinforcementView()
    .SetField("_context", context)
    .SetField("_elements", new ReinforcementUiElement[] { new ReinforcementPointsView().SetField("_points", target) });
// Enabling the view is what makes the target follow the context's points.
view.enabled = true;

// Stays null until a "save" step, so a "load" before any "save" passes null.
string json = null;
Print("start");
for (var i = 0; i < args.Length; i++)
{
    // The step's own index, because add, remove and difficulty also consume the next argument
    // through ++i.
    var first = i;
    switch (args[i])
    {
        case "add":
            context.Add(int.Parse(args[++i]));
            break;
        case "remove":
            context.Remove(int.Parse(args[++i]));
            break;
        case "save":
            json = context.Serialize();
            break;
        case "clear":
            context.Clear();
            break;
        case "load":
            context.Deserialize(json);
            break;
        case "difficulty":
            difficulty.Difficulty = int.Parse(args[++i]);
            break;
        case "lock":
            condition.SetField("_isValid", false);
            break;
        default:
            throw new System.ArgumentException($"unknown step: {args[i]}");
    }
    // The range includes any consumed argument, so "add 3" prints as "add 3".
    Print(string.Join(" ", args[first..(i + 1)]) + (args[i] == "save" ? $" {json}" : ""));
}

void Print(string step)
{
    System.Console.WriteLine($"{step}: view {target.Value}, points {context.Points}, max {context.MaxPoints}, max level {context.IsMaxLevel}");
}
