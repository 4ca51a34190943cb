/*
 * Controls the player object: pressing Space pushes it upward, touching a collect-tagged object
 * destroys that object, raises the static score and plays this object's sound, and touching an
 * enemy-tagged object destroys the player, stops the audio on shobj and loads scene 2dGAME1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class jump : MonoBehaviour
{

    public Text scoretext;
    /// <summary>
    /// Static, so gotext can read it in another scene after the player is destroyed; Start resets
    /// it to zero.
    /// </summary>
    public static int score;
    private Vector2 jumper = new Vector2(0f, 300f);
    private AudioSource coinSound;
    private AudioSource sh;
    public GameObject shobj;

    // Use this for initialization
    void Start()
    {
        score = 0;
        coinSound = GetComponent<AudioSource>();
        sh = shobj.GetComponent<AudioSource>();
    }

    void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.gameObject.CompareTag("collect"))
        {
            Destroy(obj.gameObject);
            print("Score : " + score);
            // Pre-increment means the label shows the new total (Score : 1 after the first coin),
            // while the print above logs the old value.
            scoretext.text = "Score : " + ++score;//string concat
            coinSound.Play();
        }
        else if (obj.gameObject.CompareTag("enemy"))
        {
            print("enemy collided");
            Destroy(gameObject);
            sh.Stop();
            SceneManager.LoadScene("2dGAME1");

        }
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            GetComponent<Rigidbody2D>().AddForce(jumper);
        }
    }
}
