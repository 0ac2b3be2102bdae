/*
 * Sets the renderer's main texture offset each frame to elapsed time times the per-axis speeds.
 */
using System;
using UnityEngine;

/*
    This script is for scrolling uv's continuously
*/
[Serializable]
public class ScrollUV : MonoBehaviour
{
    public float scrollSpeed_X;
    public float scrollSpeed_Y;

    public ScrollUV()
    {
        scrollSpeed_X = 0.5f;
        scrollSpeed_Y = 0.5f;
    }

    public virtual void Update()
    {
        // The offset grows without bound. At 4 seconds with the default speeds it is (2, 2).
        GetComponent<Renderer>().material.mainTextureOffset = new Vector2(Time.time * scrollSpeed_X, Time.time * scrollSpeed_Y);
    }

    public virtual void Main()
    {
    }
}
