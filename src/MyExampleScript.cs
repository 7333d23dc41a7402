/*
 * Holds two Inspector-editable fields with sample default values and no behavior.
 */
using UnityEngine;

public class MyExampleScript : MonoBehaviour
{
    public int[] intArray = { 1, 2, 3, 4, 5 };
    public string myString = "myString";
}
