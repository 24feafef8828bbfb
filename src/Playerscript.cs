/*
 * Drives the player ship. Each frame, Update moves it on the Horizontal and Vertical axes, tilts
 * it toward the horizontal input, regenerates hp and energy into the Countbar, wraps x, clamps z
 * and fires on Fire1. Hits arrive through OnTriggerEnter, which flashes the ship, shakes the
 * camera and passes damage to ApplyDamage; when hp reaches zero the Respawn coroutine takes over.
 * The state field gates this: Explosion stops input and movement, only Playing accepts trigger
 * hits, and only Respawn changes state. Power-up shot patterns are chosen by static activarshoot
 * flags that NormalShoot clears.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Playerscript : MonoBehaviour
{
    /// <summary>
    /// Starts as Playing; Respawn sets Explosion on death, Invincible while blinking, then Playing
    /// again.
    /// </summary>
    private State state;

    /// <summary>
    /// World units per second at full axis input; ChangeSpeed lowers it by 0.4 for five seconds.
    /// </summary>
    public float speed;

    public float valocidadrotacion;

    public float rot;

    public string move;

    public float MenR;

    public float MaxR;

    public GameObject ExplosionPrefab;

    /// <summary>
    /// Seconds the ship stays hidden at the spawn point before Respawn chooses between returning
    /// and game over.
    /// </summary>
    public float shipInvisibleTime;

    /// <summary>
    /// World units per second at which a respawned ship slides forward in z until it reaches the
    /// lower z limit of -0.54.
    /// </summary>
    public float shipMoveOnToScreenSpeed;

    /// <summary>
    /// Counts completed blinks in Respawn; it is reset to zero when blinking ends, so the next
    /// death starts from zero.
    /// </summary>
    private int blinkCount;

    /// <summary>
    /// Seconds between renderer toggles, so one full blink (off, then on) takes twice this.
    /// </summary>
    public float blinkRate;

    public int numberOfTimeToBlink;

    public GameObject ProjectilePrefab;

    public GameObject ProjectilePrefab2;

    public GameObject ProjectilePrefab3;

    public GameObject ProjectilePrefab4;

    public GameObject ProjectilePrefab5;

    public GameObject ProjectilePrefab6;

    public GameObject ProjectilePrefab7;

    public GameObject ProjectilePrefab8;

    public GameObject ProjectilePrefab9;

    public GameObject ProjectilePrefab10;

    public GameObject ProjectilePrefab11;

    public GameObject ProjectilePrefab12;

    public GameObject ProjectilePrefab13;

    public GameObject ProjectilePrefab14;

    public GameObject ProjectilePrefab15;

    public static int Score;

    private Transform myTransfrom;

    public GUISkin tex;

    public string thisName;

    /// <summary>
    /// Health on a 0 to 1 scale, fed straight to the Countbar; 1 is full and regeneration stops
    /// there.
    /// </summary>
    public float hp;

    /// <summary>
    /// Energy on a 0 to _maxenergy scale, shown as the second bar; nothing in this class lowers it,
    /// it is only regenerated and clamped.
    /// </summary>
    public float energy;

    public float _maxenergy;

    /// <summary>
    /// Scales energy regeneration: at 0.01 the gain is 0.5 × 0.01 = 0.005 per second, so refilling
    /// from 0 to 1 takes 200 seconds.
    /// </summary>
    public float _energySpeed;

    public scoreBoard theScoreBoard;

    public Material metalMaterial;

    private Material orgMaterial;

    private float coloredUntill;

    /// <summary>
    /// When true, ApplyDamage ignores all damage; the Invincible state used while blinking is a
    /// separate check in OnTriggerEnter.
    /// </summary>
    private bool invincible;

    public string localPlayerName;

    /// <summary>
    /// True from the moment Respawn starts until blinking ends; it stays true after the last life
    /// is lost.
    /// </summary>
    public bool diePlayer;

    public GameObject fisico;

    /// <summary>
    /// Slerp rate for tilting: each frame moves deltaTime × smooth of the way toward the target
    /// rotation.
    /// </summary>
    public float smooth;

    /// <summary>
    /// Degrees of roll at full horizontal input.
    /// </summary>
    public float tiltAngle;

    public Countbar BarCount;

    private Color colorStart;

    private Color colorEnd;

    public GameObject trials;

    /// <summary>
    /// Static power-up flags shared by all instances; activarshoot2 and activarshoot3 add side
    /// shots to the basic pattern, and neither Awake nor NormalShoot clears them.
    /// </summary>
    public static bool activarshoot2;

    public static bool activarshoot3;

    /// <summary>
    /// activarshoot4 switches PlayerFire to the timed power pattern; flags 5 to 8 then choose which
    /// pattern fires, and the highest set flag wins.
    /// </summary>
    public static bool activarshoot4;

    public static bool activarshoot5;

    public static bool activarshoot6;

    public static bool activarshoot7;

    public static bool activarshoot8;

    /// <summary>
    /// Static count of game overs, raised by GameOver2.
    /// </summary>
    public static int GameOvers;

    /// <summary>
    /// Blocks repeated Enemytwo slow-downs until ChangeSpeed clears it five seconds later, so speed
    /// drops by at most 0.4 at a time.
    /// </summary>
    private bool _once;

    /// <summary>
    /// True while no NormalShoot timer is pending; PlayerFire clears it when it schedules one and
    /// NormalShoot sets it again.
    /// </summary>
    private bool _once2;

    /// <summary>
    /// Language choice read from PlayerPrefs; 0 shows English labels, any other value Spanish.
    /// </summary>
    public int IdiomaSelect;

    public GUISkin skin;

    private GameObject Objectsgameover;

    private GameOver GameOverScript;

    public AudioClip sonido;

    public AudioClip sonidogame;

    public GameObject cam1;

    public GameObject alerta;

    /// <summary>
    /// Static, so the count carries across scene reloads and new instances; Respawn takes one per
    /// death, and game over follows at zero.
    /// </summary>
    public static int Lives = 3;

    /// <summary>
    /// Static counter that Update resets to 100 whenever it falls to zero or below.
    /// </summary>
    public static int LivesCount = 100;

    /// <summary>
    /// Field defaults; Unity replaces public serialized fields with Inspector values after
    /// construction, so the private ones such as state and _once always start as set here.
    /// </summary>
    public Playerscript()
    {
        this.state = State.Playing;
        this.speed = 5f;
        this.valocidadrotacion = 0.5f;
        this.move = "Horizontal";
        this.shipInvisibleTime = 1.5f;
        this.shipMoveOnToScreenSpeed = 5f;
        this.blinkRate = 1f;
        this.numberOfTimeToBlink = 10;
        this.thisName = "Bugged name";
        this.hp = 1f;
        this.energy = 1f;
        this._maxenergy = 1f;
        this._energySpeed = 0.01f;
        this.localPlayerName = "SpaceShip";
        this.smooth = 2f;
        this.tiltAngle = 30f;
        this.colorStart = Color.white;
        this.colorEnd = Color.red;
        this._once = true;
        this._once2 = true;
    }

    /// <summary>
    /// Resets shared per-run state and caches scene references; objects named Generalscripts,
    /// _GameOver and Main Camera and a Countbar on this object must exist for Awake and the later
    /// calls to work.
    /// </summary>
    public virtual void Awake()
    {
        scoreBoard.kills = 0;
        // Cancels a power-up timer that may still be pending, to match the flags cleared below.
        this.CancelInvoke("NormalShoot");
        Playerscript.activarshoot4 = false;
        Playerscript.activarshoot5 = false;
        Playerscript.activarshoot6 = false;
        Playerscript.activarshoot7 = false;
        Playerscript.activarshoot8 = false;
        // GetInt returns 0 when the key is absent, which selects English.
        this.IdiomaSelect = PlayerPrefs.GetInt("IdiomaSelect");
        this.theScoreBoard =
            (scoreBoard) GameObject.Find("Generalscripts").GetComponent(typeof(scoreBoard));
        this.Objectsgameover = GameObject.Find("_GameOver");
        this.cam1 = GameObject.Find("Main Camera");
        this.BarCount = (Countbar) this.GetComponent(typeof(Countbar));
        this.myTransfrom = this.transform;
        this.thisName = PlayerPrefs.GetString("playerName");
        this.setName(this.thisName);
    }

    /// <summary>
    /// Subtracts damage unless invincible; any hit that gets through resets the kill spree count
    /// and re-arms the MedalManager one-shot flags. Example: at hp 0.15, a 0.1 projectile hit
    /// leaves 0.05, and a second hit takes it to -0.05 and starts Respawn.
    /// </summary>
    public virtual void ApplyDamage(float damage)
    {
        if (this.invincible)
        {
            return;
        }
        this.hp -= damage;
        Bullet.Sprees = 0;
        MedalManager.OnceSpree = true;
        MedalManager.OnceKillingFrenzy = true;
        MedalManager.OnceRunningRiot = true;
        MedalManager.OnceRampage = true;
        MedalManager.OnceUntouchable = true;
        // OnTriggerEnter calls this only while Playing, and Respawn leaves Playing before its
        // first yield, so trigger hits start one Respawn per death.
        if (this.hp <= 0f)
        {
            this.StartCoroutine(this.Respawn());
            return;
        }
    }

    /// <summary>
    /// Only whole values can be set this way; 1 is full health on the 0 to 1 scale.
    /// </summary>
    public virtual void setHP(int newHP)
    {
        this.hp = newHP;
    }

    /// <summary>
    /// Draws the lives label on each GUI pass, at the top of the screen and 25.5% of the screen
    /// width from the left edge; the rect is ten screens wide and tall so the text is not cut off.
    /// </summary>
    public virtual void OnGUI()
    {
        GUI.skin = this.skin;
        if (this.IdiomaSelect == 0)
        {
            // RuntimeServices.op_Addition joins the text with the static Lives count, for example
            // "Lives: 3".
            GUI.Label(
                new Rect(Screen.width*0.255f, Screen.height*0, Screen.width*10,
                    Screen.height*10), RuntimeServices.op_Addition("Lives: ", Playerscript.Lives));
        }
        else
        {
            GUI.Label(
                new Rect(Screen.width*0.255f, Screen.height*0, Screen.width*10,
                    Screen.height*10), RuntimeServices.op_Addition("Vidas: ", Playerscript.Lives));
        }
    }

    public virtual void setName(string name)
    {
        this.thisName = name;
    }

    /// <summary>
    /// Movement, tilt, regeneration, firing and bounds checks run only outside the Explosion state,
    /// so a dead ship ignores input and Update does not fight Respawn while it slides the ship in;
    /// the LivesCount reset below runs regardless.
    /// </summary>
    public virtual void Update()
    {
        if (this.state != State.Explosion)
        {
            Vector3 input = new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical"));
            // Space.World keeps movement aligned to the world axes even though the ship is tilted.
            this.myTransfrom.Translate(this.speed*input*Time.deltaTime, Space.World);
            // Clamping happens before the gain below, so energy can sit slightly above _maxenergy
            // for one frame until the next clamp.
            if (this.energy >= this._maxenergy)
            {
                this.energy = this._maxenergy;
            }
            if (this.energy <= 0f)
            {
                this.energy = 0f;
            }
            if (this.energy >= 0f && this.energy < this._maxenergy)
            {
                this.energy += 0.5f*Time.deltaTime*this._energySpeed;
            }
            // Health regenerates at 0.3 × 0.05 = 0.015 per second while between 0 and 1, so 0.5
            // returns to full in about 33 seconds; it stops at 1.
            if (this.hp > 0f && this.hp < 1f)
            {
                this.hp = Mathf.Clamp01(this.hp + 0.3f*Time.deltaTime*0.05f);
            }
            this.BarCount.barDisplay = this.hp;
            this.BarCount.barDisplay2 = this.energy;
            // Target roll: full right input gives 30 degrees at the default tiltAngle, so the
            // target is Euler(120, 90, 90); Slerp then eases toward it each frame rather than
            // snapping.
            float roll = Input.GetAxis("Horizontal")*this.tiltAngle;
            Quaternion target = Quaternion.Euler(90f + roll, 90f, 90f);
            this.transform.rotation = Quaternion.Slerp(this.transform.rotation, target, Time.deltaTime*this.smooth);
            // GetButtonDown is true only on the frame of the press, so holding Fire1 does not keep
            // firing.
            if (Input.GetButtonDown("Fire1"))
            {
                this.PlayerFire();
            }
            // Horizontal wrap: crossing x = -1.2 puts the ship at 1.2 and the reverse; the trails
            // object is hidden across the jump, and ActiveTrials shows it again 0.5 seconds later.
            if (this.myTransfrom.position.x < -1.2f)
            {
                this.trials.SetActiveRecursively(false);
                this.myTransfrom.position = new Vector3(1.2f, this.myTransfrom.position.y, this.myTransfrom.position.z);
                this.Invoke("ActiveTrials", 0.5f);
            }
            else
            {
                if (this.myTransfrom.position.x > 1.2f)
                {
                    this.trials.SetActiveRecursively(false);
                    this.myTransfrom.position = new Vector3(-1.2f, this.myTransfrom.position.y,
                        this.myTransfrom.position.z);
                    this.Invoke("ActiveTrials", 0.5f);
                }
            }
            // Depth is clamped, not wrapped, to the range -0.54 to 1.
            if (this.myTransfrom.position.z >= 1f)
            {
                this.myTransfrom.position = new Vector3(this.myTransfrom.position.x, this.myTransfrom.position.y, 1f);
            }
            else
            {
                if (this.myTransfrom.position.z <= -0.54f)
                {
                    this.myTransfrom.position = new Vector3(this.myTransfrom.position.x, this.myTransfrom.position.y, -0.54f);
                }
            }
        }
        if (Playerscript.LivesCount <= 0)
        {
            Playerscript.LivesCount = 100;
        }
    }

    /// <summary>
    /// Called by name through Invoke, so renaming it breaks the Invoke calls in Update and
    /// OnTriggerEnter.
    /// </summary>
    public virtual void ActiveTrials()
    {
        this.trials.SetActiveRecursively(true);
    }

    /// <summary>
    /// Each tag sets its own damage: proyectilen deals 0.1, Enemyone deals 1 so a full-health ship
    /// dies in one hit, and Enemytwo deals 0.1 plus a temporary slow-down. Hits count only in the
    /// Playing state, so the ship ignores them while exploding or blinking.
    /// </summary>
    public virtual void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.tag == "proyectilen" && this.state == State.Playing)
        {
            // Sends SetPositionAndSpeed to the other object; with DontRequireReceiver, nothing is
            // raised if it has no such method.
            otherObject.collider.SendMessage("SetPositionAndSpeed", SendMessageOptions.DontRequireReceiver);
            this.StartCoroutine(this.ChangeColor());
            this.ApplyDamage(0.1f);
            // Plays the camera's temblor animation once as a shake; the camera needs an Animation
            // component with that clip.
            this.cam1.animation.CrossFade("temblor");
            this.cam1.animation.wrapMode = WrapMode.Once;
            this.audio.clip = this.sonido;
            this.audio.Play();
        }
        if (otherObject.tag == "Enemyone" && this.state == State.Playing)
        {
            this.trials.SetActiveRecursively(false);
            otherObject.collider.SendMessage("SetPositionAndSpeed", SendMessageOptions.DontRequireReceiver);
            this.StartCoroutine(this.ChangeColor());
            this.ApplyDamage(1f);
            this.Invoke("ActiveTrials", 0.5f);
            this.cam1.animation.CrossFade("temblor");
            this.cam1.animation.wrapMode = WrapMode.Once;
            this.audio.clip = this.sonido;
            this.audio.Play();
        }
        // _once stops a second Enemytwo hit from stacking damage and slow-down until ChangeSpeed
        // re-arms it five seconds later.
        if (otherObject.tag == "Enemytwo" && this.state == State.Playing && this._once)
        {
            this.StartCoroutine(this.ChangeColor());
            this.StartCoroutine(this.ChangeSpeed());
            this.ApplyDamage(0.1f);
            this.cam1.animation.CrossFade("temblor");
            this.cam1.animation.wrapMode = WrapMode.Once;
            this._once = false;
            this.audio.clip = this.sonido;
            this.audio.Play();
        }
    }

    /// <summary>
    /// Spawns projectiles at the ship's x, a fixed height of -1 and 0.05 ahead in z, with identity
    /// rotation. Without activarshoot4 it fires one basic shot, plus a shot 0.03 to the left when
    /// activarshoot2 is set and 0.03 to the right when activarshoot3 is set.
    /// </summary>
    public virtual void PlayerFire()
    {
        if (!Playerscript.activarshoot4)
        {
            UnityEngine.Object.Instantiate(this.ProjectilePrefab,
                new Vector3(this.myTransfrom.position.x, -1f, this.myTransfrom.position.z + 0.05f), Quaternion.identity);
            if (Playerscript.activarshoot2)
            {
                UnityEngine.Object.Instantiate(this.ProjectilePrefab,
                    new Vector3(this.myTransfrom.position.x - 0.03f, -1f, this.myTransfrom.position.z + 0.05f), Quaternion.identity);
            }
            if (Playerscript.activarshoot3)
            {
                UnityEngine.Object.Instantiate(this.ProjectilePrefab,
                    new Vector3(this.myTransfrom.position.x + 0.03f, -1f, this.myTransfrom.position.z + 0.05f), Quaternion.identity);
            }
        }
        else
        {
            // The first power shot starts a single ten-second timer; when it runs out, NormalShoot
            // clears the power flags, so each power pattern lasts ten seconds from its first shot.
            if (this._once2)
            {
                this.Invoke("NormalShoot", 10f);
                this._once2 = false;
            }
            // The conditions let exactly one pattern fire, the one for the highest set flag among
            // 5 to 8. With none set, the pattern is a centre ProjectilePrefab3 shot flanked by
            // ProjectilePrefab2 shots 0.05 to each side. Example: with activarshoot5 and
            // activarshoot7 both set, only the activarshoot7 block runs.
            if (!Playerscript.activarshoot5 && !Playerscript.activarshoot6 && !Playerscript.activarshoot7 &&
                !Playerscript.activarshoot8)
            {
                UnityEngine.Object.Instantiate(this.ProjectilePrefab3,
                    new Vector3(this.myTransfrom.position.x, -1f, this.myTransfrom.position.z + 0.05f), Quaternion.identity);
                UnityEngine.Object.Instantiate(this.ProjectilePrefab2,
                    new Vector3(this.myTransfrom.position.x - 0.05f, -1f, this.myTransfrom.position.z + 0.05f), Quaternion.identity);
                UnityEngine.Object.Instantiate(this.ProjectilePrefab2,
                    new Vector3(this.myTransfrom.position.x + 0.05f, -1f, this.myTransfrom.position.z + 0.05f), Quaternion.identity);
            }
            // Six different prefabs, ProjectilePrefab4 to ProjectilePrefab9, all spawned from the
            // same point.
            if (Playerscript.activarshoot5 && !Playerscript.activarshoot6 && !Playerscript.activarshoot7 &&
                !Playerscript.activarshoot8)
            {
                UnityEngine.Object.Instantiate(this.ProjectilePrefab4,
                    new Vector3(this.myTransfrom.position.x, -1f, this.myTransfrom.position.z + 0.05f), Quaternion.identity);
                UnityEngine.Object.Instantiate(this.ProjectilePrefab5,
                    new Vector3(this.myTransfrom.position.x, -1f, this.myTransfrom.position.z + 0.05f), Quaternion.identity);
                UnityEngine.Object.Instantiate(this.ProjectilePrefab6,
                    new Vector3(this.myTransfrom.position.x, -1f, this.myTransfrom.position.z + 0.05f), Quaternion.identity);
                UnityEngine.Object.Instantiate(this.ProjectilePrefab7,
                    new Vector3(this.myTransfrom.position.x, -1f, this.myTransfrom.position.z + 0.05f), Quaternion.identity);
                UnityEngine.Object.Instantiate(this.ProjectilePrefab8,
                    new Vector3(this.myTransfrom.position.x, -1f, this.myTransfrom.position.z + 0.05f), Quaternion.identity);
                UnityEngine.Object.Instantiate(this.ProjectilePrefab9,
                    new Vector3(this.myTransfrom.position.x, -1f, this.myTransfrom.position.z + 0.05f), Quaternion.identity);
            }
            // Two prefabs 0.05 to the left and two 0.05 to the right.
            if (Playerscript.activarshoot6 && !Playerscript.activarshoot7 && !Playerscript.activarshoot8)
            {
                UnityEngine.Object.Instantiate(this.ProjectilePrefab10,
                    new Vector3(this.myTransfrom.position.x - 0.05f, -1f, this.myTransfrom.position.z + 0.05f), Quaternion.identity);
                UnityEngine.Object.Instantiate(this.ProjectilePrefab11,
                    new Vector3(this.myTransfrom.position.x - 0.05f, -1f, this.myTransfrom.position.z + 0.05f), Quaternion.identity);
                UnityEngine.Object.Instantiate(this.ProjectilePrefab12,
                    new Vector3(this.myTransfrom.position.x + 0.05f, -1f, this.myTransfrom.position.z + 0.05f), Quaternion.identity);
                UnityEngine.Object.Instantiate(this.ProjectilePrefab13,
                    new Vector3(this.myTransfrom.position.x + 0.05f, -1f, this.myTransfrom.position.z + 0.05f), Quaternion.identity);
            }
            // Five copies of ProjectilePrefab14 at one point with the same rotation.
            if (Playerscript.activarshoot7 && !Playerscript.activarshoot8)
            {
                Vector3 shotPosition = new Vector3(this.myTransfrom.position.x, -1f, this.myTransfrom.position.z + 0.05f);
                UnityEngine.Object.Instantiate(this.ProjectilePrefab14, shotPosition, Quaternion.identity);
                UnityEngine.Object.Instantiate(this.ProjectilePrefab14, shotPosition, Quaternion.identity);
                UnityEngine.Object.Instantiate(this.ProjectilePrefab14, shotPosition, Quaternion.identity);
                UnityEngine.Object.Instantiate(this.ProjectilePrefab14, shotPosition, Quaternion.identity);
                UnityEngine.Object.Instantiate(this.ProjectilePrefab14, shotPosition, Quaternion.identity);
            }
            // Two copies of ProjectilePrefab15 at one point.
            if (Playerscript.activarshoot8)
            {
                Vector3 shotPosition = new Vector3(this.myTransfrom.position.x, -1f, this.myTransfrom.position.z + 0.05f);
                UnityEngine.Object.Instantiate(this.ProjectilePrefab15, shotPosition, Quaternion.identity);
                UnityEngine.Object.Instantiate(this.ProjectilePrefab15, shotPosition, Quaternion.identity);
            }
        }
    }

    /// <summary>
    /// Ends any power pattern: clears flags 4 to 8 and re-arms _once2 so the next power shot can
    /// schedule a fresh timer, while flags 2 and 3 are kept. It is called by name through Invoke,
    /// and directly on game over.
    /// </summary>
    public virtual void NormalShoot()
    {
        Playerscript.activarshoot4 = false;
        Playerscript.activarshoot5 = false;
        Playerscript.activarshoot6 = false;
        Playerscript.activarshoot7 = false;
        Playerscript.activarshoot8 = false;
        this._once2 = true;
    }

    /// <summary>
    /// Death sequence run as a coroutine. It takes a life, spawns the explosion, hides the ship,
    /// moves it to a random SpawnpointDie point, then waits shipInvisibleTime. With lives left it
    /// restores full hp, slides the ship up to z = -0.54 and blinks it in the Invincible state
    /// before returning to Playing; otherwise it starts game over and leaves the ship in the
    /// Explosion state.
    /// </summary>
    public virtual IEnumerator Respawn()
    {
        Playerscript.Lives -= 1;
        UnityEngine.Object.Instantiate(this.ExplosionPrefab, this.myTransfrom.position, this.myTransfrom.rotation);
        this.state = State.Explosion;
        this.fisico.renderer.enabled = false;
        // At least one object must carry the SpawnpointDie tag: the int form of Random.Range
        // excludes its upper bound, so with three points it picks index 0, 1 or 2, and with none
        // the indexing fails.
        GameObject[] spawnPoints = GameObject.FindGameObjectsWithTag("SpawnpointDie");
        Transform spawnPoint = spawnPoints[UnityEngine.Random.Range(0, spawnPoints.Length)].transform;
        this.transform.position = spawnPoint.position;
        this.transform.rotation = spawnPoint.rotation;
        this.diePlayer = true;
        yield return new WaitForSeconds(this.shipInvisibleTime);
        if (Playerscript.Lives > 0)
        {
            this.hp = 1f;
            this.fisico.renderer.enabled = true;
            // Moves the ship forward in z at shipMoveOnToScreenSpeed, one step per frame with y
            // held at -1, until it reaches the lower z limit used in Update; at 5 units per second
            // and 60 frames a second, each step is about 0.083.
            while (this.myTransfrom.position.z < -0.54f)
            {
                float amountToMove = this.shipMoveOnToScreenSpeed*Time.deltaTime;
                this.myTransfrom.position =
                    new Vector3(this.myTransfrom.position.x, -1f, this.myTransfrom.position.z + amountToMove);
                // WaitForSeconds(0) resumes on a later frame, which gives one step per frame.
                yield return new WaitForSeconds(0f);
            }
            this.state = State.Invincible;
            // Each pass toggles the renderer and waits blinkRate, and only turning back on counts
            // as a blink; with 10 blinks at 1 second this takes 20 toggles, about 20 seconds, and
            // ends with the ship visible.
            while (this.blinkCount < this.numberOfTimeToBlink)
            {
                this.fisico.renderer.enabled = !this.fisico.renderer.enabled;
                if (this.fisico.renderer.enabled)
                {
                    this.blinkCount += 1;
                }
                yield return new WaitForSeconds(this.blinkRate);
            }
            this.blinkCount = 0;
            this.state = State.Playing;
            this.diePlayer = false;
        }
        else
        {
            // Last life lost: plays the game-over clip, shows the _GameOver objects, resets kills,
            // ends any power pattern at once, hides alerta and calls GameOver2 after two seconds.
            this.audio.clip = this.sonidogame;
            this.audio.Play();
            this.Objectsgameover.SetActiveRecursively(true);
            scoreBoard.kills = 0;
            this.CancelInvoke("NormalShoot");
            this.NormalShoot();
            this.alerta.active = false;
            this.Invoke("GameOver2", 2f);
        }
    }

    /// <summary>
    /// Tints the ship colorEnd (red by default) for 0.2 seconds, then sets colorStart (white by
    /// default).
    /// </summary>
    public virtual IEnumerator ChangeColor()
    {
        this.fisico.renderer.material.color = this.colorEnd;
        yield return new WaitForSeconds(0.2f);
        this.fisico.renderer.material.color = this.colorStart;
        yield break;
    }

    /// <summary>
    /// Lowers speed by 0.4 for five seconds, then adds the same amount back and re-arms _once; for
    /// example, from 5 the speed is 4.6 for five seconds, then 5 again.
    /// </summary>
    public virtual IEnumerator ChangeSpeed()
    {
        this.speed -= 0.4f;
        yield return new WaitForSeconds(5f);
        this._once = true;
        this.speed += 0.4f;
        yield break;
    }

    /// <summary>
    /// Counts the game over and sends inicio to the GameOver component on the object named Pause2,
    /// which must exist when this runs two seconds after the last death.
    /// </summary>
    public virtual void GameOver2()
    {
        Playerscript.GameOvers += 1;
        this.GameOverScript = (GameOver) GameObject.Find("Pause2").GetComponent(typeof(GameOver));
        this.GameOverScript.SendMessage("inicio", SendMessageOptions.DontRequireReceiver);
    }

    public virtual void Main()
    {
    }
}
