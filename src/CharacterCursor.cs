/*
 * Chooses the cursor for a character from the mutation selected in the MutationSelector singleton.
 * It returns null whenever no mutation is selected.
 */
using UnityEngine;

public class CharacterCursor : CursorChanger
{
    [SerializeField]
    private Character character;

    private MutationSelector selector
    {
        get
        {
            return ComponentSingleton<MutationSelector>.Instance;
        }
    }

    protected override Texture2D GetCursor()
    {
        Texture2D result = null;
        if (selector.SelectedMutation != null)
        {
            // CanUseMutation on this character's mutation behaviour decides whether hovering shows
            // the can-mutate or the cannot-mutate texture.
            result = character.Behaviour.Mutation.CanUseMutation(selector.SelectedMutation)
                ? selector.SelectedMutation.CanMutateCursor
                : selector.SelectedMutation.CannotMutateCursor;
        }

        return result;
    }

    public override Texture2D GetDefaultCursor()
    {
        return selector.SelectedMutation == null ? null : selector.SelectedMutation.DefaultCursor;
    }
}
