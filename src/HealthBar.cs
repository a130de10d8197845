/*
 * Singleton health bar that shows one registered Health at a time. Register rejects null or a
 * second registration and copies max and current HP into two sliders. Each health change then
 * tweens the main slider quickly and the drain slider after a delay, so the drain bar trails the
 * loss. Show and Hide play animator states and track IsActive.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class HealthBar : ComponentSingleton<HealthBar>, IUiActivable
{
    [SerializeField]
    private float consumeDuration = 0.25f;

    [SerializeField]
    private float drainDuration = 0.15f;

    [SerializeField]
    private float drainDelay = 0.25f;

    [SerializeField]
    private CanvasGroup group;

    [SerializeField]
    private Slider mainSlider;

    [SerializeField]
    private Slider drainSlider;

    [SerializeField]
    private Animator animator;

    private Health currentHealth;

    private Tweener mainTween;

    private Tweener drainTween;

    public bool IsActive
    {
        get;
        private set;
    }

    protected override void OnAwake()
    {
        // IsActive is set first so that Hide(false) passes its check and plays SetHidden at
        // startup.
        IsActive = true;
        Hide(false);
    }

    public void Register(Health health)
    {
        if (currentHealth != null)
        {
            Debug.LogWarning("HealthBar: Cannot register health, another is already register, unregister the other first");
            return;
        }
        if (health == null)
        {
            Debug.LogWarning("HealthBar: Cannot register null health");
            return;
        }

        currentHealth = health;
        currentHealth.OnHealthChanged += UpdateBar;
        drainSlider.maxValue = mainSlider.maxValue = currentHealth.MaxHp;
        drainSlider.value = mainSlider.value = currentHealth.Hp;
    }

    public void Unregister(Health health)
    {
        // A coroutine cannot start on an inactive object, so an inactive bar unregisters at once.
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(UnregisterAfterFrame(health));
        }
        else
        {
            UnregisterHealth(health);
        }
    }

    private System.Collections.IEnumerator UnregisterAfterFrame(Health health)
    {
        if (health == null)
        {
            yield break;
        }
        if (currentHealth == health)
        {
            // Freed now so another health can register in this frame; this one reaches the bar
            // until the frame ends.
            currentHealth = null;
            yield return Wait.ForEndOfFrame;
            health.OnHealthChanged -= UpdateBar;
            yield break;
        }
        // A health that is not current waits a frame and then goes through UnregisterHealth, which
        // logs a warning if it still does not match.
        yield return Wait.ForEndOfFrame;
        UnregisterHealth(health);
    }

    private void UnregisterHealth(Health health)
    {
        if (currentHealth == health)
        {
            currentHealth.OnHealthChanged -= UpdateBar;
            currentHealth = null;
        }
        else
        {
            Debug.LogWarning("HealthBar: Cannot unregister health, wrong reference supplied");
        }
    }

    private void UpdateBar(float previousHp, float currentHp, DamageType dmgType)
    {
        // Running tweens are killed first so a new change starts from the sliders' current values.
        // Example: with drainDelay 0.25 and drainDuration 0.15, the drain slider starts moving
        // 0.25 s after a hit and reaches the new HP 0.4 s after it.
        mainTween.Kill();
        drainTween.Kill();

        mainTween = DOTween.To(() => mainSlider.value, x => mainSlider.value = x, currentHp, consumeDuration);
        drainTween = DOTween.To(() => drainSlider.value, x => drainSlider.value = x, currentHp, drainDuration).SetDelay(drainDelay);
    }

    public void Show()
    {
        group.alpha = 1;
        if (!IsActive)
        {
            animator.Play("Show");
            IsActive = true;
        }
    }

    public void Hide()
    {
        Hide(true);
    }

    public void Hide(bool animate)
    {
        if (IsActive)
        {
            animator.Play(animate ? "Hide" : "SetHidden");
            IsActive = false;
        }
    }

    public void OnDestroy()
    {
        StopAllCoroutines();
    }
}
