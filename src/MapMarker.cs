using UnityEngine;

/// <summary>
/// Minimap marker of an enemy on the ground. DetectEnemyScript hides it in flight, shows it again
/// on the ground and sets isActive on the shared instance; the minimap itself is drawn elsewhere.
/// </summary>
public class MapMarker : MonoBehaviour
{
    public static MapMarker MapMIns;
    public bool isActive;
    /// <summary>
    /// DetectEnemyScript hides the ground markers in flight only while this equals 1.
    /// </summary>
    public int GroundMarkeNotAppear;

    void Start()
    {
        MapMIns = this;
    }
}
