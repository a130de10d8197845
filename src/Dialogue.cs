/*
 * Speech bubble that follows a speaking patroller on the dialogues canvas. Show links it to the
 * patroller and records it in a static map that holds one bubble per speaker transform, replacing
 * any current one. It then positions the bubble with an offset, plays a voice sound and arms a
 * timer that hides it after the set duration. The bubble also hides when the speaker's health
 * reports death.
 */
using DG.Tweening;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using Object = UnityEngine.Object;

public class Dialogue : BaseComponent
{
    [SerializeField]
    private TextMeshProUGUI text;

    [SerializeField]
    private Animator animator;

    [SerializeField]
    private SoundEventPlayer sound;

    private float duration;

    private Health parentHealth;

    private Transform parentTransform;

    private Tween timer;

    private Patroller currentPatroller;

    private static readonly Dictionary<Transform, Dialogue> Talking = new Dictionary<Transform, Dialogue>();

    /// <summary>
    /// The static constructor subscribes once, so every scene load empties the map.
    /// </summary>
    static Dialogue()
    {
        SceneLoader.OnLoadScene += ClearTalking;
    }

    private static void ClearTalking()
    {
        Talking.Clear();
    }

    public void SetText(LocalizableString dialogueText, float dialogueDuration)
    {
        text.text = dialogueText.Content;
        duration = dialogueDuration;
    }

    public void Show(Patroller patroller, Vector3 offset, Voice voice)
    {
        currentPatroller = patroller;
        currentPatroller.CurrentDialogue = this;
        parentTransform = patroller.Root.transform;
        parentHealth = patroller.Character.Components.Health;
        if (Talking.ContainsKey(parentTransform))
        {
            // Hiding the previous bubble removes its key; without that, Dictionary.Add below would
            // throw on a duplicate key.
            Talking[parentTransform].Hide();
        }
        Talking.Add(parentTransform, this);
        transform.SetParent(ComponentSingleton<GameHud>.Instance.DialoguesCanvas.transform);
        // SetParent keeps world scale by adjusting local scale, so local scale is reset to one
        // under the canvas.
        transform.localScale = Vector3.one;
        transform.position = parentTransform.position + offset;
        gameObject.Follow(parentTransform);
        sound.PlayWithParam("TalkSelect", (int)voice);
        Show();
    }

    public void LateUpdate()
    {
        if (parentHealth != null && parentHealth.IsDead)
        {
            Hide();
        }
    }

    public void Show()
    {
        // Killing the old timer restarts the countdown when Show is called again on a visible
        // bubble.
        timer.Kill();
        timer = Timer.DelayedCall(duration, Hide);
        animator.SetTrigger("Show");
    }

    public void Hide()
    {
        // Hide can run more than once (timer, death, replacement); the checks keep later calls
        // from failing on the dictionary or clearing a newer bubble from the speaker.
        if (currentPatroller.CurrentDialogue == this)
        {
            currentPatroller.CurrentDialogue = null;
        }
        if (parentTransform != null && Talking.ContainsKey(parentTransform))
        {
            Talking.Remove(parentTransform);
        }
        parentTransform = null;
        parentHealth = null;
        if (animator.enabled)
        {
            animator.SetTrigger("Hide");
        }
        sound.Stop();
    }

    public void Despawn()
    {
        timer.Kill();
        ComponentSingleton<GamePoolManager>.Instance.Despawn(transform);
    }

    public void OnDestroy()
    {
        timer.Kill();
    }
}
