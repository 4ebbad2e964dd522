using UnityEngine;

public class SCRIPTAM : MonoBehaviour
{public AudioSource GARLARIA;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
}
