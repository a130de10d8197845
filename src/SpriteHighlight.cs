using UnityEngine;

/// <summary>
/// Tints a sprite with the highlight color while highlighted, and back to its color at Awake.
/// </summary>
public class SpriteHighlight : BaseComponent
{
    [SerializeField]
    private SpriteRenderer spriteRenderer;

    [SerializeField]
    private Color color;

    public Color Color
    {
        get
        {
            return color;
        }
    }

    public Color DefaultColor
    {
        get;
        private set;
    }

    private void Awake()
    {
        DefaultColor = spriteRenderer.color;
    }

    protected void SetColor(Color value)
    {
        spriteRenderer.color = value;
    }

    protected virtual Color GetColor()
    {
        return Color;
    }

    public void Highlight()
    {
        SetColor(GetColor());
    }

    public virtual void DeHighlight()
    {
        SetColor(DefaultColor);
    }

    /// <summary>
    /// Adds the sprite's color to the saved state.
    /// </summary>
    protected class ResetSpriteHighlight : ResetBaseComponent, IResetComponent<SpriteHighlight>
    {
        private Color color;

        public void Save(SpriteHighlight component)
        {
            base.Save(component);
            color = component.spriteRenderer.color;
        }

        public void Reset(SpriteHighlight component)
        {
            base.Reset(component);
            component.SetColor(color);
        }
    }
}
