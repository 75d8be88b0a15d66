using UnityEngine;

/// <summary>
/// Shared scratch values between the UI handlers.
/// </summary>
public class TempVal
{
    /// <summary>
    /// The eye object of the chef whose own panel is open; null when none is.
    /// </summary>
    public static GameObject m_objChef;
}
