// Stand-in for Easy Save 2's ES2 class: saves and loads single values under "file?tag=name" paths, in files under
// Application.persistentDataPath. A file holds several tags; a path without a tag names the whole file. Save and
// Load go through ES2Writer and ES2Reader, so the on-disk format is theirs (see ES2Storage.cs).
public static class ES2
{
    public static void Save<T>(T param, string identifier)
    {
        using (ES2Writer writer = ES2Writer.Create(identifier))
        {
            writer.Write(param);
            writer.Save(false);
        }
    }

    public static T Load<T>(string identifier)
    {
        using (ES2Reader reader = ES2Reader.Create(identifier))
        {
            return reader.Read<T>();
        }
    }

    // A path with a tag: the file exists and holds that tag. A path without one: the file exists.
    public static bool Exists(string identifier)
    {
        return ES2Storage.Exists(ES2Path.Parse(identifier));
    }

    // Deletes the whole file (the game deletes only whole files).
    public static void Delete(string identifier)
    {
        System.IO.File.Delete(ES2Path.Parse(identifier).File);
    }
}
