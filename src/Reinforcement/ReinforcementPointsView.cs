/*
 * Shows the selected context's point count in its int target, falling back to 0 when no context is
 * set.
 */
using UnityEngine;
using Rentetor.Tools.ValueTarget;

namespace Rentetor.MetalSlug.Reinforcement
{
    internal class ReinforcementPointsView : ReinforcementUiElement
    {
        [SerializeField] private IntTarget _points;

        protected override void SetUp(ReinforcementContext instance)
        {
            var value = instance == null ? 0 : instance.Points;
            _points.SafeSetValue(value);
        }
    }
}
