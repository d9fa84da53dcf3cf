/*
 * Sets the lamp material red at start; ChangeColor turns it green.
 */
using UnityEngine;

public class ChangeColorLamp : MonoBehaviour
{
    public Material material;
    void Start()
    {
        material.color =  Color.red;
    }
    public void ChangeColor()
    {
        material.color = Color.green;
    }
}
