/*
 * Each frame, shows a target-score hint on a UI Text, chosen from the move value of the linked
 * ControllTables. Values 0 to 12 ask for 30 × (move + 1) points, 13 asks for the maximum, and any
 * other value leaves the text as it was.
 */
using UnityEngine;
using UnityEngine.UI;

public class Advice : MonoBehaviour
{
    public Text text;
    public ControllTables tables;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The chain is checked again every frame, so the hint follows move as soon as it changes.
        // For example, move 4 gives 30 × 5 = 150, which matches the branch below.
        if (tables.move == 0)
        {
            text.text = "Score above 30 points!";
        }
        else if (tables.move == 1)
        {
            text.text = "Score above 60 points!";
        }
        else if (tables.move == 2)
        {
            text.text = "Score above 90 points!";
        }
        else if (tables.move == 3)
        {
            text.text = "Score above 120 points!";
        }
        else if (tables.move == 4)
        {
            text.text = "Score above 150 points!";
        }
        else if (tables.move == 5)
        {
            text.text = "Score above 180 points!";
        }
        else if (tables.move == 6)
        {
            text.text = "Score above 210 points!";
        }
        else if (tables.move == 7)
        {
            text.text = "Score above 240 points!";
        }
        else if (tables.move == 8)
        {
            text.text = "Score above 270 points!";
        }
        else if (tables.move == 9)
        {
            text.text = "Score above 300 points!";
        }
        else if (tables.move == 10)
        {
            text.text = "Score above 330 points!";
        }
        else if (tables.move == 11)
        {
            text.text = "Score above 360 points!";
        }
        else if (tables.move == 12)
        {
            text.text = "Score above 390 points!";
        }
        else if (tables.move == 13)
        {
            text.text = "Score maximum points!";
        }

    }
}
