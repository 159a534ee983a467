using UnityEngine;

/// <summary>
/// Keeps this object's world rotation fixed while its parent turns.
/// </summary>
public class fixed_child : MonoBehaviour
{
    Quaternion rotation;

    void Awake()
    {
        // Captured once in Awake, so the rotation at load time is the one held.
        rotation = transform.rotation;
    }

    void LateUpdate()
    {
        // Done in LateUpdate so it overrides any rotation applied to the parent earlier in the
        // frame.
        transform.rotation = rotation;
    }
}
