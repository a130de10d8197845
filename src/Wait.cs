using UnityEngine;

/// <summary>
/// Shared yield instructions, so coroutines don't make a new one at each wait.
/// </summary>
public static class Wait
{
    public static readonly WaitForSeconds ForOneSecond = new WaitForSeconds(1f);

    public static readonly WaitForEndOfFrame ForEndOfFrame = new WaitForEndOfFrame();
}
