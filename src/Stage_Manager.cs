/*
 * A behaviour whose Start and Update bodies are empty, so it does nothing at run time.
 */
using UnityEngine;

public class Stage_Manager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
