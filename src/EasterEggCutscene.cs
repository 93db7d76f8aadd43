using UnityEngine;

/// <summary>
/// Waits a fixed time in the easter egg scene, then drops the game manager and loads the title
/// scene.
/// </summary>
public class EasterEggCutscene : MonoBehaviour 
{
    // Variables that are global
    float startTime;
	GameManager gm;

    /* Name of original function: Start
     * Date it was created: 2-25-2019
     * Date Modified: 2-28-2019
     * Description of purpose: This function is used to set the game manager object and the start time only at the start of run time.
     * Input: No parameters or functions used.
     * Output: This function does not return anything.
     * Preconditions: An easter egg video has to be playing.
     * Postconditions: Sets the variable game manager and start time.
     */
	void Start()
    {
        startTime = Time.time;
		gm = FindObjectOfType<GameManager>();
    }

    /* Name of original function: Update
     * Date it was created: 2-25-2019
     * Date Modified: 2-28-2019
     * Description of purpose: This function is used to make the game manager object disappear and then load the title screen.
     * Input: Time.time
     * Output: This function returns nothing, but destroys an object of type GameManager and loads in a new scene.
     * Preconditions: Game Manager has to exist and a scene has to be loaded.
     * Postconditions: After twelve seconds, destroys the GameManager object and then sends you back to the title screen.
     */
	void Update() 
    {
        // Returns to scene 0 twelve seconds after this scene started. Time.time stops advancing
        // while Time.timeScale is 0, so a pause delays this.
        if(Time.time >= startTime + 12f)
        {
            Destroy(gm.gameObject);
            Application.LoadLevel(0);
        }
    }
}
