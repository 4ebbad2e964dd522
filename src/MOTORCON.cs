/*
 * Moves the object forward each frame at speed scaled by frame time and steers it sideways while
 * dti reports no game over. Hitting an object tagged "Enemy Motor " ends the run, and accm
 * restarts it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MOTORCON : MonoBehaviour
{
  public float speed=10f;
  float x;

  bool cp=false; 
  public UIMANAGERSCRIPT dti;
private bool gameover;

  bool currentplatformandroid=false;
  public float s;
  public audio2 xxx;
  void Awake()
  {
currentplatformandroid=true;
xxx.fff.Play();

gameover= dti.gameover;
  }
   
   

// Use this for initialization
void Start () {
Debug.Log("sppef" +speed);
}
	
	// Update is called once per frame
	void Update () {
    if(currentplatformandroid)
    {if(!dti.gameover)
    {transform.Translate(0,0,speed*Time.deltaTime);
    
    float h=Input.acceleration.x;
    // Tilt between -0.1 and 0.1 is ignored; for example, h=0.05 gives no sideways move, while
    // h=0.3 moves 0.3 units this frame.
    if(h<-0.1f)
    {
      transform.Translate(h,0,0);
      
    }
    else if(h>0.1f)
    {
transform.Translate(h,0,0);
    }
    else
    {
      h=0f;
    }
    }
    }
    else if(!currentplatformandroid)
    {
      if(!dti.gameover)
      { x = Input.GetAxis("Horizontal");
      transform.Translate(x, 0, speed*Time.deltaTime);
    }
    
	else{x=0;
	 }
  }
  
    
}
    void OnCollisionEnter(Collision collision)
  {
    // The tag must match exactly, including its trailing space.
    if(collision.gameObject.tag=="Enemy Motor ")
    {
      dti.gameoverdone(); 
    xxx.fff.Stop();
       
      
// A time scale of zero freezes movement based on frame time until accm sets it back to 1.
Time.timeScale=0f;
     speed=0f;
     x=0f;
      s=0f;
      this.dti.GMA.text ="GAME OVER ";
      
      foreach(Button button in dti.butu)
      {button.gameObject.SetActive(true);
      }

    }
  }
 public void accm()
 {Application.LoadLevel(Application.loadedLevel);
 Time.timeScale=1f;
 speed=200*Time.deltaTime;
   

 }


  
  
}
