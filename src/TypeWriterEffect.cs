/*
 * Reveals a message on the attached UILabel one character at a time. StartType resets progress,
 * and Update adds speed characters per second until the whole text is shown. For example, speed 20
 * shows about 10 characters after half a second.
 */
using UnityEngine;

public class TypeWriterEffect : MonoBehaviour
{

    public int speed = 0;
    private string msg;
    private float currentLength = 0;
    private bool start = false;
    public void StartType(string msg)
    {
        currentLength = 0;
        this.msg = msg;
        this.start = true;
    }

    void Update()
    {
        if (start)
        {
            currentLength += Time.deltaTime * speed;
            if ((int)currentLength < msg.Length)
            {
                setText(msg.Substring(0, (int)currentLength));
            }
            else
            {
                setText(msg);
                start = false;
            }
        }
        
    }

    private void setText(string text)
    {
        this.GetComponent<UILabel>().text = text;
    }

}
