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

    public Vector3 direccion = default(Vector3);

    public float rot;

    public string move;

    public float MenR;

    public float MaxR;

    public void Update()
    {
        var inputButton = move;
        if (Input.GetButton(inputButton))
        {
            var v3 = Input.GetAxis(move)*Time.deltaTime;
            var v4 = valocidadrotacion;
            rot = Mathf.Clamp(rot + v3*v4, MenR, MaxR);
            var v1 = Quaternion.Euler(
                rot*new Vector3(direccion.x, direccion.y, direccion.z));
            transform.localRotation = v1;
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
