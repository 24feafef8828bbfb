/*
 * A pickup that moves toward negative z at a random speed. It respawns at z 9 with a new random
 * type when it passes z -3 or when the player touches it. The type chosen in SetPositionAndSpeed
 * sets the colour applied each frame and decides which static Playerscript shot flags a touch
 * turns on. Start caches the transform before calling SetPositionAndSpeed, which needs that cache.
 */
using System;
using UnityEngine;

[Serializable]
public class RandomBullets : MonoBehaviour
{
    public AudioClip sonido;
    public int SelectBullet;
    public GameObject part1;
    public Color azulclaro;
    public Color green;
    public Color pink;
    public Color yellow;
    public Color grey;
    private float currentSpeed;
    private float x;
    private float y;
    private float z;
    private Transform myTransfrom;
    public float MinSpeed;
    public float MaxSpeed;

    public RandomBullets()
    {
        azulclaro = Color.blue;
        green = Color.green;
        pink = Color.magenta;
        yellow = Color.yellow;
        grey = Color.grey;
    }
    
    public virtual void Start()
    {
        myTransfrom = transform;
        SetPositionAndSpeed();
    }
    
    public virtual void Update()
    {
        float distance = currentSpeed * Time.deltaTime;
        myTransfrom.Translate(-Vector3.forward * distance, Space.World);
        // Passing -3 recycles the object instead of destroying it, so the same instance keeps
        // reappearing.
        if (myTransfrom.position.z <= -3)
        {
            SetPositionAndSpeed();
        }
        
        // The colour is reassigned every frame. Reading renderer.material gives this renderer its
        // own material instance, so other objects sharing the material keep their colour.
        if (SelectBullet == 1)
        {
            part1.renderer.material.color = green;
        }
        
        if (SelectBullet == 2)
        {
            part1.renderer.material.color = pink;
        }
        
        if (SelectBullet == 3)
        {
            part1.renderer.material.color = yellow;
        }
        
        if (SelectBullet == 4)
        {
            part1.renderer.material.color = azulclaro;
        }
        
        if (SelectBullet == 5)
        {
            part1.renderer.material.color = grey;
        }
    }
    
    public virtual void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.tag == "Player")
        {
            if (!audio.isPlaying)
            {
                audio.clip = sonido;
                audio.Play();
            }
            
            // Every type turns on activarshoot4. Types 2 to 5 each also turn on one of
            // activarshoot5 to activarshoot8, so type 1 adds nothing extra.
            if (SelectBullet == 1)
            {
                Playerscript.activarshoot4 = true;
            }
            
            if (SelectBullet == 2)
            {
                Playerscript.activarshoot4 = true;
                Playerscript.activarshoot5 = true;
            }
            
            if (SelectBullet == 3)
            {
                Playerscript.activarshoot4 = true;
                Playerscript.activarshoot6 = true;
            }
            
            if (SelectBullet == 4)
            {
                Playerscript.activarshoot4 = true;
                Playerscript.activarshoot7 = true;
            }
            
            if (SelectBullet == 5)
            {
                Playerscript.activarshoot4 = true;
                Playerscript.activarshoot8 = true;
            }
            
            SetPositionAndSpeed();
        }
    }
    
    public virtual void SetPositionAndSpeed()
    {
        currentSpeed = UnityEngine.Random.Range(MinSpeed, MaxSpeed);
        // The int overload of Random.Range excludes its maximum, so this yields 1 to 5, one value
        // per colour and flag branch.
        SelectBullet = UnityEngine.Random.Range(1, 6);
        // The float overload includes both ends. Because y and z are fixed, every respawn starts
        // at height -1 and depth 9.
        x = UnityEngine.Random.Range(-0.78f, 0.78f);
        y = -1;
        z = 9;
        myTransfrom.position = new Vector3(x, y, z);
    }
}
