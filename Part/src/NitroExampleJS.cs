/*
 * A Unity component whose static Hello logs a greeting to the console, while Main is empty.
 */
using UnityEngine;

[System.Serializable]
public class NitroExampleJS : MonoBehaviour
{
    public NitroExampleJS()
    {
    }
    
    public static void Hello()
    {
        Debug.Log ("Hello from Unity Javascript!");
    }
    
    public virtual void Main()
    {
    }
}
