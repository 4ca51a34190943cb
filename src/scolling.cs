using UnityEngine;

public class scolling : MonoBehaviour
{

    public float speed = 0.2f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The offset grows without bound; at speed 0.2 it advances one full texture width every 5
        // seconds.
        Vector2 offset = new Vector2(Time.time * speed, 0);//background scrolling
        GetComponent<Renderer>().material.mainTextureOffset = offset;
    }
}
