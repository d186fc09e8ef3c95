using UnityEngine;

/// <summary>
/// Brake zone for AI Controllers.
/// </summary>
[AddComponentMenu("BoneCracker Games/Realistic Car Controller/AI/RCC AI Brake Zone")]
public class RCC_AIBrakeZone : MonoBehaviour {

    public float targetSpeed = 50f;

}
