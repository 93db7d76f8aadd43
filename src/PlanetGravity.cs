/* Name of original file: PlanetGravity.cs
 * Date it was created: 2-22-2019
 * Date Modified: N/A
 * Description of purpose: This script is used to create the trigger sphere around the planet which emmits a gravitational pull.
 *     As well as fix up the audio for the gravitational pull.
 */

using UnityEngine;

/// <summary>
/// Planet trigger zone that pulls the ship toward its centre while the ship is inside.
/// </summary>
public class PlanetGravity : MonoBehaviour 
{
	public bool isInfluenced;
	public GameManager gm;
    
    // Variables we only want to be seen by the script.
	GameObject ship;
	public float pullStrength;
	public AudioSource audio;
    
    /* Name of original function: Start
     * Date it was created: 2-28-2019
     * Date Modified: 2-28-2019
     * Description of purpose: Finds important objects at the beginning of the start of the game.
     * Input: PlanetGravity object.
     * Output: This function does not return anything, but initializes some variables.
     * Preconditions: There has to be an object named Ship and a GameManager object has to exist.
     * Postconditions: This is ran once at the beginning, ship and game manager are set to objects in the game.
     */
	void Start () 
	{
		ship = GameObject.Find("Ship");
		gm = FindObjectOfType<GameManager>();
		// This declares a new local variable, so the audio field keeps whatever the inspector
		// assigned.
		AudioSource audio = GetComponent<AudioSource>();
	}
    
    /* Name of original function: Update
     * Date it was created: 2-22-2019
     * Date Modified: 2-25-2019
     * Description of purpose: This function is called once per frame. It is used to control when audio is played, as well as
     *     when the power of the gravity happens.
     * Input: Sound audio source object being played at certain intervals of time.
     * Output: Doesn't return anything, but outputs audio.
     * Preconditions: There has to be objects of type AudioSource.
     * Postconditions: Audio is played or turned off.
     */
	void Update () 
	{
		// Gravity only acts while the ship is inside this trigger and the game is not paused.
		if(isInfluenced == true && gm.isPaused == false)
		{
			Vector3 heading = ship.transform.position - transform.position;
			// The heading is turned into the ship's local space to match AddRelativeForce. The
			// negated pull points from the ship toward the planet with a fixed strength, whatever
			// the distance.
			heading = ship.transform.InverseTransformDirection(heading);
			Rigidbody rb = ship.GetComponent<Rigidbody>();
			// The force is applied in Update, so it is scaled by the frame's share of a physics step
			// and the total pull does not depend on frame rate.
			rb.AddRelativeForce(heading.normalized * (-pullStrength * Time.deltaTime / Time.fixedDeltaTime));
			// Started once, so the clip is not restarted from its beginning each frame.
			if(!audio.isPlaying)
			{
				audio.Play();
			}
		}
		else
		{
			audio.Stop();
		}
	}

    /* Name of original function: OnTriggerEnter
     * Date it was created: 2-22-2019
     * Date Modified: 2-25-2019
     * Description of purpose: This function is called when the ship collides with the planet trigger radius. This is the
     *     function that tells the update method that the ship is close to the planets and begins playing audio.
     * Input: Collider collision, the tag "Ship".
     * Output: Doesn't return anything, but initializes the isInfluenced to true.
     * Preconditions: There has to be a collider object and the other object has to know what to interact with, Ship.
     * Postconditions: Planet influence is set to true and the audio is now permitted to play.
     */
	void OnTriggerEnter(Collider collision)
	{
		// Only an object tagged "Ship" switches influence. Start finds the ship by the name
		// "Ship", so the tag and the name must both match.
		if(collision.gameObject.tag == "Ship")
		{
			isInfluenced = true;
		}
	}

    /* Name of original function: OnTriggerExit
     * Date it was created: 2-22-2019
     * Date Modified: 2-25-2019
     * Description of purpose: This function is called when the ship exits the collider radius. This function resets the variable
     *     isInfluenced to false which prevents the update function from playing audio.
     * Input: Collider collision, the tag "Ship".
     * Output: Doesn't return anything, but sets isInfluenced to false.
     * Preconditions: There has to be a collider object and the other object has to know what to interact with, Ship.
     * Postconditions: Planet influence is set to false and the audio wont play.
     */
	void OnTriggerExit(Collider collision)
	{
		if(collision.gameObject.tag == "Ship")
		{
			isInfluenced = false;
		}
	}
}
