/*
 * Checks how hover, click and selection change the cursor texture and the character's sprite
 * colour, that a despawned character comes back from the pool white, and that ClickableObject acts
 * on clicks only while active. The mouse handlers are called directly, and the results are read
 * from Cursor.texture and SpriteRenderer.color.
 */
using UnityEngine;
using Xunit;

public class CharacterTest : LevelTest
{
    [Fact]
    public void CursorOverTheCharacterFollowsTheSelectedMutation()
    {
        var clickable = Get<ClickableObject>();
        CursorManager.SetCursor(Level.Tank.DefaultCursor);
        // A cursor goes to CursorManager first, yet a hover with no mutation selected is expected
        // to leave Cursor.texture null.
        clickable.OnMouseEnter();
        Assert.Null(Cursor.texture);
        MutationSelector.Instance.SelectedMutation = Level.Tank;
        clickable.OnMouseEnter();
        Assert.Same(Level.Tank.CanMutateCursor, Cursor.texture);
        clickable.OnMouseExit();
        Assert.Same(Level.Tank.DefaultCursor, Cursor.texture);
        MutationSelector.Instance.SelectedMutation = Level.Spit;
        clickable.OnMouseEnter();
        // With CharacterCursor disabled, the exit is expected to keep the Spit's
        // CannotMutateCursor instead of restoring a default as the earlier exit did.
        Get<CharacterCursor>().enabled = false;
        clickable.OnMouseExit();
        Assert.Same(Level.Spit.CannotMutateCursor, Cursor.texture);
    }

    [Fact]
    public void HoverAndSelectionColorTheSprite()
    {
        var clickable = Get<ClickableObject>();
        clickable.OnMouseEnter();
        Assert.Equal(Get<CharacterHighlight>().Color, Get<SpriteRenderer>().color);
        MutationSelector.Instance.SelectedMutation = Level.Spit;
        clickable.OnMouseEnter();
        Assert.Equal(Color.red, Get<SpriteRenderer>().color);
        // The click selects the character, so the sprite stays green after the exit until DeSelect
        // makes it white.
        clickable.OnMouseUpAsButton();
        clickable.OnMouseExit();
        Assert.Equal(Color.green, Get<SpriteRenderer>().color);
        Get<CharacterHighlight>().DeSelect();
        Assert.Equal(Color.white, Get<SpriteRenderer>().color);
    }

    [Fact]
    public void DespawnedCharacterIsPutBackUnselected()
    {
        Transform spawned = GamePoolManager.Instance.Spawn("Character", null);
        // One frame lets Engine run Awake on the scripts added since the last frame.
        Level.Run(0.05f);
        spawned.GetComponent<CharacterHighlight>().Select();
        GamePoolManager.Instance.Despawn(spawned);
        spawned.GetComponent<CharacterHighlight>().DeHighlight();
        Assert.Equal(Color.white, spawned.GetComponent<SpriteRenderer>().color);
        Assert.Same(spawned, GamePoolManager.Instance.Spawn("Character", null));
    }

    [Fact]
    public void ClickableForwardsSignalsOnlyWhileActive()
    {
        var clickable = Get<ClickableObject>();
        Level.Signal((clickable, "Set Inactive")).Send(null);
        clickable.OnMouseUpAsButton();
        Assert.Equal(Color.white, Get<SpriteRenderer>().color);
        Level.Signal((clickable, "Set Active"), (clickable, "Toggle Activation"), (clickable, "ToggleActivation")).Send(null);
        clickable.OnMouseUpAsButton();
        Assert.Equal(Color.green, Get<SpriteRenderer>().color);
    }
}
