using UnityEngine;

public class adar : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Two units along local x per frame, unscaled, so it keeps moving while paused.
        transform.Translate(2,0,0);   
    }
}
