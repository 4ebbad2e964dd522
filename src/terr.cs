using UnityEngine;

public class terr : MonoBehaviour
{
    public Transform Ti;
    Vector3 garlaria = new Vector3(37.68f,0f,10.41692f);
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
        garlaria.x = Ti.localPosition.x;
        Ti.localPosition = garlaria;
    }
    private void OnTriggerEnter(Collider a)
    {
        if(a.gameObject.tag=="Player")
        {
            regen();
        }
    }
}
