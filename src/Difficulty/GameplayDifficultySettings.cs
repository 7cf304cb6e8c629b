namespace Rentetor.MetalSlug.Difficulty
{
    /// <summary>
    /// The base of a difficulty table's entries.
    /// </summary>
    [System.Serializable]
    public class GameplayDifficultySettings
    {
        /// <summary>
        /// The difficulty that the entry is for.
        /// </summary>
        public int difficulty;
    }
}
