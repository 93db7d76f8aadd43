/* Name of original file: ObstacleCollision.cs
 * Date it was created: 2-22-2019
 * Date Modified: N/A
 * Description of purpose: This script is used to contain the code for collisions. This file is only for an obstacle, so 
 *     when the obstacle hits something it plays an explosion effect and sound, and is destroyed.
 */

using UnityEngine;

public class ObstacleCollison : MonoBehaviour
{
	// Variables that are globally available.
	public GameObject explosion;
	
    /* Name of original function: OnCollisionEnter
     * Date it was created: 2-23-2019
     * Date Modified: 2-25-2019
     * Description of purpose: Handles the collision of the obstacle with another object, the obstacle is destroyed with an explosion.
     * Input: Explosion prefab.
     * Output: Returns nothing.
     * Preconditions: There has to be another object to collide with.
     * Postconditions: Destroys the object that has hit.
     */
    void OnCollisionEnter()
    {
		// Destroy is deferred to the end of the frame, so the explosion and sound calls below
		// still run. The sound plays at this point on its own, as this obstacle is removed that same frame.
		Destroy(gameObject);
		GameObject explodeObject = Instantiate(explosion, transform.position, transform.rotation);
		AudioSource.PlayClipAtPoint(GetComponent<AudioSource>().clip, transform.position);
		// The explosion effect is removed after 3 seconds.
		Destroy(explodeObject, 3f);
	}
}
