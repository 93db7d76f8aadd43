/* Name of original file: GameManager.cs
 * Date it was created: 2-28-2019
 * Date Modified: 2-23-2019, 2-24-2018, 2-28-2019
 * Description of purpose: This script controls the game in the sense that this is where the pausing takes place. 
 *     Also, the game manager holds some of the audio that is played during the game, and the score.
 */

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds the score, the level index and the pause state, and drives the pause menu, the music and
/// the score text.
/// </summary>
public class GameManager : MonoBehaviour 
{
    // Variables are globally visable through the file.
    public int score;
    public int currentLevel;
    public bool isPaused;

    public AudioSource effects;
	public AudioSource audio;
	public AudioClip[] music;  

	public Text scoreText;
	public GameObject menu;
	private Canvas pauseMenu;
	private bool isPlaying;

    /* Name of original function: Start
     * Date it was created: 2-23-2019
     * Date Modified: 2-28-2019
     * Description of purpose: Initialize executes at the beginning of execution. DontDestroyOnLoad keeps the gameObject
     *     through out running time.
     * Input: GameManager object.
     * Output: This function does not return anything, but initializes some variables.
     * Preconditions: There has to be an object of type Canvas and the GameManager object has to exist.
     * Postconditions: pauseMenu variable is set to Canvas, score is set to 0, the current level's track is played, isPlaying is
     *     set to true, and the GameManager object isn't destroyed when a new scene is loaded.
     */
    void Start() 
    {
		// Keeps score and level across scene loads. Each level scene also has its own manager, so
		// FindObjectOfType in other scripts returns whichever one it finds first.
		DontDestroyOnLoad(gameObject);
		pauseMenu = menu.GetComponent<Canvas>();
		score = 0;
		// music must hold an entry for every level index, plus index 9 for the pause track.
		audio.clip = music[currentLevel];
		Debug.Log(currentLevel);
		audio.Play();
		isPlaying = true;
    }
    
    /* Name of original function: Update
     * Date it was created: 2-23-2019
     * Date Modified: 2-24, 2-25-2019, 2-28-2019
     * Description of purpose: Checks the current status of the game boolean is Paused pauses the game and starts 
     *     playing paused music.
     * Input: Boolean for is Paused, GetButtonDown("Pause").
     * Output: This function outputs no value, just changes the value of isPaused from true to false and shows the pause
     *     menu, as well as playing music from the music array.
     * Preconditions: There has to be music in the array. There has to be an AudioSource and a Canvas.
     * Postconditions: Time pauses, menu comes up, and the score is shown on the screen.
     */
    void Update() 
    {
		// Pausing is turned off on scene 0, the title screen.
		if(Input.GetButtonDown("Pause") && currentLevel != 0) 
        {
			isPaused = !isPaused;
			isPlaying = false;
		}

        if(isPaused)
        {
            // A timeScale of 0 freezes physics and Time.time for every script, not just this one.
            Time.timeScale = 0;
            pauseMenu.enabled = true;
            // isPlaying is set to false where the pause state changes, so each branch swaps the
            // track once.
            if(!isPlaying)
            {
                audio.Stop();
                audio.clip = music[9];
                audio.PlayOneShot(music[9]);
                isPlaying = true;
            }
        }
        else
        {
            Time.timeScale = 1;
            pauseMenu.enabled = false;
            if(!isPlaying)
            {
                audio.clip = music[currentLevel];
                Debug.Log(currentLevel);
                audio.Play();
                isPlaying = true;
            }
        }

		if(currentLevel != 0)
		{
			// Looked up every frame because the score text lives in each level's canvas and is
			// replaced on each load. A scene missing "Canvas/scoreText" will throw here.
			scoreText = GameObject.Find("Canvas/scoreText").GetComponent<Text>();
			UpdateScore();
		}
	}

    /* Name of original function: OnEnable
     * Date it was created: 2-24-2019
     * Date Modified: 2-23-2019 and 2-24-2019
     * Description of purpose: This function is is used to track the track index number. If this method isn't used then the issue is
     *     the music will only play the first and second track, even if the player reaches level three or more.
     * Input: SceneManager.sceneLoaded
     * Output: Doesn't output anything, just subscribes OnLevelFinishedLoading to scene loads.
     * Preconditions: There has to be scenes that need loading.
     */
	void OnEnable()
	{
        // The load handler is added on enable and removed in OnDisable so that a disabled or
        // destroyed manager no longer receives scene-load events.
        SceneManager.sceneLoaded += OnLevelFinishedLoading;
	}

    /* Name of original function: OnDisable
     * Date it was created: 2-24-2019
     * Date Modified: 2-23-2019 and 2-24-2019
     * Description of purpose: This function stops tracking scene loads when the game manager is disabled.
     * Input: SceneManager.sceneLoaded
     * Output: Doesn't output anything, just unsubscribes OnLevelFinishedLoading from scene loads.
     * Preconditions: OnLevelFinishedLoading has to have been subscribed.
     */
	void OnDisable()
	{
        SceneManager.sceneLoaded -= OnLevelFinishedLoading;
	}

    /* Name of original function OnLevelFinishedLoading
     * Date it was created: 2-24-2019
     * Date Modified: 2-24-2019
     * Description of purpose: This function is is used to track the track index number. If this method isn't used then the issue is
     *     the music will only play the first and second track, even if the player reaches level three or more. This 
     *     is used because we have a game manager in every level, so we have to track the current scene to change the 
     *     track.
     * Input: Scene level, LoadSceneMode mode
     * Output: No output is returned, changes the music track.
     * Preconditions: Objects should be initialized
     * Postconditions: Fixes the music, makes it hit each track.
     */
	void OnLevelFinishedLoading(Scene level, LoadSceneMode mode) 
	{
		// Build index 1 is skipped. Every other loaded scene plays music at its own build index,
		// so music needs at least as many entries as the highest scene index loaded.
		if(level.buildIndex != 1) 
        {
			audio.clip = music[level.buildIndex];
			Debug.Log(level.buildIndex);
			audio.Play();
		}
	}
	
    /* Name of original function PlayButton
     * Date it was created: 2-28-2019
     * Date Modified: N/A
     * Description of purpose: This function is only called when the player clicks play button on the title screen. It
     *     plays the sound associated with the mouse click to tell the player they have clicked.
     * Input: No input.
     * Output: Doesn't return a value, just changes the scene, plays audio, and changes the current level number.
     * Preconditions: This function should only be used on the title screen.
     * Postconditions: Play the clicked sound and change the level.
     */
	public void PlayButton() 
    {
		effects.Play();
		// currentLevel is set after the load is requested. LoadLevel completes on a later frame,
		// so the level 1 scene still sees the updated value.
		Application.LoadLevel(1);
		currentLevel = 1;
	}

    /* Name of original function QuitButton
     * Date it was created: 2-28-2019
     * Date Modified: N/A
     * Description of purpose: This function is only called when the player clicks exit button on the title screen. It
     *     plays the sound associated with the mouse click to tell the player they have clicked.
     * Input: No input.
     * Output: Doesn't return a value, just ends the game and plays a clicked sound.
     * Preconditions: This function should only be used on the title screen.
     * Postconditions: Play the clicked sound and end the game.
     */
	public void QuitButton() 
    {
		effects.Play();
		Application.Quit();
	}

    /* Name of original function ResumeButton
     * Date it was created: 2-26-2019
     * Date Modified: N/A
     * Description of purpose: This function is used when the player clicks the resume button while in game on the
     *     pause screen. This plays the clicked sound, and turns the pause off.
     * Input: No input.
     * Output: Doesn't return a value, just plays a clicked sound, turns off the pause screen menu and starts the
     *     game.
     * Preconditions: This function should only be used on the pause screen.
     * Postconditions: Play the clicked sound and resume the game.
     */
    public void ResumeButton()
    {
        effects.Play();
        isPaused = false;
        isPlaying = false;
    }

    /* Name of original function MainMenuButton
     * Date it was created: 2-24-2019
     * Date Modified: N/A
     * Description of purpose: This function destroys the game manager object so the title screens music doesn't
     *     overlap. Also, sends them back to the title screen.
     * Input: Application.LoadLevel()
     * Output: Returns nothing but loads in a new scene, titles screen.
     * Preconditions: There has to be a game manager object.
     * Postconditions: Destroys the game manager object and sents you back to the title screen.
     */
	public void MainMenuButton() 
    {
        effects.Play();
        // Unpaused, so that time runs on the title and the delayed destroy below takes effect.
        isPaused = false;
		// Destruction is delayed one second so the click sound on this object can play out across
		// the load.
		Destroy(gameObject, 1);
		Application.LoadLevel(0);
	}

    /* Name of original function RestartButton
     * Date it was created: 2-26-2019
     * Date Modified: N/A
     * Description of purpose: This function restarts the current level that you are playing.
     * Input: Application.LoadLevel()
     * Output: Returns nothing, restarts scene.
     * Preconditions: Needs the pause Menu and the Pause button and the restart button.
     * Postconditions: Restarts the scene so the level starts over.
     */
    public void RestartButton() 
    {
        effects.Play();
        isPaused = false;
        isPlaying = false;
        // Reloads the current level's build index. The score is kept, so points earned in the
        // level so far are not removed.
        Application.LoadLevel(currentLevel);
    }

    /* Name of original function:UpdateScore()
     * Date it was created: 2-25-2019
     * Date Modified: N/A
     * Description of purpose: This function is called every frame to check of the score text is being displayed to the
     *     canvas.
     * Input: No parameters/inputs.
     * Output: This function returns nothing,  but changes the text graphic visual 
     * Preconditions: There is a score, score text and the text has to be visable to the canvas.
     * Postconditions: Score is changed to the current player score at every frame.
     */
	public void UpdateScore() 
    {
		// scoreText must already be assigned. On scene 0 it is never looked up, so a collectable
		// there would find it empty.
		scoreText.text = "Score: " + score.ToString();
	}
}
