/* Name of original file: EndPortal.cs
 * Date it was created: 2-25-2019
 * Date Modified: N/A
 * Description of purpose: This script increases the level value, so we know what scene to load next, it also
 *     sets isPaused to true, so the time doesn't move when a scene is loading.
 */

using UnityEngine;

/// <summary>
/// Level exit: adds 25 points and loads the next build index.
/// </summary>
public class EndPortal : MonoBehaviour 
{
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

    // Unused update function.
	void Update () 
    {
        
    }

    /* Name of original function: OnTriggerEnter
     * Date it was created: 2-25-2019
     * Date Modified: N/A
     * Description of purpose: This function is called when the player/ship hits the portal. Increases the level and score,
     *     loads the next level and sets isPaused to true.
     * Input: The next level that is being loaded in based off the currentLevel value.
     * Output: Doesn't return anything but loads a new scene.
     * Preconditions: There has to be a ship that hits the portal.
     * Postconditions: Game is paused, the next level is loaded, score goes up.
     */
    void OnTriggerEnter() 
    {
		// currentLevel is used directly as the build index to load. This assumes level N sits at
		// build index N, and it must stay within the scene count.
		gm.currentLevel++;
		gm.score += 25;
		Application.LoadLevel(gm.currentLevel);
		// This is set after LoadLevel is called. The GameManager survives the load, so the next
		// level starts paused with the pause menu shown until it is resumed.
		gm.isPaused = true;
    }
    
}
