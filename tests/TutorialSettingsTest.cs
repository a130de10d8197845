/*
 * Checks that opening the tutorial in the editor strips its key prefix once, so a second call
 * changes nothing.
 */
using Framework.Levels;
using Xunit;

public class TutorialSettingsTest : LevelTest
{
    [Fact]
    public void EditorOpenStripsTheTutorialsPrefixOnce()
    {
        TutorialSettings tutorial = Level.Tutorial;
        tutorial.OnEditorOpen();
        tutorial.OnEditorOpen();
        Assert.Equal("Intro/Title", tutorial.Title.Key);
        // The first page's title key is empty.
        Assert.Equal(("", "Intro/Page1"), (tutorial.Pages[0].Title.Key, tutorial.Pages[0].Text.Key));
        Assert.Equal(("Intro/Page2/Title", "Intro/Page2"), (tutorial.Pages[1].Title.Key, tutorial.Pages[1].Text.Key));
        // The tutorial's TutorialLoader is active after opening.
        Assert.True(tutorial.GetComponent<TutorialLoader>().IsActive);
    }
}
