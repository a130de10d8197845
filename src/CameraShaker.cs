/*
 * Shake records an origin and its settings. Each Update then lowers remaining by the frame time
 * and places Camera.main strength away from origin, circling frequency times a second, and puts it
 * back on origin once time runs out. Stop ends a running shake early and restores origin.
 */
using System;
using UnityEngine;

/// <summary>
/// Shakes the main camera about a position for a while, then puts it back there.
/// </summary>
public class CameraShaker : ComponentSingleton<CameraShaker>
{
    private Vector3 origin;

    private float remaining;

    private float strength;

    private float frequency;

    public void Shake(Vector3 position, float duration, float strength, float frequency)
    {
        origin = position;
        remaining = duration;
        this.strength = strength;
        this.frequency = frequency;
    }

    public void Stop()
    {
        if (remaining > 0)
        {
            remaining = 0;
            Camera.main.transform.position = origin;
        }
    }

    private void Update()
    {
        if (remaining > 0)
        {
            remaining -= Time.deltaTime;
            // With frequency 2 and 0.25 seconds left, phase is π, which puts the camera strength
            // below origin.
            float phase = remaining * frequency * 2 * MathF.PI;
            Camera.main.transform.position = remaining > 0
                ? origin + new Vector3(strength * MathF.Sin(phase), strength * MathF.Cos(phase))
                : origin;
        }
    }
}
