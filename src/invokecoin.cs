using UnityEngine;

public class invokecoin : MonoBehaviour
{

    public GameObject coin;
    public GameObject tree;

    // Use this for initialization
    void Start()
    {
        // Both spawn first at 2 seconds; coins then repeat every 2 s and trees every 3 s. Method
        // names are passed as strings, so renaming gc or gt stops spawning.
        InvokeRepeating("gc", 2f, 2f);
        InvokeRepeating("gt", 2f, 3f);

    }

    // Update is called once per frame
    void Update()
    {

    }
    void gc()
    {
        Instantiate(coin);
    }
    void gt()
    {
        Instantiate(tree);
    }

}
