// Stand-in for Easy Save 2's ES2Reader: reads back, in the order they were written, the values an ES2Writer saved
// under a path. Create throws if the file or the tag is missing; a read past the end or of another type than the
// one written throws with the position. `reader` is the raw BinaryReader that ES2Type subclasses read from.
using System;
using System.IO;
using System.Text;

public class ES2Reader : IDisposable
{
    public BinaryReader reader;

    private readonly ES2Path path;

    private ES2Reader(ES2Path path, byte[] payload)
    {
        this.path = path;
        reader = new BinaryReader(new MemoryStream(payload), Encoding.UTF8);
    }

    public static ES2Reader Create(string identifier)
    {
        ES2Path path = ES2Path.Parse(identifier);
        byte[] payload = ES2Storage.Load(path);

        if (payload == null)
        {
            throw new FileNotFoundException("ES2: nothing saved at '" + path + "'", path.File);
        }

        return new ES2Reader(path, payload);
    }

    public T Read<T>()
    {
        ES2Type type = ES2Type.For(typeof(T));
        ReadHeader(ES2Writer.SingleValue, type);
        return (T)type.Read(this);
    }

    public T[] ReadArray<T>(ES2Type type)
    {
        ReadHeader(ES2Writer.ArrayValue, type);
        T[] items = new T[reader.ReadInt32()];

        for (int i = 0; i < items.Length; i++)
        {
            items[i] = (T)type.Read(this);
        }

        return items;
    }

    public void Dispose()
    {
        reader.Dispose();
    }

    private void ReadHeader(byte kind, ES2Type type)
    {
        long position = reader.BaseStream.Position;
        string wanted = (kind == ES2Writer.ArrayValue ? "an array of " : "") + type.type.Name;

        if (position >= reader.BaseStream.Length)
        {
            throw new EndOfStreamException("ES2Reader: reading " + wanted + " past the end of '" + path + "'");
        }

        if (reader.ReadByte() != kind || reader.ReadInt32() != type.key)
        {
            throw new InvalidDataException("ES2Reader: reading " + wanted + " at byte " + position + " of '" + path
                + "', but another type was written there");
        }
    }
}
