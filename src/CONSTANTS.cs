using UnityEngine;

/// <summary>
/// Act as constant variables holder, each corresponds to one object speed that will be used in the program.
/// </summary>

public class CONSTANTS : MonoBehaviour {

	/// <summary>
	/// Distances per call, not per second: coins apply PLATFORM_SPEED each frame, the buzzsaw its
	/// speed each physics step.
	/// </summary>
	public static float LAVA_FIRE_SPEED = 0.25f;
	public static float CLOUDS_BACK_SPEED = 0.025f;
	public static float CLOUDS_FRONT_SPEED = 0.045f;
	public static float BUILDINGS_SPEED = 0.1f;
	public static float TRIPOD_SPEED = 0.1f;
	public static float PLATFORM_SPEED = 0.35f;
	public static float ANIMATED_ALIEN_SPEED = 0.1f;
	public static float ENEMY_ROBOT_SPEED = 0.05f;
	public static float ENEMY_BUZZSAW_SPEED = 0.1f;
	public static float COINS_SPEED = 0.35f;
	public static float ROCKET_SPEED = 1.1f;

}
