using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SCRI : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // After 2.5 seconds, steps 5 units every 0.1 seconds, about 50 units per second.
        InvokeRepeating("move" , 2.5f ,0.1f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
IEnumerator ct()
{Debug.Log("hii");
yield return new WaitForSeconds(5f);
Debug.Log("bye");
}
    void move()
    {transform.Translate( 5f ,  0, 0);

    }
}
