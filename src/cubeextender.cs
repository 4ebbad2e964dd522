using UnityEngine;

public class cubeextender : MonoBehaviour
{
    Vector3 scale;
    // Start is called before the first frame update
    void Awake()
    {
         
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        scale = transform.localScale;
        // Grows 10000 per second; at 60 fps that is about 167 per frame.
        scale.z = scale.z + 10000* Time.deltaTime;
        transform.localScale = scale;
    }
    
    void cu()
    {
        
    }

    
}
