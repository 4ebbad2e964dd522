using UnityEngine;

public class terrainmanager : MonoBehaviour
{
    public Transform ti;
    Vector3 regenposition = new Vector3(31f,0f,37.16f);
    // Start is called before the first frame update
    void Start()
    {
        // Runs at once, then every 120.3 seconds, moving ti to fixed y and z.
        InvokeRepeating("regen", 0f, 120.3f);
    }

    // Update is called once per frame
    void Update()
    {
    }

    void regen()
    {  regenposition.x = ti.localPosition.x;
        ti.localPosition = regenposition;
    }
}
