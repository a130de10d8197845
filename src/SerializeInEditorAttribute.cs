using System;

/// <summary>
/// Marks what the level editor shows, under a name, and whether it may be edited there.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Field | AttributeTargets.Property)]
public class SerializeInEditorAttribute : Attribute
{
    public readonly string Name;

    public readonly bool Visible;

    public readonly bool Editable;

    public SerializeInEditorAttribute() : this(null)
    {
    }

    public SerializeInEditorAttribute(string name, bool visible = true, bool editable = true)
    {
        Name = name;
        Visible = visible;
        Editable = editable;
    }
}
