using UnityEngine;

public class Newgameobjs : MonoBehaviour
{
 public GameObject enemycar;
  // Use this for initialization
  void Start () {
// First spawn after 2 seconds, then one every 10 seconds of scaled time.
InvokeRepeating("inst" ,2f, 10f);      
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

  void inst()
  {Instantiate(enemycar,transform.position ,transform.rotation);

  }

}
