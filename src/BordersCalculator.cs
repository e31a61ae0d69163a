/*
 * Tracks the world-space edges of the main camera's view in shared static fields and wraps any
 * object passed to EnableBorders to the opposite edge.
 */
using UnityEngine;

[System.Serializable]
public class BordersCalculator : MonoBehaviour{

	[System.NonSerialized]	
	public static float leftmost;
	[System.NonSerialized]	
	public static float rightmost;
	[System.NonSerialized]	
	public static float topmost;
	[System.NonSerialized]	
	public static float bottommost;

	public virtual void Start(){

	}

	public virtual void Update(){

		// Screen point (0,0) is the bottom-left corner, so it supplies both leftmost x and
		// bottommost y; until the first Update runs, all four edges are zero.
		leftmost = (Camera.main.ScreenToWorldPoint(new Vector3(0,0,0))).x;
		rightmost = (Camera.main.ScreenToWorldPoint(new Vector3(Screen.width,0,0))).x;
		bottommost = (Camera.main.ScreenToWorldPoint(new Vector3(0,0,0))).y;
		topmost = (Camera.main.ScreenToWorldPoint(new Vector3(0,Screen.height,0))).y;

	}

	/// <summary>
	/// An object past the left edge lands exactly on rightmost, which is not greater than
	/// rightmost, so the next check leaves it there.
	/// </summary>
	public static void EnableBorders(Transform @object){

		if(@object.position.x < leftmost){
			var home = @object.position;
			home.x = rightmost;
			@object.position = home;
		}

		if(@object.position.x > rightmost){
			var away = @object.position;
			away.x = leftmost;
			@object.position = away;
		}

		if (@object.position.y > topmost){
			var up = @object.position;
			up.y = bottommost;
			@object.position = up;
		}


		if(@object.position.y < bottommost){
			var down = @object.position;
			down.y = topmost;
			@object.position = down;
		}

	}

}
