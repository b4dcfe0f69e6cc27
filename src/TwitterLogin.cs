/*
 * A behaviour whose Start, Update and StartLogin bodies are empty, so a button wired to StartLogin
 * has no effect.
 */
using UnityEngine;

public class TwitterLogin : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void StartLogin()
    {
        
       
        
    }
}
