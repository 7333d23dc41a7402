// Stand-in for Easy Save 2's file layer (no public API of its own): path parsing and the files on disk.
// Path: "file" or "file?tag=name"; the file is taken under Application.persistentDataPath.
// File (binary, written with BinaryWriter): the header string "ES2 stand-in 1", then entries until the end,
// each entry = tag (string), payload length (int), payload bytes. The payload is the sequence of values an
// ES2Writer wrote (see ES2Writer.cs). A path without a tag uses the single entry with the empty tag, and saving
// to it replaces the whole file.
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

internal sealed class ES2Path
{
    public readonly string File;
    public readonly string Tag;

    private ES2Path(string file, string tag)
    {
        File = file;
        Tag = tag;
    }

    public static ES2Path Parse(string identifier)
    {
        int at = identifier.IndexOf("?tag=");
        string file = at >= 0 ? identifier.Substring(0, at) : identifier;
        string tag = at >= 0 ? identifier.Substring(at + 5) : null;
        return new ES2Path(Path.Combine(Application.persistentDataPath, file), tag);
    }

    public string EntryTag
    {
        get { return Tag ?? string.Empty; }
    }

    public override string ToString()
    {
        return Tag == null ? File : File + "?tag=" + Tag;
    }
}

internal static class ES2Storage
{
    private const string Header = "ES2 stand-in 1";

    public static bool Exists(ES2Path path)
    {
        if (!System.IO.File.Exists(path.File))
        {
            return false;
        }

        return path.Tag == null || ReadEntries(path.File).ContainsKey(path.Tag);
    }

    // The payload saved under the path, or null if the file or the tag is missing.
    public static byte[] Load(ES2Path path)
    {
        if (!System.IO.File.Exists(path.File))
        {
            return null;
        }

        byte[] payload;
        ReadEntries(path.File).TryGetValue(path.EntryTag, out payload);
        return payload;
    }

    public static void Store(ES2Path path, byte[] payload)
    {
        Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();

        if (path.Tag != null && System.IO.File.Exists(path.File))
        {
            entries = ReadEntries(path.File);
        }

        entries[path.EntryTag] = payload;
        Directory.CreateDirectory(Path.GetDirectoryName(path.File));

        using (BinaryWriter writer = new BinaryWriter(System.IO.File.Create(path.File), Encoding.UTF8))
        {
            writer.Write(Header);

            foreach (KeyValuePair<string, byte[]> entry in entries)
            {
                writer.Write(entry.Key);
                writer.Write(entry.Value.Length);
                writer.Write(entry.Value);
            }
        }
    }

    private static Dictionary<string, byte[]> ReadEntries(string file)
    {
        Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();

        using (BinaryReader reader = new BinaryReader(System.IO.File.OpenRead(file), Encoding.UTF8))
        {
            if (reader.ReadString() != Header)
            {
                throw new InvalidDataException("ES2: '" + file + "' is not an ES2 file");
            }

            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                string tag = reader.ReadString();
                entries[tag] = reader.ReadBytes(reader.ReadInt32());
            }
        }

        return entries;
    }
}
