/// <summary>
/// Something whose state goes into the saved game. Save writes its values in order and Load reads
/// them back in the same order; the file has no tags, so the order is the whole format.
/// </summary>
public interface ISaveable
{
    void Load(ES2Reader reader);
    void Save(ES2Writer writer);
}
