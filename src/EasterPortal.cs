/* Name of original file: EasterPortal.cs
 * Date it was created: 2-25-2019
 * Date Modified: N/A
 * Description of purpose: This script plays the easter egg cutscene when you hit the easter egg portal. 
 *     Also increases the level of the game, so it goes back to the title screen after.
 */

using UnityEngine;

/// <summary>
/// Portal that adds 25 points and sends the player to the scene named "EasterEgg".
/// </summary>
public class EasterPortal : MonoBehaviour 
{
    // Variable is global only to this script.
	private GameManager gm;
	
    /* Name of original function: Start
     * Date it was created: 2-25-2019
     * Date Modified: N/A
     * Description of purpose: This function grabs the Game Manager object.
     * Input: No parameters or inputs.
     * Output: Just sets the name of the game manager object. Nothing returns.
     * Preconditions: There has to be a game manager object. 
     * Postconditions: Game Manager is set to a variable.
     */
	void Start() 
    {
		gm = FindObjectOfType<GameManager>();
    }

    // Unused Update function.
	void Update () 
    {
        
    }

    /* Name of original function: OnTriggerEnter
     * Date it was created: 2-25-2019
     * Date Modified: N/A
     * Description of purpose: This function gets called when the ship/player hits the portal. Increases the level 
     *     count, increases the score, and loads the easter egg cutscene.
     * Input: No parameters or inputs.
     * Output: Doesn't return anything but loads the easter egg scene.
     * Preconditions: There has to be a game manager object.
     * Postconditions: Level count and score go up and the easter egg scene is loaded.
     */
    void OnTriggerEnter() 
    {
		// The level count goes up even though the easter egg scene is loaded by name. The manager
		// survives the load, so later level-based lookups use this new value.
		gm.currentLevel++;
		gm.score += 25;
		Application.LoadLevel("EasterEgg");
    }
}
