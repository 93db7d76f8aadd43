/* Name of original file: ClickHandler.cs
 * Date it was created: 2-22-2019
 * Date Modified: N/A
 * Description of purpose: This script is used to change the size of a planet with the mouse, between a minimum
 *     and a maximum size.
 */

using UnityEngine;

/// <summary>
/// Resizes a planet while the cursor is over it, with the left button growing it and the right
/// button shrinking it, keeping the x scale within minSize and maxSize.
/// </summary>
public class ClickHandler : MonoBehaviour 
{
    // Variables globally available
    public float maxSize;
    public float minSize;
    public float changeRate;
    public GameManager gm;
    
    // Variables globally available, but not editable via the inspector
    bool increaseSize;
    bool decreaseSize;

    /* Name of original function: Start
     * Date it was created: 2-23-2019
     * Date Modified: 2-28-2019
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

    /* Name of original function: MouseInput
     * Date it was created: 2-23-2019
     * Date Modified: N/A
     * Description of purpose: This function sets up conditions for increasing or decreasing the size of planets.
     * Input: Input.GetMouseButton
     * Output: This function does not return anything, but sets the increase and decrease flags from the left and
     *     right mouse buttons.
     * Preconditions: A mouse button has to be held down.
     * Postconditions: Planet will increase or decrease in size when mouse button is held down and mouse hovers
     *     over the planet.
     */
    void MouseInput() 
    {
        if (Input.GetMouseButton(0)) 
        {
            increaseSize = true;
        } 
        else
        {
            increaseSize = false;
        }

        if(Input.GetMouseButton(1))
        {
            decreaseSize = true;
        } 
        else
        {
            decreaseSize = false;
        }
    }

    /* Name of original function: OnMouseOver
     * Date it was created: 2-23-2019
     * Date Modified: 2-28-2019
     * Description of purpose: This function changes the size of the planet.
     * Input: No parameters, no functions that take in information/values.
     * Output: This function returns nothing, but stops changing the planet size based on pausing.
     * Preconditions: Planet is on the mouse and a mouse button has to be held.
     * Postconditions: Planet changes size based on how long the mouse button has been held on the planet.
     */
    void OnMouseOver() 
    {
        // OnMouseOver only runs while the cursor is over this object's collider, so the buttons
        // are polled here and not in Update.
        MouseInput();

        // Left button takes priority: holding both buttons grows the planet and never shrinks it.
        // Nothing changes while the game manager reports a pause.
        if(increaseSize == true && gm.isPaused == false) 
        {
            ChangeSize(changeRate);
        } 
        else if (decreaseSize == true && gm.isPaused == false)
        {
            ChangeSize(-changeRate);
        }
    }

    /* Name of original function: ChangeSize
     * Date it was created: 2-25-2019
     * Date Modified: 2-25-2019
     * Description of purpose: This function contains the code for increasing or decreasing a planets size.
     * Input: rateOfChange.
     * Output: This function does not return anything, but changes the size of the planet within its limits.
     * Preconditions: Mouse button has to be pressed down and on the mouse.
     * Postconditions: When the mouse button is held and on the planet, the size of the planet will change.
     */
    void ChangeSize(float rateOfChange)
    {
        // Only the x scale is tested against the limits, and only x and y are changed, leaving z
        // alone. A step that would cross a limit is skipped entirely. For example, with x at 2.95,
        // maxSize 3 and changeRate 0.1, growth stops at 2.95.
        if (transform.localScale.x + rateOfChange <= maxSize
            && transform.localScale.x + rateOfChange >= minSize)
        {
            // Applied once per frame with no Time.deltaTime, so the growth speed follows the frame
            // rate.
            transform.localScale += new Vector3(rateOfChange, rateOfChange, 0);
        }
    }
}
