/*
 * Unity component declaring Inspector-set debug objects and names, an enable flag and a GUI skin,
 * plus private GUI rectangles, animation references and debug text; Main is empty.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class DebugAnimations : MonoBehaviour
{
    public GameObject[] debugObjects;

    public string[] debugObjectNames;

    private Rect boxRect;

    private Rect labelRect;

    private Rect sliderRect;

    public bool enable;

    private AnimationState stateRef;

    private AnimationClip clipRef;

    private string debugText;

    public GUISkin myGUISkin;

    public virtual void Main()
    {
    }
}
