/* Name of original file: CameraPanning.cs
 * Date it was created: 2-22-2019
 * Date Modified: N/A
 * Description of purpose: This script makes the camera on a separate object move around the scene. Currenlty the camera is 
 *    only on the title screen because it looks nice.
 */

using UnityEngine;

/// <summary>
/// Pans this object with the arrow keys or WASD, keeping x within the left and right limits and y
/// within the lower and upper limits. The right limit must be at least the left limit, and the
/// upper limit at least the lower one, or no movement will ever pass the check.
/// </summary>
public class CameraPanning : MonoBehaviour 
{
    // Variables globally available
    public float cameraLeftLimit;
    public float cameraRightLimit;
    public float cameraUpperLimit;
    public float cameraLowerLimit;
    
    /* Name of original function: Update
     * Date it was created: 2-25-2019
     * Date Modified: N/A
     * Description of purpose: This update function is called every frame. It allows the camera to move around with 
     *     using the arrow keys or WASD. 
     * Input: Input.GetAxis
     * Output: This function moves the game object but does not return anything.
     * Postconditions: Camera object moves around with user input, within the set limits.
     */
    private void Update()
    {
        // Take in the input from horizontal, vertical axis
        float horizontalMove = Input.GetAxis("Horizontal");
        float verticalMove = Input.GetAxis("Vertical");

        // Set up variables to be used when camera moves
        float moveRight = 0;
        float moveUp = 0;

        // If camera moves, then have the object transform translate along w/ the camera 
        if(horizontalMove != 0)
        {
            // Input.GetAxis returns -1 to 1, so each frame moves at most 0.1 units per axis.
            // Because this is not scaled by Time.deltaTime, panning speed depends on frame rate.
            moveRight = 0.1f * horizontalMove;
        }

        // If camera moves, then have the object transform translate along w/ the camera 
        if(verticalMove != 0)
        {
            moveUp = 0.1f * verticalMove;
        }

        // If the camera object isn't moving past the left and right limits, then make it move
        if (transform.position.x + moveRight <= cameraRightLimit &&
            transform.position.x + moveRight >= cameraLeftLimit)
        {
            transform.position += new Vector3(moveRight, 0, 0);
        }

        // If the camera object isn't moving past the upper and lower limits, then make it move
        if (transform.position.y + moveUp <= cameraUpperLimit &&
            transform.position.y + moveUp >= cameraLowerLimit)
        {
            transform.position += new Vector3(0, moveUp, 0);
        }
    }
}
