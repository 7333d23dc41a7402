/*
 * The numbers a generated level is built from: its size in tile rows and columns, the seed of its
 * random fill, how many tiles in a hundred start as walls, and how many extra rooms are carved at
 * random. It is a value type, so a game mode's field holds a usable default before anything assigns
 * it, and Load can fill that field in place when a saved game is read. Load reads the values in
 * the order Save writes them.
 */
public struct LevelInfo
{
    public int Rows { get; private set; }
    public int Cols { get; private set; }
    public int Seed { get; private set; }
    public int FillPercent { get; private set; }
    public int NumRoomTries { get; private set; }

    public LevelInfo(int maxRows, int maxCols, int seed, int fillPercent, int numRoomTries)
    {
        Rows = maxRows;
        Cols = maxCols;
        Seed = seed;
        FillPercent = fillPercent;
        NumRoomTries = numRoomTries;
    }

    public void Load(ES2Reader reader)
    {
        Rows = reader.Read<int>();
        Cols = reader.Read<int>();
        Seed = reader.Read<int>();
        FillPercent = reader.Read<int>();
        NumRoomTries = reader.Read<int>();
    }

    public void Save(ES2Writer writer)
    {
        writer.Write<int>(Rows);
        writer.Write<int>(Cols);
        writer.Write<int>(Seed);
        writer.Write<int>(FillPercent);
        writer.Write<int>(NumRoomTries);
    }
}
