namespace Rentetor.Tools
{
    /// <summary>
    /// State that the save system clears, writes to JSON and reads back.
    /// </summary>
    public interface ISaveable
    {
        void Clear();
        string Serialize();
        void Deserialize(string json);
    }
}
