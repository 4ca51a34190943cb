using UnityEngine;

public class movetree : MonoBehaviour
{

    public Vector2 speed1 = new Vector2(-3f, 0f);
    // Use this for initialization
    void Start()
    {
        // Uniform x and y scale between 30% and 100%, with z kept.
        float scale = Random.Range(0.3f, 1f);
        transform.localScale = new Vector3(scale, scale, transform.localScale.z);
    }

    // Update is called once per frame
    void Update()
    {
        GetComponent<Rigidbody2D>().velocity = speed1;
    }
}
