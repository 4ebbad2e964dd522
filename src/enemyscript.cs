using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class enemyscript : MonoBehaviour
{
    public GameObject enemycar;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("corutine");
        // Spawns one car at this object's position and rotation; nothing here repeats it.
        inst();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void inst()
    {
        Instantiate(enemycar,transform.position,transform.rotation);
    }
    IEnumerator corutine()
    {
        
        yield return new WaitForSeconds(0f);
        

    }
   
}
