/*
 * Settings for one IngameText play: placement, style, delay, duration, colour, despawn and
 * animation. Color.clear serves as the DontChangeColor marker, so passing it leaves the text
 * colour unchanged.
 */
using UnityEngine;
public class TextParameters
{
    public int FontSize = 24;

    public Transform Target;

    public Vector3 Position;

    public Vector3 Offset;

    public FontStyle FontStyle;

    public float Delay;

    public float Duration = 5f;

    public Color Color = NeutralColor;

    public bool DespawnOnComplete;

    public IngameText.AnimationType Animation;

    public static Color DontChangeColor = Color.clear;

    public static Color NeutralColor = Color.gray;

    public static Color PositiveColor = Color.green;

    public static Color NegativeColor = Color.red;
}
