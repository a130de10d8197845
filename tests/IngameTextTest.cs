/*
 * Tests the floating texts that IngameText places on the HUD's screen-space canvas: a delayed
 * unlock message and signed DNA mutation amounts. Each test checks text, colour and animator
 * state, advancing time with Level.Run until the object is disabled or deactivated.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class IngameTextTest : LevelTest
{
    [Fact]
    public void UnlockTextShowsAfterItsDelayOnUnscaledTimeThenIsDespawned()
    {
        // The text still appears on schedule with time scale 0, so its delay runs on unscaled
        // time.
        Time.timeScale = 0;
        Level.Character.transform.position = new Vector3(2, 2);
        // An empty message creates nothing; Assert.Single below finds only the second call's
        // object.
        IngameText.ShowUnlockText("", 0, Level.Character.transform, default(Vector2));
        IngameText.ShowUnlockText("Unlocked {0}", 0.5f, Level.Character.transform, new Vector2(0, 1), "Tank");
        IngameText ingameText = Assert.Single(GameHud.Instance.ScreenSpaceCanvas.gameObject.GetComponentsInChildren<IngameText>());
        Text text = ingameText.GetComponent<Text>();
        Assert.Equal(("Unlocked Tank", Color.green), (text.text, text.color));
        // At 0.45 s of the 0.5 s delay the text is still hidden; 0.05 s more shows it.
        Level.Run(0.45f);
        Assert.False(text.enabled);
        Level.Run(0.05f);
        Assert.Equal((true, "ShowRewardText"), (text.enabled, ingameText.GetComponent<Animator>().state));
        // Character position (2, 2) plus offset (0, 1) gives (2, 3).
        Assert.Equal(new Vector3(2, 3), ingameText.transform.position);
        Level.Run(4f);
        // When despawned, the object is deactivated and reset to empty text, size 30 and bold.
        Assert.Equal((false, "", false, 30, FontStyle.Bold), (ingameText.gameObject.activeSelf, text.text, text.enabled, text.fontSize, text.fontStyle));
    }

    [Fact]
    public void MutationCostTextsShowTheirSignUntilHidden()
    {
        Transform target = Level.Character.transform;
        // A zero amount returns null and shows no text.
        Assert.Null(IngameText.ShowMutationText(0, target));
        Text gain = IngameText.ShowMutationText(5, target).GetComponent<Text>();
        Text cost = IngameText.ShowMutationText(-3, target).GetComponent<Text>();
        Assert.Equal(("+5 DNA", Color.green, "-3 DNA", Color.red), (gain.text, gain.color, cost.text, cost.color));
        // After 5 s the gain text is still shown, since only hiding ends it.
        Level.Run(5f);
        Assert.Equal("ShowMutationText", gain.GetComponent<Animator>().state);
        gain.GetComponent<IngameText>().HideMutationText(target);
        // 0.2 s after hiding the object is still active; by 0.25 s it is deactivated.
        Level.Run(0.2f);
        Assert.Equal(("HideMutationText", Color.green, true), (gain.GetComponent<Animator>().state, gain.color, gain.gameObject.activeSelf));
        Level.Run(0.05f);
        Assert.False(gain.gameObject.activeSelf);
    }
}
