/*
 * Tints a character's sprite for hover and selection. On hover it uses the disallowed colour when
 * the character cannot use the selected mutation. A selected flag keeps the selected colour after
 * the hover ends. On despawn, ResetCharacterHighlight restores the saved flag and colour.
 */
using UnityEngine;

public class CharacterHighlight : SpriteHighlight, ISelection
{
    [SerializeField]
    private Color disallowedColor;

    [SerializeField]
    private Color selectedColor;

    [SerializeField]
    private Character character;

    private bool selected;

    protected override Color GetColor()
    {
        return !character.Behaviour.Mutation.CanUseMutation(ComponentSingleton<MutationSelector>.Instance.SelectedMutation)
            ? disallowedColor
            : Color;
    }

    public override void DeHighlight()
    {
        // While selected, leaving hover returns to the selected colour instead of the base
        // default.
        if (selected)
        {
            SetColor(selectedColor);
        }
        else
        {
            base.DeHighlight();
        }
    }

    public void Select()
    {
        selected = true;
        SetColor(selectedColor);
    }

    public void DeSelect()
    {
        selected = false;
        SetColor(DefaultColor);
    }

    private void OnDespawned()
    {
        this.Reset<ResetCharacterHighlight, CharacterHighlight>(this);
    }

    public override IResetComponent<BaseComponent> Save()
    {
        var result = new ResetCharacterHighlight();
        result.Save(this);
        return result;
    }

    protected class ResetCharacterHighlight : ResetSpriteHighlight, IResetComponent<CharacterHighlight>
    {
        private bool selected;

        public void Save(CharacterHighlight component)
        {
            base.Save(component);
            selected = component.selected;
        }

        public void Reset(CharacterHighlight component)
        {
            base.Reset(component);
            component.selected = selected;
            // Calling DeHighlight after the flag is restored reapplies the colour that matches it:
            // the selected colour, or the base behaviour.
            component.DeHighlight();
        }
    }
}
