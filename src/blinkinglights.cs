/*
 * Makes its GameObject blink: hidden at start, then repeatedly shown for 0.5 s in a 1.5 s cycle,
 * while blinkTwo gives one flash.
 */
using UnityEngine;

public class blinkinglights : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        gameObject.SetActive(false);
        Invoke("blinkOne", 1f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void blinkOne()
    {
        gameObject.SetActive(true);
        Invoke("DisableLights", 0.5f);
        // Timeline: on at 1 s, off at 1.5 s, on again at 2.5 s, and so on.
        Invoke("blinkOne", 1.5f);
    }
    public void blinkTwo()
    {
        gameObject.SetActive(true);
        Invoke("DisableLights", 0.5f);

    }

    public void DisableLights()
    {
        gameObject.SetActive(false);
    }


}
