using UnityEngine;
using UnityEngine.SceneManagement;

public class audio2 : MonoBehaviour
{
    /// <summary>
    /// Music source stopped by pause and restarted by resume.
    /// </summary>
    public AudioSource fff;

    // Start is called before the first frame update
    void Start()
    {
        
    }
    // Update is called once per frame
    void Update()
    {

    }
}
