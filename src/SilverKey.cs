/*
 * Key pickup that rotates every frame. When the player touches it, it plays a sound, raises
 * LeveL_Manager's key count with a short pulse of the count label, marks itself as collected and
 * destroys itself two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class SilverKey : Item
{
    public static SilverKey Silver_Key { get; set; }

    public bool hasSilverKey = false;

    // Start is called before the first frame update
    void Start()
    {
        Silver_Key = this;
    }

    // Update is called once per frame
    protected void Update()
    {
        Rotation();
    }


    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.transform.CompareTag("PlayerR"))
        {
            music_Manager.instance.Key_Collected();
            {
                // Read before the increment, so with numKey at 2 the label shows "2" while numKey
                // becomes 3.
                int collectedKeyNum = LeveL_Manager.Lv_mg.numKey;

                StartCoroutine(ScaleBulb());

                LeveL_Manager.Lv_mg.numKey += 1;
                LeveL_Manager.Lv_mg.KeyCountText.text = collectedKeyNum.ToString();

            }

            hasSilverKey = true;
            base.OnTriggerEnter(null);
            // The two-second delay outlasts the 0.3 s ScaleBulb coroutine, which would stop if
            // this object were destroyed first.
            Destroy(gameObject, 2);
        }


    }
    IEnumerator ScaleBulb()
    {
        // The Vector2 converts to a Vector3 with z set to 0.
        LeveL_Manager.Lv_mg.KeyCountText.transform.localScale = new Vector2(1.5f, 1.5f);
        yield return new WaitForSeconds(0.3f);
        LeveL_Manager.Lv_mg.KeyCountText.transform.localScale = new Vector2(1f, 1f);
    }
}
