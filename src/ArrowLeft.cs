using UnityEngine;
using UnityEngine.UI;

public class ArrowLeft : MonoBehaviour
{
    public ArrowFurther arrow;
    public Text text;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Mirrors the remaining arrows every frame, going from 3 down to 0.
        text.text = arrow.temporary.ToString();
    }
}
