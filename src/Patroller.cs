using UnityEngine;

/// <summary>
/// A character that patrols, moving its Root, and the dialogue it is saying.
/// </summary>
public class Patroller : BaseComponent
{
    public GameObject Root;

    public Character Character;

    public Dialogue CurrentDialogue;
}
