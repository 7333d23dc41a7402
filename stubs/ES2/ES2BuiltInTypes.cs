// Stand-in for Easy Save 2's built-in ES2Types for the values the game saves: bool, int (and enums), float,
// string (null allowed), Vector2, Vector3. ES2_float is public and global because the game's ES2_AudioClip creates
// one; the others are only reached through ES2Writer.Write and ES2Reader.Read.
using System;
using UnityEngine;

internal sealed class ES2_bool : ES2Type
{
    public ES2_bool() : base(typeof(bool))
    {
        key = 1;
    }

    public override void Write(object data, ES2Writer writer)
    {
        writer.writer.Write((bool)data);
    }

    public override object Read(ES2Reader reader)
    {
        return reader.reader.ReadBoolean();
    }
}

internal sealed class ES2_int : ES2Type
{
    public ES2_int() : base(typeof(int))
    {
        key = 2;
    }

    public override void Write(object data, ES2Writer writer)
    {
        writer.writer.Write(Convert.ToInt32(data));
    }

    public override object Read(ES2Reader reader)
    {
        return reader.reader.ReadInt32();
    }
}

public sealed class ES2_float : ES2Type
{
    public ES2_float() : base(typeof(float))
    {
        key = 3;
    }

    public override void Write(object data, ES2Writer writer)
    {
        writer.writer.Write((float)data);
    }

    public override object Read(ES2Reader reader)
    {
        return reader.reader.ReadSingle();
    }
}

internal sealed class ES2_string : ES2Type
{
    public ES2_string() : base(typeof(string))
    {
        key = 4;
    }

    public override void Write(object data, ES2Writer writer)
    {
        writer.writer.Write(data != null);

        if (data != null)
        {
            writer.writer.Write((string)data);
        }
    }

    public override object Read(ES2Reader reader)
    {
        return reader.reader.ReadBoolean() ? reader.reader.ReadString() : null;
    }
}

internal sealed class ES2_Vector2 : ES2Type
{
    public ES2_Vector2() : base(typeof(Vector2))
    {
        key = 5;
    }

    public override void Write(object data, ES2Writer writer)
    {
        Vector2 value = (Vector2)data;
        writer.writer.Write(value.x);
        writer.writer.Write(value.y);
    }

    public override object Read(ES2Reader reader)
    {
        float x = reader.reader.ReadSingle();
        float y = reader.reader.ReadSingle();
        return new Vector2(x, y);
    }
}

internal sealed class ES2_Vector3 : ES2Type
{
    public ES2_Vector3() : base(typeof(Vector3))
    {
        key = 6;
    }

    public override void Write(object data, ES2Writer writer)
    {
        Vector3 value = (Vector3)data;
        writer.writer.Write(value.x);
        writer.writer.Write(value.y);
        writer.writer.Write(value.z);
    }

    public override object Read(ES2Reader reader)
    {
        float x = reader.reader.ReadSingle();
        float y = reader.reader.ReadSingle();
        float z = reader.reader.ReadSingle();
        return new Vector3(x, y, z);
    }
}
