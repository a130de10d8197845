/*
 * Holds the in-game UI that other systems reach through the singleton. It reacts to the pause
 * event by hiding or showing canvases, the pause menu and the cursor. Its hide, show, toggle and
 * visibility calls respect cutscenes: while GameManager reports one, ShowHud and ToggleHud do
 * nothing and SetVisible hides. HideUiForLevelEnd turns off every canvas, clears the cursor and
 * locks camera zoom and scroll.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameHud : ComponentSingleton<GameHud>
{
    public GameObject UiRoot;

    public MutationHud MutationHud;

    public PauseMenu PauseMenu;

    public TimeHud TimeHud;

    public TimerHud TimerHud;

    public ObjectiveHud ObjectiveHud;

    public HealthBar HealthBar;

    public Canvas EditorCanvas;

    public Canvas CutsceneCanvas;

    public Canvas ScreenSpaceCanvas;

    public Canvas WorldSpaceCanvas;

    public Canvas DialoguesCanvas;

    public CanvasScaler CanvasScaler;

    public GameObject[] GuiToHide;

    public CanvasGroup[] CanvasToHide;

    public Text InfoText;

    protected override void OnCreate()
    {
        PauseMenu.SetActive(false);
        InfoText.enabled = false;
        InfoText.text = "";
        GameManager.OnChangePause += OnPause;
    }

    public void OnDestroy()
    {
        if (ApplicationClosing)
        {
            return;
        }

        CursorManager.ShowCursor(true);
        GameManager.OnChangePause -= OnPause;
    }

    public void OnPause(bool paused)
    {
        // SetVisible forces false during a cutscene, so unpausing in a cutscene keeps these
        // canvases off.
        SetVisible(!paused, false);
        CutsceneCanvas.enabled = !paused;
        PauseMenu.ShowPause(paused);
        MutationHud.UpdateCursor();
        DialoguesCanvas.enabled = !paused;

        if (paused)
        {
            CursorManager.ShowCursor(true);
        }
        else
        {
            // On unpause the cursor returns only outside cutscenes.
            CursorManager.ShowCursor(!GameManager.InCutscene());
        }
    }

    public void PrepareLevelEnd()
    {
        MutationHud.UpdateCursor();
        ComponentSingleton<CameraShaker>.Instance.Stop();
    }

    public void HideUiForLevelEnd()
    {
        PrepareLevelEnd();
        HideHud();
        ComponentSingleton<TooltipManager>.Instance.Canvas.enabled = false;
        CutsceneCanvas.enabled = false;
        ScreenSpaceCanvas.enabled = false;
        DialoguesCanvas.enabled = false;
        WorldSpaceCanvas.enabled = false;
        CursorManager.SetCursor(null);
        CursorManager.ShowCursor(true);
        ComponentSingleton<CameraZoom>.Instance.AllowZooming = false;
        ComponentSingleton<CameraScroll>.Instance.AllowScrolling = false;
    }

    public void HideHud()
    {
        // ShowHud shows TimeHud, MutationHud and ObjectiveHud again, but not TimerHud or
        // HealthBar.
        TimerHud.Hide();
        HealthBar.Hide();
        TimeHud.Hide();
        MutationHud.Hide();
        ObjectiveHud.Hide();
        ScreenSpaceCanvas.enabled = false;
        WorldSpaceCanvas.enabled = false;
    }

    public void ShowHud()
    {
        if (GameManager.InCutscene())
        {
            return;
        }
        TimeHud.Show();
        MutationHud.Show();
        ObjectiveHud.Show();
        ScreenSpaceCanvas.enabled = true;
        WorldSpaceCanvas.enabled = true;
    }

    public void ToggleHud()
    {
        if (GameManager.InCutscene())
        {
            return;
        }
    	Canvas[] uiElements = UiRoot.GetComponentsInChildren<Canvas>();
    	bool visibility = false;
    	// Each child canvas is flipped on its own, and visibility ends as the state of the last
    	// one flipped, which then drives the other canvases. With no child canvases it stays
    	// false.
    	foreach (Canvas uiElement in uiElements)
    	{
    		uiElement.enabled = !uiElement.enabled;
    		visibility = uiElement.enabled;
    	}

        ComponentSingleton<TooltipManager>.Instance.Canvas.enabled = visibility;
        EditorCanvas.enabled = visibility;
        ScreenSpaceCanvas.enabled = visibility;
        WorldSpaceCanvas.enabled = visibility;
    	ComponentSingleton<CharacterSelectionManager>.Instance.ShowSelection(visibility);
    }

    public void SetInfoText(string text)
    {
        // InfoText starts disabled and empty in OnCreate and is enabled on first use.
        InfoText.enabled = true;
        InfoText.text = text;
    }

    public void SetVisible(bool visible, bool hideHud)
    {
        if (GameManager.InCutscene())
        {
            visible = false;
        }
        if (hideHud)
        {
            // Only with hideHud are the CanvasToHide groups faded through alpha; otherwise their
            // alpha is left as is.
            foreach (CanvasGroup canvasGroup in CanvasToHide)
            {
                canvasGroup.alpha = visible ? 1 : 0;
            }
        }

        ComponentSingleton<TooltipManager>.Instance.Canvas.enabled = visible;
        ScreenSpaceCanvas.enabled = visible;
        WorldSpaceCanvas.enabled = visible;
        ComponentSingleton<CharacterSelectionManager>.Instance.ShowSelection(visible);
    }
}
