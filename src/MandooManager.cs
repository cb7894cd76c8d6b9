using UnityEngine;

public class MandooManager : MonoBehaviour
{
    /// <summary>
    /// Order matters: MandooChanger indexes this array by the number read from an item's name.
    /// </summary>
    public GameObject[] mandooArray;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
