// Stand-in for Easy Save 2's ES2Writer: writes values in order into a buffer that Save stores under the writer's
// path ("file?tag=name" for one tag of a file; a path without a tag replaces the whole file). Each value is
// written as a kind byte (0 one value, 1 an array), the int key of its ES2Type, for an array its length, then the
// data the ES2Type writes. `writer` is the raw BinaryWriter that ES2Type subclasses write to.
using System;
using System.IO;
using System.Text;

public class ES2Writer : IDisposable
{
    internal const byte SingleValue = 0;
    internal const byte ArrayValue = 1;

    public BinaryWriter writer;

    private readonly ES2Path path;
    private readonly MemoryStream stream;

    private ES2Writer(ES2Path path)
    {
        this.path = path;
        stream = new MemoryStream();
        writer = new BinaryWriter(stream, Encoding.UTF8);
    }

    public static ES2Writer Create(string identifier)
    {
        return new ES2Writer(ES2Path.Parse(identifier));
    }

    public void Write<T>(T param)
    {
        ES2Type type = ES2Type.For(typeof(T));
        writer.Write(SingleValue);
        writer.Write(type.key);
        type.Write(param, this);
    }

    public void Write<T>(T[] param)
    {
        ES2Type type = ES2Type.For(typeof(T));
        writer.Write(ArrayValue);
        writer.Write(type.key);
        writer.Write(param.Length);

        foreach (T item in param)
        {
            type.Write(item, this);
        }
    }

    // Stores what was written so far. The stand-in always keeps one entry per tag, so checking tags or not saves
    // the same way.
    public void Save(bool checkTags)
    {
        writer.Flush();
        ES2Storage.Store(path, stream.ToArray());
    }

    public void Dispose()
    {
        writer.Dispose();
    }
}
