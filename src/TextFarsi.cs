/*
 * Holds a string in Txt; its Update is empty, so it does nothing else.
 */
using UnityEngine;
using ArabicSupport;

public class TextFarsi : MonoBehaviour {
    public string Txt;

    void Update () {
    }
}
