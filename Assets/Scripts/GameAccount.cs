using UnityEngine;

/// <summary>
/// Game accounts enum
/// </summary>
public enum GameAccount
{
    /// <summary>
    /// Values follow declaration order starting at 0, so reordering changes any integer stored for
    /// an account.
    /// </summary>
    SYNELIO,
    NORBEVIO,
    SYNELIO3D,
}
