/*
 * Tags given to an entity while it plays, beside the fixed tags of its data row. The tags are
 * dropped when the entity leaves play (after EntityDied, which may still read them), so a reused
 * entity starts with none.
 */
using System.Collections.Generic;

public class TagComponent : EntityComponentBase
{
    private HashSet<string> tags = new HashSet<string>();

    public override void Destroy()
    {
        tags.Clear();
        base.Destroy();
    }

    /// <summary>
    /// Returns true when the tag was not there before.
    /// </summary>
    public bool AddTag(string tag)
    {
        return tags.Add(tag);
    }

    public bool HasTag(string tag)
    {
        return tags.Contains(tag);
    }

    public void RemoveTag(string tag)
    {
        tags.Remove(tag);
    }
}
