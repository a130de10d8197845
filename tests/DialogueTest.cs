/*
 * Checks a pooled dialogue bubble: the text and sound parameter it gets, that it keeps its offset
 * from its speaker, hides after its duration and goes back to the pool, and that a newer bubble or
 * the speaker's death hides the earlier one.
 */
using TMPro;
using UnityEngine;
using Xunit;

public class DialogueTest : LevelTest
{
    private Dialogue Say()
    {
        var dialogue = GamePoolManager.Instance.Spawn("Dialogue", null).GetComponent<Dialogue>();
        dialogue.SetText(new LocalizableString { Key = "Dialogues/Greeting" }, 2);
        dialogue.Show(Get<Patroller>(), new Vector3(0, 1), Voice.High);
        return dialogue;
    }

    [Fact]
    public void BubbleFollowsItsSpeakerAndHidesAfterItsDuration()
    {
        Dialogue dialogue = Say();
        Assert.Equal("Hello there", dialogue.GetComponent<TextMeshProUGUI>().text);
        Assert.Equal(2, dialogue.GetComponent<SoundEventPlayer>().GetParam("TalkSelect"));
        Assert.Same(dialogue, Get<Patroller>().CurrentDialogue);
        // Moving the character to (3, 0) is expected to carry the bubble to (3, 1), that position
        // plus the (0, 1) offset given to Show.
        Level.Character.transform.position = new Vector3(3, 0);
        Level.Run(1f);
        Assert.Equal(new Vector3(3, 1), dialogue.transform.position);
        dialogue.Show();
        // Only the Show trigger is expected 2.5 s after the first Show and 1.5 s after the second,
        // and the Hide trigger by 3 s.
        Level.Run(1.5f);
        Assert.Equal(new[] { "Show" }, dialogue.GetComponent<Animator>().triggers);
        Level.Run(0.5f);
        Assert.Contains("Hide", dialogue.GetComponent<Animator>().triggers);
        Assert.True(!dialogue.GetComponent<AudioSource>().isPlaying && Get<Patroller>().CurrentDialogue == null);
        dialogue.Despawn();
        Assert.Same(dialogue.transform, GamePoolManager.Instance.Spawn("Dialogue", null));
    }

    [Fact]
    public void NewBubbleOrDeathHidesTheOldOne()
    {
        Dialogue first = Say();
        Dialogue second = Say();
        Assert.Contains("Hide", first.GetComponent<Animator>().triggers);
        Assert.Same(second, Get<Patroller>().CurrentDialogue);
        Level.Character.Components.Health.Damage(100, DamageType.Normal);
        Level.Run(0.05f);
        Assert.Contains("Hide", second.GetComponent<Animator>().triggers);
    }
}
