using UnityEngine;

/// <summary>
/// Selection of characters; its marks show on the selected ones.
/// </summary>
public class CharacterSelectionManager : ComponentSingleton<CharacterSelectionManager>
{
    [SerializeField]
    private GameObject selectionMarks;

    public void ShowSelection(bool show)
    {
        selectionMarks.SetActive(show);
    }
}
