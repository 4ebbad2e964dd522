using UnityEngine;

public class busre : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // First call comes after 2 seconds; distance scales with frame time.
        InvokeRepeating("inst", 2f, 0.001f);
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

   void inst()
   {
        transform.Translate(0,0,2 * Time.deltaTime);
   }    
}
