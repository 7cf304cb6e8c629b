using Rentetor.Tools;

namespace Rentetor.MetalSlug.Difficulty
{
    /// <summary>
    /// Holds the current difficulty, which the game sets.
    /// </summary>
    public class DifficultyContext : RentetorScriptableObject
    {
        public int Difficulty { get; set; }
    }
}
