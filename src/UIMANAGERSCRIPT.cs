/*
 * Drives the in-game HUD and menu buttons. Each frame it raises and displays a score while the
 * gameover flag is clear, and stores any new best in PlayerPrefs. Pause and resume switch
 * Time.timeScale between 1 and 0, stop or restart the audio2 source, set the shared gameover flag
 * and show or hide button groups. Other buttons load scenes by build index or quit the
 * application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIMANAGERSCRIPT : MonoBehaviour
{
    public SCRIPTAM SCR;


    public Text scorewalatext,textbook,cooltext,textbooktower;

    public Button []but;

    public Button[] gogo;

    public MOTORCON mcs;
    public Text GMA;
    public Button[] butu;

    public Text loadtext;

    public Text HIGHSCORE;
    public audio2 fssf;

    private int SCOREINT;

    public bool gameover;


    // Start is called before the first frame update
    private void Awake()
    {
        textbook.text = "WELCOME TO TEXTBOOK CITY ";
        textbooktower.text = "TEXTBOOK TOWERS";
    }
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
        
        
        // The score rises by one per frame, so at 60 frames a second it grows by 60 each second.
        // Pause and gameoverdone stop it by setting gameover.
        if (gameover == false)
        {
            scorewalatext.text = "SCORE:"+SCOREINT;
        scoreincrement();}
    }

    public void play()
    {
        SceneManager.LoadScene(1);
    }
    

    public void LOADBHOLAVILLAGE()
    {  
        SceneManager.LoadScene(1);
        loadtext.text = "LOADING....";
        // Restores normal time, because pause leaves timeScale at 0.
        Time.timeScale = 1;
    }

    public void loadtextbookcity()
    {
        SceneManager.LoadScene(3);
        loadtext.text = "LOADING...";
    }
    
    public void PLAYSOUND()
    {
        SCR.GARLARIA.Play();
    }  private void scoreincrement()
    {  
        gameover = false;
            SCOREINT = SCOREINT +1;
            // Saves the count only when it beats the saved high score.
            if (SCOREINT > PlayerPrefs.GetInt("HIGHSCORE:"))
            PlayerPrefs.SetInt("HIGHSCORE:", SCOREINT);
    }
    public void exit()
    {
        Application.Quit();
    }    
    public void gameoverdone()
    {
        gameover = true;
    }
    public void resume()
    {
        // Acts only while paused, so pressing it during play does nothing.
        if(Time.timeScale==0)
        {  
            
            Time.timeScale = 1;
            gameover = false;
            fssf.fff.Play();
            
            foreach(Button button in gogo)
            {
                button.gameObject.SetActive(false);
            }
        }
    }
    public void menu()
    {
        Application.Quit();
    }

   public void nitrofunction()
   {
    cooltext.text = "WOW COOL";
    SCR.GARLARIA.Play();
   }

   public void retardation()
   {
    cooltext.text = "NEED SPEED";
    SCR.GARLARIA.Play();
   }

    public void pause()
    {
        
        // Acts only at normal speed, so pressing it twice has no further effect.
        if(Time.timeScale==1)
        { fssf.fff.Stop();
            Time.timeScale = 0;
            gameover = true;
            foreach(Button button in but)
            {
                button.gameObject.SetActive(true);

            }
           
          
        
        }
    }
}
