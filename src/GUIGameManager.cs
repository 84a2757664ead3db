using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Game scene's interface. fadeIn covers the screen, and the tutorial clears it when closed.
/// </summary>
public class GUIGameManager : MonoBehaviour {

	public Image fadeIn;
}
