using UnityEngine;

public class terr : MonoBehaviour
{
    public Transform Ti;
    Vector3 regenposition = new Vector3(37.68f,0f,10.41692f);
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }

    void regen()
    {  
        // Keeps the current x and resets y and z to fixed values when the player enters.
        regenposition.x = Ti.localPosition.x;
        Ti.localPosition = regenposition;
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag=="Player")
        {
            regen();
        }
    }
}
