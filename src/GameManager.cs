using UnityEngine;

/// <summary>
/// The sound settings of the running game: gui's toggles write them, AudioPause reads them every frame.
/// </summary>
public class GameManager : MonoBehaviour {
	public static bool isMusicMute;
	public static bool isSoundMute;
}
