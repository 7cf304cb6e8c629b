/*
 * Shared base type for child UI elements driven by a reinforcement context.
 */
using Rentetor.Tools.GUI;

namespace Rentetor.MetalSlug.Reinforcement
{
    public abstract class ReinforcementUiElement : SelectableUiElement<ReinforcementContext>
    {

    }
}
