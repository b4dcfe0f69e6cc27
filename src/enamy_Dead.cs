/*
 * Logs its name and True on entering a layerR-tagged collider; Start fills enamy from this same
 * object.
 */
using UnityEngine;

public class enamy_Dead : MonoBehaviour
{
    
    public enamy enamy;
    
    void Start()
    {
        enamy = GetComponent<enamy>();
    }

    void Update()
    {
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("layerR"))
        {
            print(name);
            print("True");
        }
    }
}
