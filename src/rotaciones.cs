/*
 * While the configured button is held, adds up a clamped angle from that axis and tilts this
 * object locally along direccion. On release it zeroes the angle and sets playaernave.uno.
 */
using System;
using UnityEngine;

[Serializable]
public class rotaciones : MonoBehaviour
{
    public rotaciones()
    {
        valocidadrotacion = 0.5f;
        move = "Horizontal";
    }

    public float valocidadrotacion;

    public Vector3 direccion;

    public float rot;

    public string move;

    public float MenR;

    public float MaxR;

    public void Update()
    {
        if (Input.GetButton(move))
        {
            // rot scales each component of direccion; for example, rot 10 with (0, 0, 1) gives 10
            // degrees about Z.
            rot = Mathf.Clamp(rot + Input.GetAxis(move)*Time.deltaTime*valocidadrotacion, MenR, MaxR);
            transform.localRotation = Quaternion.Euler(
                rot*new Vector3(direccion.x, direccion.y, direccion.z));
        }
        else
        {
            playaernave.uno = true;
            rot = 0f;
        }
    }

    public void Main()
    {
    }
}
