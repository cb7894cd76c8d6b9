/*
 * Sets a 1280x720 full-screen resolution on start, loads scene "001" from a button handler, and
 * loads one of three scenes when a matching named object enters its trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ScenceChanger : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
        Screen.SetResolution(1280, 720, true);

        
    }
    public void BtnClick()
    {

        SceneManager.LoadScene("001");

    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        // Each branch looks up its object by name when the contact happens, and a collider
        // matching none of the three names loads no scene.
        if(col.gameObject == GameObject.Find("soon"))
        {
            SceneManager.LoadScene("003");
        }
        else if (col.gameObject == GameObject.Find("bang"))
        {
            SceneManager.LoadScene("004");
        }
        else if (col.gameObject == GameObject.Find("som")) 
        {
            SceneManager.LoadScene("005");
        }
        
    }

}
