/*
 * The latest awakened copy is reachable through Instance, so callers can show or hide its
 * GameObject.
 */
using UnityEngine.UI;
using UnityEngine;

public class PlatOver : MonoBehaviour
{
    /// <summary>
    /// Stays null until Awake runs; any later Awake replaces it.
    /// </summary>
    public static PlatOver Instance = null;

    void Awake()
    {
        Instance = this;
    }

    public void Show(bool isShow)
    {
        gameObject.SetActive(isShow);
    }

}
