/*
 * Vibrates the device for VibratMiliSec milliseconds when enabled and cancels the vibration when
 * disabled.
 */
using UnityEngine;

[System.Serializable]
public class VibrateOnEnable : MonoBehaviour
{

    public int VibratMiliSec = 99999;



    public void OnEnable()
    {

        Vibration.Vibrate(VibratMiliSec);
    }

    public void OnDisable()
    {
        Vibration.Cancel();




    }




}
