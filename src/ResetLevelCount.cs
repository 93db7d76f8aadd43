using UnityEngine;

/// <summary>
/// Button handler that drops the game manager and returns to scene 0.
/// </summary>
public class ResetLevelCount : MonoBehaviour 
{
	GameManager gm;

	/* Name of original function: Start
     * Date it was created: 2-25-2019
     * Date Modified: 2-25-2019
     * Description of purpose: This function is used to set the game manager object.
     * Input: No inputs or parameters.
     * Output: This function does not return anything, just sets game manager prefab.
     * Preconditions: Game manager prefab has to exist.
     * Postconditions: Game manager is set to a variable.
     */
    void Start() 
	{
		gm = FindObjectOfType<GameManager>();
	}

    /* Name of original function: ResetButton
     * Date it was created: 2-25-2019
     * Date Modified: 2-25-2019
     * Description of purpose: This function destroys the game manager object so the music doesn't overlap with the title screen music.
     *     Moves player back to the title screen.
     * Input: Application.LoadLevel(0), 0.
     * Output: This function does not return anything, just loads up a new scene.
     * Preconditions: There needs to be a game manager object. 
     * Postconditions: Clears out the game manager object and moves you back to the title screen.
     */
    public void ResetButton()
	{
		Destroy(gm.gameObject);
		Application.LoadLevel(0);
	}
}
