/* Name of original file: ShipMovement.cs
 * Date it was created: 2-21-2019
 * Date Modified: 2-25-2019 and 2-28-2019
 * Description of purpose: This script controls the ship movement. Obstacles spawn off to the side of the screen and when 
 *     you hit them the ship instantly go back to where it was initially spawned in at.
 */

using UnityEngine;

/// <summary>
/// The ship flies on one initial push. On any collision it explodes, resets to its spawn point and
/// is launched again.
/// </summary>
public class ShipMovement : MonoBehaviour 
{
    // Variables which are globally visable through the file.
    public float initialThrust = 10.0f;
	public Rigidbody rb;
    public float currentSpeed;
    public float maxSpeed = 10.0f;
    Vector3 startVector;
    public GameObject explosion;
    public GameObject teleport;
    public AudioSource explosionSound;
    public AudioSource electricitySound;

    /* Name of original function: Start
     * Date it was created: 2-23-2019
     * Date Modified: 2-28-2019
     * Description of purpose: This function is called at the beginning of the scene. It calls the force function.
     * Input: No inputs.
     * Output: This function doesn't return a value, just applies force to our object.
     * Preconditions: Object has to have a rigidbody.
     * Postconditions: Applies force to our ship when the game starts.
     */
    void Start() 
	{
		rb = GetComponent<Rigidbody>();
        startVector = transform.position;
		InitialForce();
	}

    // Unused Update function.
    void Update() 
    {
	}

    /* Name of original function: OnCollisionEnter
     * Date it was created: 2-24-2019
     * Date Modified: 2-25-2019 and 2-28-2019
     * Description of purpose: When the ship hits an obstacle it instantly will go back to its initial spawned in location
     *     and start to line up with the target. Fixes bug when ship hits wall. 
     * Input: Vector3.zero, Quaternion.identity, startVector.
     * Output: Doesn't return anything, but changes location of ship.
     * Preconditions: There has to be a ship.
     * Postconditions: Need to InitalForce() after the ship spawns, or it won't run. Ship velocity is zero, so it doesn't
     *     launch off into space, angular velocity is zero so it doesn't spin in space. position of the ship is start vector, so it goes back to initial velocity. 
     */
	void OnCollisionEnter(Collision collision) 
	{
        // Any collision at all triggers the explosion and reset, not just obstacles.
        GameObject explodeObject = Instantiate(explosion, transform.position, transform.rotation);
        explosionSound.Play();
        Destroy(explodeObject, 3f);
        // Velocity, spin and rotation are cleared before teleporting so the relaunch starts from
        // rest, facing the same way as at spawn.
        rb.velocity = Vector3.zero;
        rb.angularVelocity = Vector3.zero;
        transform.rotation = Quaternion.identity;
        // startVector is stored in Start, so every collision returns the ship to its original
        // spawn point. Rotation resets to identity, not to its starting rotation.
        transform.position = startVector;
        
        GameObject teleportEffect = Instantiate(teleport, transform.position, transform.rotation);
        electricitySound.Play();
        Destroy(teleportEffect, 1f);
        // The thrust is a single force applied once. Without calling it again, the ship would stay
        // still after a reset.
        InitialForce();
	}

    /* Name of original function: InitialForce
     * Date it was created: 2-24-2019
     * Date Modified: N/A
     * Description of purpose: This function contains the code to push the ship forward.
     * Input: Vector3.up, initialThrust
     * Output: Doesn't return anything, but moves the ship because of AddRelativeForce.
     * Preconditions: There has to be a ship. Ship must exist.
     * Postconditions: Applies force to our ship.
     */
    void InitialForce()
	{
        // Local up is the ship's forward direction. This uses the default force mode, so the
        // launch speed is initialThrust times the physics step divided by the mass.
        rb.AddRelativeForce(Vector3.up * initialThrust);
    } 
}
