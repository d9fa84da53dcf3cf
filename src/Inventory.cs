/*
 * Keeps the inventory flat and turned with the camera's yaw while its canvas is hidden; pointer
 * enter and exit show and hide the canvas.
 */
using UnityEngine;

public class Inventory : MonoBehaviour
{
    public Canvas m_canvas;
    public Camera m_camera;

    // Start is called before the first frame update
    void Start()
    {
        m_canvas.gameObject.SetActive(false);
    }

    void LateUpdate()
    {
        if (m_canvas.isActiveAndEnabled == false)
        {
            float camYRotation = m_camera.transform.rotation.eulerAngles.y;
            // X at 90 lays it flat; Z follows negative yaw, e.g. camera yaw 30 gives Z -30.
            transform.rotation = Quaternion.Euler(90, 0, -camYRotation);
        }
    }
    public void PointerEnterActiveCanvas()
    {
        m_canvas.gameObject.SetActive(true);
    }
    public void PointerExitDesactiveCanvas()
    {
        m_canvas.gameObject.SetActive(false);
    }

    
}
