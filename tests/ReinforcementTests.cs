using System.Collections.Generic;
using Rentetor.MetalSlug.Difficulty;
using Rentetor.MetalSlug.Reinforcement;
using Rentetor.Tools.FSM;
using Rentetor.Tools.ValueTarget;
using UnityEngine;
using Values;
using Xunit;

namespace Tests
{
    public class ReinforcementTests
    {
        private readonly DifficultyContext _difficulty = new();
        private readonly FsmCondition _condition = new FsmCondition().SetField("_isValid", true);
        private readonly ReinforcementContext _context;

        /// <summary>
        /// xUnit builds a new instance per test, so each test starts from these fixtures.
        /// </summary>
        public ReinforcementTests()
        {
            // Only difficulty 1 has an entry (start 1, max 3); otherwise the tests expect the
            // context's own 2 and 5.
            var table = new ReinforcementDifficultyTable()
                .SetField("_difficultyContext", _difficulty)
                .SetField("_settings", new List<ReinforcementDifficultyTable.Settings> { new() { difficulty = 1, startReinforcement = 1, maxReinforcement = 3 } });
            _context = new ReinforcementContext()
                .SetField("_startReinforcement", new IntValueRef(2))
                .SetField("_maxReinforcement", new IntValueRef(5))
                .SetField("_difficultyTable", table)
                .SetField("_unlockedReinforcement", _condition);
        }

        [Fact]
        public void AddAndRemoveStayWithinDefaultsAndCallRegisteredCallbacks()
        {
            var calls = 0;
            System.Action callback = () => calls++;
            _context.RegisterUpdateCallback(callback, true);
            Assert.Equal(2, _context.Points);
            _context.Add(9);
            // Starting at 2, adding 9 stops at the maximum of 5.
            Assert.Equal((5, true), (_context.Points, _context.IsMaxLevel));
            _context.Remove(9);
            // Removing 9 from 5 stops at 0.
            Assert.Equal(0, _context.Points);
            _context.RegisterUpdateCallback(callback, false);
            _context.Add(1);
            // Only Add(9) and Remove(9) count, because the callback was removed before Add(1).
            Assert.Equal(2, calls);
        }

        [Fact]
        public void DifficultyEntryGivesStartAndMaxAndLockedConditionGivesZero()
        {
            _difficulty.Difficulty = 1;
            Assert.Equal((1, 3), (_context.StartPoints, _context.MaxPoints));
            _condition.SetField("_isValid", false);
            // Locking gives zero even though difficulty 1 has an entry.
            Assert.Equal((0, 0), (_context.StartPoints, _context.MaxPoints));
        }

        [Fact]
        public void SaveClearAndLoad()
        {
            var calls = 0;
            _context.RegisterUpdateCallback(() => calls++, true);
            _context.Add(1);
            var json = _context.Serialize();
            // 2 plus 1.
            Assert.Equal("{\"reinforcementPoint\":3}", json);
            _difficulty.Difficulty = 1;
            _context.Clear();
            // Clear resets to difficulty 1's start of 1.
            Assert.Equal(1, _context.Points);
            _context.Deserialize(json);
            // Add, Clear and Deserialize each fire the callback once.
            Assert.Equal((3, 3), (_context.Points, calls));
        }

        [Fact]
        public void ViewShowsPointsWhileEnabled()
        {
            var target = new IntTarget();
            var view = new ReinforcementView()
                .SetField("_context", _context)
                .SetField("_elements", new ReinforcementUiElement[] { new ReinforcementPointsView().SetField("_points", target) });
            view.enabled = true;
            // Enabling the view pushes the current 2 straight away.
            Assert.Equal(2, target.Value);
            _context.Add(2);
            _context.Remove(1);
            // 2 + 2 - 1 = 3.
            Assert.Equal(3, target.Value);
            view.enabled = false;
            _context.Add(1);
            // Once disabled, the view no longer updates the target.
            Assert.Equal(3, target.Value);
        }
    }
}
