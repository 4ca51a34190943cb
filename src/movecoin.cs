using UnityEngine;

public class movecoin : MonoBehaviour
{

    public Vector2 speed = new Vector2(-5f, 0f);
    // Use this for initialization
    void Start()
    {
        // Integer overload: the max is exclusive, so heights are whole numbers from -3 to 3.
        float y = Random.Range(-3, 4);
        transform.position = new Vector3(transform.position.x, y, transform.position.z);
    }

    // Update is called once per frame
    void Update()
    {
        // Velocity is reset every frame, so collisions or gravity cannot change the coin's path.
        GetComponent<Rigidbody2D>().velocity = speed;
    }
}
