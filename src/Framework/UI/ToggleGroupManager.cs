/*
 * Mirrors a Toggle on the same object onto two lists of objects, turning one list on and the other
 * off each time the toggle's value changes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// 开关的附属显示：开关打开时显示 showWhenIsOn、隐藏 hideWhenIsOn，关闭时相反
public class ToggleGroupManager : MonoBehaviour
{
    public GameObject[] showWhenIsOn = new GameObject[0];
    public GameObject[] hideWhenIsOn = new GameObject[0];

    private void Awake()
    {
        Toggle toggle = GetComponent<Toggle>();
        if (toggle != null)
        {
            toggle.onValueChanged.AddListener(refresh);
        }
    }

    private void refresh(bool isOn)
    {
        Array.ForEach(showWhenIsOn, g => g.SetActive(isOn));
        Array.ForEach(hideWhenIsOn, g => g.SetActive(!isOn));
    }
}
