using UnityEngine;
using UnityEngine.UI;

public class cool : MonoBehaviour
{
    /// <summary>
    /// Nothing in this class writes to this text.
    /// </summary>
    public Text cooltext;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
