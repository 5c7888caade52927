using UnityEngine;

/// <summary>
/// isFlipColliderClicked is static, so all instances share one flag.
/// </summary>
public class CamerRunnerScript : MonoBehaviour {

	public Transform player;

	//whether we commit a flip in endless runner mode
	public static bool isFlipColliderClicked = false;

	private MainSceneController mainscene = new MainSceneController();
	private float timer = 8.0f;

	// Use this for initialization
	void Start () {
	}
	
	void FixedUpdate () {

	}
}
