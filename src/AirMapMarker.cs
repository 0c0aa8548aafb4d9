using UnityEngine;

/// <summary>
/// Minimap marker of an enemy seen from the air. DetectEnemyScript enables it per enemy two
/// seconds into flight; the minimap itself is drawn elsewhere.
/// </summary>
public class AirMapMarker : MonoBehaviour
{
}
