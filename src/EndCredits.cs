/*
 * Shows the end credits: plays the end sound, mutes sound effects, shakes the camera, then after
 * 0.2 seconds makes the credits group visible. OnCreate starts the group transparent.
 */
using System.Collections;
using UnityEngine;

public class EndCredits : ComponentSingleton<EndCredits>
{

    [SerializeField]
    private SoundPlayer endSound;

    [SerializeField]
    private CanvasGroup group;

    protected override void OnCreate()
    {
        group.alpha = 0f;
    }

    public void Show()
    {
        StartCoroutine(ShowAsync());
    }

    public IEnumerator ShowAsync()
    {
        endSound.Play();
        SoundManager.SetSfxVolume(0f);
        ComponentSingleton<CameraShaker>.Instance.Shake(Camera.main.transform.position, 1f, 1.5f, 1.5f);
        yield return new WaitForSeconds(0.2f);
        group.alpha = 1;
    }
}
