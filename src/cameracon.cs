using UnityEngine;

public class cameracon : MonoBehaviour
{
    

    // Start is called before the first frame update
    void Start()
    {
        
        
        
    }

    // Update is called once per frame
    void Update()
    {
        // 10 units per second forward; stops when time scale is zero.
        transform.Translate(0,0, 10 *Time.deltaTime);
    }
}
