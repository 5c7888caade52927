/*
 * On collision with an object named JumpTrigger, sets the animator's JumpDown bool to true.
 */
using UnityEngine;

public class AnimTriggers : MonoBehaviour {
	private Animator animator;

	// Use this for initialization
	void Start () {
		animator = gameObject.GetComponent<Animator>();
	}
	
	void OnCollisionEnter(Collision col){

		if(col.gameObject.name == "JumpTrigger"){
			animator.SetBool("JumpDown",true);
		}
	}
}
