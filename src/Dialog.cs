/*
 * Serializable data for one dialog: a speaker name and its sentences.
 */
using UnityEngine;

[System.Serializable]
public class Dialog
{

    public string name;

    [TextArea(3,10)]
    public string[] kalimatnya; 
}
