/*
 * Detects a one-finger or mouse drag, slides and fades the yoNuncaText label to follow it, and
 * reports the result as one-frame flags (tap and four swipe directions) for scripts such as
 * swipeYoNunca to read. The drag only moves the text while swipeObject.canSwipe is true. Start
 * captures the text's position and colour, and they are restored on release or after a finished
 * swipe.
 */
using UnityEngine;
using UnityEngine.UI; 

public class swipe : MonoBehaviour
{
    // Booleans 
    public bool tap, swipeLeft, swipeRight, swipeUp, swipeDown; 
    private bool isDraging = false;

    // Vec2
    public Vector2 startTouch, swipeDelta; 

    // Text
    public Text yoNuncaText;
    private Vector3 initialTextPos; 
    
    //Script
    public swipeYoNunca swipeObject; 

    //Color
    private Color color; 
    void Start() 
    {
        initialTextPos = yoNuncaText.transform.position;
        color = yoNuncaText.color;
    }

    // Update is called once per frame
    void Update()
    {

        // Reset all booleans 
        tap = swipeLeft = swipeRight = swipeUp = swipeDown = false;

        // For the UI
        if (Input.GetMouseButtonDown(0))
        {
            // tap is true only in the frame the press begins, because every flag is cleared at the
            // top of each Update.
            tap = true;
            isDraging = true;
            startTouch = Input.mousePosition; 
        } else if (Input.GetMouseButtonUp(0)) {
            isDraging = false; 
            Reset(); 
            // The text snaps back to its start on release, while Reset restores only its alpha.
            yoNuncaText.transform.position = initialTextPos; 
        }

        // For Mobile
        if (Input.touches.Length != 0)
        {
            if(Input.touches[0].phase == TouchPhase.Began)
            {
                isDraging = true;
                tap = true;
                startTouch = Input.touches[0].position; 
            }
            else if(Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Canceled)
            {
                isDraging = false; 
                Reset();
                yoNuncaText.transform.position = initialTextPos; 
            }
        }
        // Calculate the distance 
        swipeDelta = Vector2.zero; 
        if (isDraging && swipeObject.canSwipe)
        {
            //movimiento para dispositivos mobiles
            if (Input.touches.Length != 0)
            {
                swipeDelta = Input.touches[0].position - startTouch;
                // Only horizontal drag moves the text, by one fifteenth of the distance, so a
                // 150-pixel drag shifts it 15 units.
                yoNuncaText.transform.position = initialTextPos + new Vector3(swipeDelta.x, 0, 0) / 15;
                // Alpha falls linearly with total drag distance: 125 pixels gives 0.5, and at the
                // 200-pixel swipe threshold it is 0.2.
                color.a = 1 - (swipeDelta.magnitude / 250f);
                yoNuncaText.color = color;   
            }
            //movimiento para algun dispostivo pc
            else if (Input.GetMouseButton(0))
            {
                swipeDelta = (Vector2)Input.mousePosition - startTouch;
                yoNuncaText.transform.position = initialTextPos + new Vector3(swipeDelta.x, 0, 0) / 15;
                color.a = 1 - (swipeDelta.magnitude / 250f); 
                yoNuncaText.color = color; 
                }
        }

        // Did we cross the diztance
        if(swipeDelta.magnitude > 200)
        {
            float x = swipeDelta.x;
            float y = swipeDelta.y; 

            // The larger axis decides the direction, so a delta of (-210, 50) counts as a left
            // swipe.
            if(Mathf.Abs(x) > Mathf.Abs(y))
            {
                // Left or Right
                if (x < 0)
                    swipeLeft = true;
                else
                    swipeRight = true;
            }
            else
            {
                //Down Or up
                if (y < 0)
                    swipeDown = true;
                else
                    swipeUp = true;
            }

            // Resetting ends the drag, so one gesture gives at most one swipe until the next
            // press.
            Reset();
        } 

    }

    private void Reset()
    {
        // Only alpha is reset to 1; the rgb stays the text's own colour, read in Start.
        startTouch = swipeDelta = Vector2.zero;
        isDraging = false;

        //Reset the text
        color.a = 1f; 
        yoNuncaText.color = color;
    }
}
