/*
 * Moves the ship on world X and Y from raw axis input, in one of three modes chosen by Movimiento.
 * Each mode wraps the ship horizontally and clamps it vertically within fixed bounds. The static
 * uno flag is shared with rotaciones, which sets it true whenever its button is released. The next
 * Update then reapplies the mode's base rotation once and clears the flag. OnGUI draws the static
 * Lives count and Generictransporte.EscudoE as text.
 */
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

    /// <summary>
    /// Picks which block of Update runs; the blocks differ only in axis mapping and reset rotation.
    /// </summary>
    public TipodeMove Movimiento;

    /// <summary>
    /// Units per second along world X at full axis deflection.
    /// </summary>
    public float NaveSpeed = 0f;

    /// <summary>
    /// Units per second along world Y at full axis deflection.
    /// </summary>
    public float NaveSpeedUp = 0f;

    /// <summary>
    /// Static, so it is shared by every instance: true asks for a one-time rotation reset on the
    /// next Update.
    /// </summary>
    public static bool uno = true;

    /// <summary>
    /// Static, so the value is reached through the type name; this class only displays it.
    /// </summary>
    public static float Lives = 3f;

    public void Update()
    {
        if (Movimiento == TipodeMove.Haciarriva)
        {
            // For keyboard keys GetAxisRaw gives -1, 0 or 1; for example, speed 4 at 60 fps moves
            // about 0.067 units a frame.
            var moveX = Input.GetAxisRaw("Horizontal")*NaveSpeed*Time.deltaTime;
            var moveY = Input.GetAxisRaw("Vertical")*NaveSpeedUp*Time.deltaTime;
            if (uno)
            {
                // Transform.rotation returns a struct, so each component is zeroed through a copy
                // and written back; leaving only w gives no rotation when w is nonzero.
                var rotation = transform.rotation;
                rotation.x = 0f;
                transform.rotation = rotation;
                rotation = transform.rotation;
                rotation.y = 0f;
                transform.rotation = rotation;
                rotation = transform.rotation;
                rotation.z = 0f;
                transform.rotation = rotation;
                uno = false;
            }
            // Translation is in world space, so movement follows the screen axes whatever the
            // ship's rotation.
            transform.Translate(Vector3.right*moveX, Space.World);
            transform.Translate(Vector3.up*moveY, Space.World);
            // Horizontal wrap: passing -5.173882 teleports to +5.173882 and the reverse, so x =
            // -5.2 becomes 5.173882.
            if (!(transform.position.x >= -5.173882f))
            {
                transform.position = new Vector3(5.173882f, transform.position.y, transform.position.z);
            }
            else if (!(transform.position.x <= 5.173882f))
            {
                transform.position = new Vector3(-5.173882f, transform.position.y, transform.position.z);
            }
            // Vertically the ship is clamped, not wrapped, to between -0.3418548 and 2.388723; the
            // else-if means at most one bound applies each frame.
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
            // The sideways mode swaps inputs: the Vertical axis drives world X and the Horizontal
            // axis drives world Y.
            var moveX = Input.GetAxisRaw("Vertical")*NaveSpeed*Time.deltaTime;
            var moveY = Input.GetAxisRaw("Horizontal")*NaveSpeedUp*Time.deltaTime;
            if (uno)
            {
                // Sets a full Euler orientation instead of zeroing components, once per uno
                // request.
                transform.rotation = Quaternion.Euler(90f, 0f, 270f);
                uno = false;
            }
            transform.Translate(Vector3.right*moveX, Space.World);
            transform.Translate(Vector3.up*moveY, Space.World);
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
            var moveX = Input.GetAxisRaw("Horizontal")*NaveSpeed*Time.deltaTime;
            var moveY = Input.GetAxisRaw("Vertical")*NaveSpeedUp*Time.deltaTime;
            if (uno)
            {
                // The ship is turned 180 degrees about Z, but the input mapping matches the upward
                // mode, so controls are not mirrored.
                transform.rotation = Quaternion.Euler(0f, 0f, 180f);
                uno = false;
            }
            transform.Translate(Vector3.right*moveX, Space.World);
            transform.Translate(Vector3.up*moveY, Space.World);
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

    /// <summary>
    /// Unity may call OnGUI several times a frame, so this only draws and changes no state.
    /// </summary>
    public void OnGUI()
    {
        HutGuI();
    }

    public void HutGuI()
    {
        // The labels sit at x 5 and y 25 and 50; RuntimeServices.op_Addition joins each caption to
        // its value string.
        GUI.Label(new Rect(5f, 25f, 120f, 20f), RuntimeServices.op_Addition("Lives : ",
            playaernave.Lives.ToString()));
        GUI.Label(new Rect(5f, 50f, 240f, 20f), RuntimeServices.op_Addition("Escudo Energetico : ",
            Generictransporte.EscudoE.ToString()));
    }

    public void Main()
    {
    }
}
