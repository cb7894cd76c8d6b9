using UnityEngine;

public class CameraMovent : MonoBehaviour
{
    // Start is called before the first frame update
    public float speed = 10.0f;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Moves right at speed units per second until x passes 800, so it may overshoot by one
        // frame's step.
        if (transform.position.x < 800)
        {
            transform.position += transform.right * Time.deltaTime * speed;

        }
    }
}
