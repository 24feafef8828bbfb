using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class playaernave : MonoBehaviour
{
    public playaernave()
    {
        Movimiento = TipodeMove.Haciarriva;
    }

    public TipodeMove Movimiento;

    public float NaveSpeed = 0f;

    public float NaveSpeedUp = 0f;

    public static bool uno = true;

    public static float Lives = 3f;

    public void Update()
    {
        bool qw = true;
        if (Movimiento == TipodeMove.Haciarriva)
        {
            var a = Input.GetAxisRaw("Horizontal")*NaveSpeed*Time.deltaTime;
            var b = Input.GetAxisRaw("Vertical")*NaveSpeedUp*Time.deltaTime;
            if (uno == qw)
            {
                var y = 0f;
                var z = transform.rotation;
                var s = z.x = y;
                transform.rotation = z;
                var @as = 0f;
                var by = transform.rotation;
                var x = by.y = @as;
                transform.rotation = by;
                var @do = 0f;
                var hp = transform.rotation;
                var id = hp.z = @do;
                transform.rotation = hp;
                uno = false;
            }
            transform.Translate(Vector3.right*a, Space.World);
            transform.Translate(Vector3.up*b, Space.World);
            if (!(transform.position.x >= -5.173882f))
            {
                transform.position = new Vector3(5.173882f, transform.position.y, transform.position.z);
            }
            else if (!(transform.position.x <= 5.173882f))
            {
                transform.position = new Vector3(-5.173882f, transform.position.y, transform.position.z);
            }
            if (!(transform.position.y < 2.388723f))
            {
                transform.position = new Vector3(transform.position.x, 2.388723f, transform.position.z);
            }
            else if (!(transform.position.y > -0.3418548f))
            {
                transform.position = new Vector3(transform.position.x, -0.3418548f, transform.position.z);
            }
        }
        if (Movimiento == TipodeMove.Delado)
        {
            var g = Input.GetAxisRaw("Vertical")*NaveSpeed*Time.deltaTime;
            var i = Input.GetAxisRaw("Horizontal")*NaveSpeedUp*Time.deltaTime;
            if (uno == qw)
            {
                var r = Quaternion.Euler(90f, 0f, 270f);
                transform.rotation = r;
                uno = false;
            }
            transform.Translate(Vector3.right*g, Space.World);
            transform.Translate(Vector3.up*i, Space.World);
            if (!(transform.position.x >= -5.173882f))
            {
                transform.position = new Vector3(5.173882f, transform.position.y, transform.position.z);
            }
            else if (!(transform.position.x <= 5.173882f))
            {
                transform.position = new Vector3(-5.173882f, transform.position.y, transform.position.z);
            }
            if (!(transform.position.y < 2.388723f))
            {
                transform.position = new Vector3(transform.position.x, 2.388723f, transform.position.z);
            }
            else if (!(transform.position.y > -0.3418548f))
            {
                transform.position = new Vector3(transform.position.x, -0.3418548f, transform.position.z);
            }
        }
        if (Movimiento == TipodeMove.Haciaabajo)
        {
            var s = Input.GetAxisRaw("Horizontal")*NaveSpeed*Time.deltaTime;
            var x = Input.GetAxisRaw("Vertical")*NaveSpeedUp*Time.deltaTime;
            if (uno == qw)
            {
                var id= 0f;
                var @if = transform.rotation;
                var mm = @if.x = id;
                transform.rotation = @if;
                var @in = 0f;
                var ip = transform.rotation;
                var mo = ip.y = @in;
                transform.rotation = ip;
                var @is = 180f;
                var ml = transform.rotation;
                ml = Quaternion.Euler(0f, 0f, @is);
                transform.rotation = ml;
                uno = false;
            }
            transform.Translate(Vector3.right*s, Space.World);
            transform.Translate(Vector3.up*x, Space.World);
            if (!(transform.position.x >= -5.173882f))
            {
                transform.position = new Vector3(5.173882f, transform.position.y, transform.position.z);
            }
            else if (!(transform.position.x <= 5.173882f))
            {
                transform.position = new Vector3(-5.173882f, transform.position.y, transform.position.z);
            }
            if (!(transform.position.y < 2.388723f))
            {
                transform.position = new Vector3(transform.position.x, 2.388723f, transform.position.z);
            }
            else if (!(transform.position.y > -0.3418548f))
            {
                transform.position = new Vector3(transform.position.x, -0.3418548f, transform.position.z);
            }
        }
    }

    public void OnGUI()
    {
        HutGuI();
    }

    public void HutGuI()
    {
        var a = new Rect(5f, 25f, 120f, 20f);
        var b = RuntimeServices.op_Addition("Lives : ",
            playaernave.Lives.ToString());
        GUI.Label(a, b);
        var rect = new Rect(5f, 50f, 240f, 20f);
        var str = RuntimeServices.op_Addition("Escudo Energetico : ",
            Generictransporte.EscudoE.ToString());
        GUI.Label(rect, str);
    }

    public void Main()
    {
    }
}
