/*
 * Slides this object along the x axis between minRange and maxRange while an on-screen arrow is
 * held. ButtonPressStatus is expected on both press and release, and Update moves the object each
 * frame while the toggle is on. Start hides the arrows on levels 4, 12, 15 and 18.
 */
using UnityEngine;

public class HorizontalMovement : MonoBehaviour
{
    public float maxRange;
    public float minRange;
    public float speed;

    private float currentPosValue;
    private string direction;
    private bool buttonPressed;

    public GameObject[] arrows;

    public void Start()
    {
        currentPosValue = transform.position.x;

        int levelNo = LevelSelection.LevelSelect;
        
        if(levelNo == 4 || levelNo == 12 || levelNo == 15 || levelNo == 18)
        {
            for(int i = 0; i < arrows.Length; i++)
            {
                arrows[i].SetActive(false);
            }
        }
    }

   public void Update()
    {
        if (buttonPressed)
        {
            Movement(direction);
        }
    }
    public void Movement(string direction)
    {
        Debug.Log("Movement");
        // "left" increases x and "right" decreases it. The bound is checked before the step, so
        // one frame can overshoot it; at a speed of 2 and 60 fps a step is about 0.033.
        if (direction == "left" && currentPosValue <= maxRange)
        {
            currentPosValue += speed * Time.deltaTime;
        }
        else if(direction == "right" && currentPosValue >= minRange)
        {
            currentPosValue -=  speed * Time.deltaTime;
        }
        transform.position = new Vector3(currentPosValue, transform.position.y, transform.position.z);
    }

    public void ButtonPressStatus(string direction)
    {
        // This toggles rather than sets, so each press and each release must call it exactly once
        // to stay in step.
        buttonPressed = !buttonPressed;
        this.direction = direction;
        Debug.Log("button" + buttonPressed);
    }
}
