/* Name of original file: Collectable.cs
 * Date it was created: 2-22-2019
 * Date Modified: N/A
 * Description of purpose: This script is used the contain the code for a collectable. This includes playing audio and disappearing
 *     and increasing the score of the GameManager object when the ship hits it.
 */

using UnityEngine;

public class Collectable : MonoBehaviour
{
    // Variables which are globally available.
    public GameManager gm;

    /* Name of original function: Start
     * Date it was created: 2-23-2019
     * Date Modified: N/A
     * Description of purpose: This function finds an objeect from type GameManager.
     * Input: No inputs.
     * Output: This function does not return anything.
     * Preconditions: There also needs to be an game object initialized as type GameManager.
     * Postconditions: Variable is set to a specific GameManager object.
     */
    void Start() 
    {
        gm = FindObjectOfType<GameManager>();
    }

    // Unused Update Function:: Called once per frame.
    void Update()
    {

    }

    /* Name of original function: OnTriggerEnter
     * Date it was created: 2-23-2019
     * Date Modified: N/A
     * Description of purpose: This function increases the score, plays audio clip, makes collectables disappear.
     * Input: No parameters or functions that require input.
     * Output: This function returns nothing, just an audio clip being played, score is changed, and an object is deleted.
     * Preconditions: Collectable object has to have a trigger hitbox enabled and there has to be a ship.
     * Postconditions: Audio is played, object disappears, and the score goes up by ten.
     */
    void OnTriggerEnter()
    {
        // The renderer is hidden straight away but destruction waits 0.5 seconds, so the pickup
        // sound on this object can finish.
        GetComponent<AudioSource>().Play();
        GetComponent<MeshRenderer>().enabled = false;
        Destroy(gameObject, 0.5f);
        // This runs for any object entering the trigger, and can run again before destruction if
        // something else enters within the 0.5 seconds.
        gm.score += 10;
        gm.UpdateScore();
    }
}
