using UnityEngine;

public class outsideManager : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }
    /// <summary>
    /// Destroys anything that enters, including the player if it reaches this trigger.
    /// </summary>
    void OnTriggerEnter2D(Collider2D obj)
    {
        Destroy(obj.gameObject);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
