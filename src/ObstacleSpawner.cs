/* Name of original file: ObstacleSpawner.cs
 * Date it was created: 2-21-2019
 * Date Modified: 2-24-2019, 2-25-2019, 2-28-2019
 * Description of purpose: This script spawns obstacles at a fixed interval and launches them.
 */

using UnityEngine;

/// <summary>
/// Fires a copy of the prefab every launchDelay seconds. The prefab must have a Rigidbody.
/// </summary>
public class ObstacleSpawner : MonoBehaviour 
{
	// Variables that are used globally for limiting the spawning of an obstacle.
	public float launchDelay;
	public float launchForce;
	public GameObject prefab;
	float lastObstacleLaunch;

    /* Name of original function: Start
     * Date it was created: 2-22-2019
     * Date Modified: 2-25-2019
     * Description of purpose: Unused method.
     */
    void Start() 
	{

	}

    /* Name of original function: Update
     * Date it was created: 2-22-2019
     * Date Modified: 2-25-2019
     * Description of purpose: This function is called every frame, it has a timer as well. It is used to transition from spawning
     *     an obstacle to reseting the timer and allowing the obstacle to spawn again.
     * Input: Last obstacle launch, launch delay.
     * Output: Doesn't return anything.
     * Preconditions: The object has to have transform mode which means that it stays where it is placed.
     * Postconditions: Obstacle is launched from the origin, spawns an object.
     */
    void Update() 
	{
		// lastObstacleLaunch starts at 0, so the first launch happens once Time.time reaches
		// launchDelay. A launchDelay of 0 or below launches every frame.
		if(lastObstacleLaunch + launchDelay <= Time.time) 
		{
			LaunchObstacle();
		}
	}

    /* Name of original function: LaunchObstacle
     * Date it was created: 2-22-2019
     * Date Modified: 2-24-2019
     * Description of purpose: Specifies what the obstacle will spawn in, also, controls the speed and direction of the obstacles.
     * Input: transform.position, transform.rotation, launchForce.
     * Output: Doesn't return anything.
     * Preconditions: The object has to have transform mode which means that it stays where it is placed. 
     * Postconditions: Obstacle is launched from the origin, spawns an object.
     */
    void LaunchObstacle() 
	{
		var clone = Instantiate(prefab, transform.position, transform.rotation);
		var rb = clone.GetComponent<Rigidbody>();
		// transform.right is in world space, so it is applied as a world-space force. It is a single
		// force impulse in the default force mode, applied once.
		rb.AddForce(transform.right * launchForce);

		// Timing is measured from the actual launch, so a long frame shifts every later launch.
		lastObstacleLaunch = Time.time;
	}
}
