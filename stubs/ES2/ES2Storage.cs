// Stand-in for Easy Save 2's file layer (no public API of its own): path parsing and the files on disk.
// Path: "file" or "file?tag=name" (other "&key=value" settings are ignored); a relative file is taken under
// Application.persistentDataPath.
// File (binary, written with BinaryWriter): the header string "ES2 stand-in 1", then entries until the end,
// each entry = tag (string), payload length (int), payload bytes. The payload is the sequence of values an
// ES2Writer wrote (see ES2Writer.cs). A path without a tag uses the single entry with the empty tag, and saving
// to it replaces the whole file.
using System;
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
        if (string.IsNullOrEmpty(identifier))
        {
            throw new ArgumentException("ES2: empty path");
        }

        string file = identifier;
        string tag = null;
        int question = identifier.IndexOf('?');

        if (question >= 0)
        {
            file = identifier.Substring(0, question);

            foreach (string setting in identifier.Substring(question + 1).Split('&'))
            {
                if (setting.StartsWith("tag="))
                {
                    tag = setting.Substring(4);
                }
            }
        }

        if (file.Length == 0)
        {
            throw new ArgumentException("ES2: no file name in path '" + identifier + "'");
        }

        if (!Path.IsPathRooted(file))
        {
            file = Path.Combine(Application.persistentDataPath, file);
        }

        return new ES2Path(file, tag);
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

        return path.Tag == null || IndexOf(ReadEntries(path.File), path.Tag) >= 0;
    }

    // The payload saved under the path, or null if the file or the tag is missing.
    public static byte[] Load(ES2Path path)
    {
        if (!System.IO.File.Exists(path.File))
        {
            return null;
        }

        List<KeyValuePair<string, byte[]>> entries = ReadEntries(path.File);
        int index = IndexOf(entries, path.EntryTag);

        return index >= 0 ? entries[index].Value : null;
    }

    public static void Store(ES2Path path, byte[] payload)
    {
        List<KeyValuePair<string, byte[]>> entries = new List<KeyValuePair<string, byte[]>>();

        if (path.Tag != null && System.IO.File.Exists(path.File))
        {
            entries = ReadEntries(path.File);
        }

        KeyValuePair<string, byte[]> entry = new KeyValuePair<string, byte[]>(path.EntryTag, payload);
        int index = IndexOf(entries, path.EntryTag);

        if (index >= 0)
        {
            entries[index] = entry;
        }
        else
        {
            entries.Add(entry);
        }

        WriteEntries(path.File, entries);
    }

    public static void Delete(ES2Path path)
    {
        if (!System.IO.File.Exists(path.File))
        {
            return;
        }

        if (path.Tag == null)
        {
            System.IO.File.Delete(path.File);
            return;
        }

        List<KeyValuePair<string, byte[]>> entries = ReadEntries(path.File);
        int index = IndexOf(entries, path.Tag);

        if (index >= 0)
        {
            entries.RemoveAt(index);
            WriteEntries(path.File, entries);
        }
    }

    private static int IndexOf(List<KeyValuePair<string, byte[]>> entries, string tag)
    {
        for (int i = 0; i < entries.Count; i++)
        {
            if (entries[i].Key == tag)
            {
                return i;
            }
        }

        return -1;
    }

    private static List<KeyValuePair<string, byte[]>> ReadEntries(string file)
    {
        List<KeyValuePair<string, byte[]>> entries = new List<KeyValuePair<string, byte[]>>();

        using (BinaryReader reader = new BinaryReader(System.IO.File.OpenRead(file), Encoding.UTF8))
        {
            try
            {
                if (reader.ReadString() != Header)
                {
                    throw new InvalidDataException("ES2: '" + file + "' is not an ES2 file");
                }

                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    string tag = reader.ReadString();
                    int length = reader.ReadInt32();
                    byte[] payload = reader.ReadBytes(length);

                    if (payload.Length != length)
                    {
                        throw new EndOfStreamException();
                    }

                    entries.Add(new KeyValuePair<string, byte[]>(tag, payload));
                }
            }
            catch (EndOfStreamException)
            {
                throw new InvalidDataException("ES2: '" + file + "' is cut short");
            }
        }

        return entries;
    }

    private static void WriteEntries(string file, List<KeyValuePair<string, byte[]>> entries)
    {
        string folder = Path.GetDirectoryName(file);

        if (!string.IsNullOrEmpty(folder))
        {
            Directory.CreateDirectory(folder);
        }

        using (BinaryWriter writer = new BinaryWriter(System.IO.File.Create(file), Encoding.UTF8))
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
}
