/* Name of original file: UFObutton.cs
 * Date it was created: 2-25-2019
 * Date Modified: 2-23-2019, 2-24-2019, 2-25-2019, 2-28-2019
 * Description of purpose: This file is used to start the game. If the player clicks the UFO the player
 *     starts playing.
 */

using UnityEngine;

/// <summary>
/// Clickable title object that starts the game when the mouse is released over it.
/// </summary>
public class UFObutton : MonoBehaviour 
{
    // Variable is global only to this script.
	private GameManager gm;
    
    /* Name of original function: Start
     * Date it was created: 2-25-2019
     * Date Modified: 2-24-2019, 2-28-2019
     * Description of purpose: This function finds an object from type GameManager.
     * Input: No inputs.
     * Output: This function does not return anything.
     * Preconditions: There also needs to be an game object initialized as type GameManager. 
     * Postconditions: Variable is set to a specific GameManager object.
     */
	void Start() 
    {
		gm = FindObjectOfType<GameManager>();
    }

    /* Name of original function: OnMouseUp
     * Date it was created: 2-25-2019
     * Date Modified: 2-28-2019
     * Description of purpose: This function is called when the player releases the mouse on the UFO. It increases the
     *     level, loads it and sets isPaused to true.
     * Input: No inputs.
     * Output: This function does not return anything, but loads a new scene.
     * Preconditions: There has to be a game manager object.
     * Postconditions: The next level is loaded.
     */
    void OnMouseUp()
    {
        // The title scene is index 0, so this loads the level after the current one. It sets no
        // score and plays no click sound, unlike PlayButton.
        gm.currentLevel++;
        Application.LoadLevel(gm.currentLevel);
        // Set after the load is requested, so the first level opens paused with the pause menu
        // shown.
        gm.isPaused = true;
    }
}
