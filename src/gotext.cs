using UnityEngine;
using UnityEngine.UI;

public class gotext : MonoBehaviour
{
    public Text scoreboard;

    // Use this for initialization
    void Start()
    {
        // Reads the static score, which survives both the player's destruction and the scene load,
        // so the final score is still shown here.
        scoreboard.text = "SCORE : " + jump.score;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
