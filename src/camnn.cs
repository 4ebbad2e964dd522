using UnityEngine;

public class camnn : MonoBehaviour
{
    private Transform lookat;
   private Vector3 offset;
    // Start is called before the first frame update
    void Start()
    {
        lookat = GameObject.FindGameObjectWithTag("Player").transform;
        // Offset is captured once and needs a Player-tagged object at Start.
        offset = transform.position - lookat.position;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = lookat.position + offset;

    }
}
