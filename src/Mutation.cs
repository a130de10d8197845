using UnityEngine;

/// <summary>
/// A mutation the player selects to apply to characters, with its cursors.
/// </summary>
public class Mutation : BaseComponent
{
    public Texture2D CanMutateCursor;

    public Texture2D CannotMutateCursor;

    public Texture2D DefaultCursor;
}
