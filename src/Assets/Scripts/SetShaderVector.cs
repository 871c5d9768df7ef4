/*
 * Each frame, writes this object's position to the material as _inputVector and derives radiate
 * speed, scale distance and an HSV colour from x, y and z through Remap; Escape quits.
 */
using UnityEngine;

public class SetShaderVector : MonoBehaviour
{
    public Material thereminMat;


    void Start()
    {
        
    }

    void Update()
    {
        Vector4 v;

        // Converting Vector3 to Vector4 leaves w at zero.
        v = transform.position;

        thereminMat.SetVector("_inputVector", v);

        float speed = v.x.Remap(-20f, 20, .3f, 1f);
        thereminMat.SetFloat("_radiateSpeed", speed);

        float distance = v.y.Remap(-15, 10, 0.1f, 1f);
        thereminMat.SetFloat("_scaleDistance", distance );

        // Saturation passes its output bounds in reverse order (1 to .3), unlike hue and value.
        Color color = Color.HSVToRGB( v.z.Remap(-10, 10, .3f, 1f), v.z.Remap(-10, 10, 1, .3f), v.z.Remap(-10, 10, .3f, .6f)) ;
        thereminMat.SetColor("_Color", color);

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
}
