// Stand-in for Easy Save 2's ES2Type: the base class of a codec that writes and reads one value type, with an int
// key stored in front of each value. Every non-abstract ES2Type subclass in this assembly (the built-in ones in
// ES2BuiltInTypes.cs and the game's, such as ES2_AudioClip) is registered on first use. Enums are saved through the
// int codec.
using System;
using System.Collections.Generic;

public abstract class ES2Type
{
    public int key;

    internal readonly Type type;

    private static Dictionary<Type, ES2Type> typesByType;

    public ES2Type(Type type)
    {
        this.type = type;
    }

    public abstract void Write(object data, ES2Writer writer);

    public abstract object Read(ES2Reader reader);

    internal static ES2Type For(Type valueType)
    {
        Register();

        if (valueType.IsEnum)
        {
            valueType = typeof(int);
        }

        ES2Type es2Type;

        if (!typesByType.TryGetValue(valueType, out es2Type))
        {
            throw new NotSupportedException("ES2: no ES2Type saves values of type " + valueType.FullName);
        }

        return es2Type;
    }

    private static void Register()
    {
        if (typesByType != null)
        {
            return;
        }

        Dictionary<Type, ES2Type> byType = new Dictionary<Type, ES2Type>();

        foreach (Type codecType in typeof(ES2Type).Assembly.GetTypes())
        {
            if (codecType.IsAbstract || !codecType.IsSubclassOf(typeof(ES2Type)))
            {
                continue;
            }

            ES2Type es2Type = (ES2Type)Activator.CreateInstance(codecType);
            byType.Add(es2Type.type, es2Type);
        }

        typesByType = byType;
    }
}
