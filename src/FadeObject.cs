using UnityEngine;

/// <summary>
/// Fades a tutorial text or cue; TutorialOne holds two of these and calls nothing on them.
/// </summary>
public class FadeObject : MonoBehaviour {
}
