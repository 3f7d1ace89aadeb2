/*
 * Moves the player one grid unit per step on a 2D tile map and reacts to the tiles it touches. A
 * move button sets a held flag. If no step is running, the button probes the target cell with
 * isCanMove and tweens one unit. Update detects arrival at nextPoint and calls the move again for
 * any button still held, which gives continuous walking. Trigger callbacks count carots against
 * Constant.NumberOfGift, open the finish, arm traps, turn rotating tiles and slide the player
 * across ice. Ads are preloaded under "next_level" and "back_to_menu", and going home waits for
 * the menu ad to close or fail.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts;
using System.Linq;
using System.Collections.Generic;
using SDK.Api;

public class PlayerControler : MonoBehaviour
{
    /// <summary>
    /// Start loads two ad keys. showAd uses the same keys when a level ends and in GotoHome.
    /// </summary>
    InterstitialAdControl interAdControl;
    /// <summary>
    /// Set on the first GotoHome, so repeated presses show the menu ad only once per scene load.
    /// </summary>
    bool isShowBackToMenu;
    public AudioClip soundCarot;
    public AudioClip soundTrap;
    public AudioClip themesong1;
    public AudioClip themesong2;
    public AudioClip themesong3;
    public AudioClip themesong4;
    public AudioClip themesong5;
    public AudioClip themesong6;
    private Animator anim;
    public Transform sightUp;
    public Transform sightDown;
    public Transform sightLeft;
    public Transform sightRight;
    public Transform sightCenter;
    /// <summary>
    /// True while a one-unit step tween runs. New steps are refused until Update sees the player
    /// exactly at nextPoint and clears this flag.
    /// </summary>
    private bool flagMove;
    public float speed = 5f;
    /// <summary>
    /// Carots collected in this scene. The count is compared with the level's NumberOfGift entry to
    /// open the finish.
    /// </summary>
    private int Socucarot;
    /// <summary>
    /// Set while an ice slide tween runs. Update clears it, together with flagMove, once the player
    /// is approximately at nextPoint.
    /// </summary>
    private bool flagTruotBangChuyen;
    /// <summary>
    /// Target of the current step or slide. Update compares the player's position with it to detect
    /// arrival.
    /// </summary>
    private Vector2 nextPoint = new Vector2(0, 0);
    private UILabel lblLevel;
    private UILabel lblCarot;
    /// <summary>
    /// Held-button flags. Each MoveX sets its flag and each MoveXRelease clears it. When a step
    /// ends, Update repeats the move for every flag still set.
    /// </summary>
    private bool flagUp;
    private bool flagDown;
    private bool flagRight;
    private bool flagLeft;
    // Use this for initialization
    void Start()
    {
        interAdControl = new InterstitialAdControl();
        interAdControl.setAdListener();
        interAdControl.AdOpened += HandleAdOpened;
        interAdControl.AdFailed += HandleAdFailed;
        interAdControl.AdDismissed += HandleAdDismissed;
        interAdControl.loadAd("next_level");
        interAdControl.loadAd("back_to_menu");
        Socucarot = 0;
        this.flagMove = false;
        this.flagTruotBangChuyen = false;
        this.anim = GameObject.FindGameObjectWithTag("player").GetComponent<Animator>();
        lblLevel = GameObject.FindGameObjectWithTag("lblLevel").GetComponent<UILabel>();
        // loadedLevel is the build index, and it is used directly as the level number. Map scenes
        // must therefore sit at the build index equal to their number, with Map1 at index 1.
        lblLevel.text = "Level " + Application.loadedLevel;
        lblCarot = GameObject.FindGameObjectWithTag("lblCarot").GetComponent<UILabel>();
        // bat am nhac
        AudioSource audioSource = GetComponent<AudioSource>();
        // Range with int bounds excludes the maximum, so this yields 1 through 6, one value per
        // theme clip.
        int randomSong = UnityEngine.Random.Range(1, 7);
        if (randomSong == 1)
            audioSource.clip = themesong1;
        else if (randomSong == 2)
            audioSource.clip = themesong2;
        else if (randomSong == 3)
            audioSource.clip = themesong3;
        else if (randomSong == 4)
            audioSource.clip = themesong4;
        else if (randomSong == 5)
            audioSource.clip = themesong5;
        else if (randomSong == 6)
            audioSource.clip = themesong6;
        audio.Play();
        //end audio
    }

    /// <summary>
    /// Draws lines from each sight probe to the centre in the scene view, so the probe placement
    /// can be checked.
    /// </summary>
    void OnDrawGizmos()
    {
        Gizmos.color = Color.magenta;
        Gizmos.DrawLine(sightUp.position, sightCenter.position);
        Gizmos.DrawLine(sightDown.position, sightCenter.position);
        Gizmos.DrawLine(sightLeft.position, sightCenter.position);
        Gizmos.DrawLine(sightRight.position, sightCenter.position);
    }
    public void GotoHome()
    {
        // The scene does not change here. HandleAdDismissed or HandleAdFailed loads the menu once
        // the "back_to_menu" ad ends.
        if (!isShowBackToMenu)
        {
            this.interAdControl.showAd("back_to_menu");
            isShowBackToMenu = true;
        }
    }

    public void ReplayGame()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
    void OnTriggerExit2D(Collider2D col)
    {
        // Effects fire when the player leaves a tile. An armed trap therefore blocks its cell only
        // for later moves, through the flagEnableTrap check in isCanMove.
        if (col.gameObject.tag.Equals("trap"))
        {
            AudioSource.PlayClipAtPoint(soundTrap, transform.position, 1);
            Animator trapAnim = col.gameObject.GetComponent<Animator>();
            trapAnim.SetBool("flagEnableTrap", true);
        }
        if (col.gameObject.tag.Equals("xoay1"))
        {
            Animator tileAnim = col.gameObject.GetComponent<Animator>();
            bool hasXoay = tileAnim.GetBool("flagXoay1");
            tileAnim.SetBool("flagXoay1", !hasXoay);
        }
        if (col.gameObject.tag.Equals("xoay2"))
        {
            // xoay2 tiles turn a quarter turn on each exit, cycling 0, 270, 180, 90 and back to 0.
            // An angle not close to one of these four is left unchanged.
            float goc = col.gameObject.transform.eulerAngles.z;
            if (Mathf.Approximately(goc, 0))
            {
                col.gameObject.transform.eulerAngles = new Vector3(0, 0, 270);
            }
            else if (Mathf.Approximately(goc, 270))
            {
                col.gameObject.transform.eulerAngles = new Vector3(0, 0, 180);
            }
            else if (Mathf.Approximately(goc, 180))
            {
                col.gameObject.transform.eulerAngles = new Vector3(0, 0, 90);
            }
            else if (Mathf.Approximately(goc, 90))
            {
                col.gameObject.transform.eulerAngles = Vector3.zero;
            }
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag.Equals("carot"))
        {
            Animator carrotAnim = col.gameObject.GetComponent<Animator>();
            bool an = carrotAnim.GetBool("flagAnCarot");
            // flagAnCarot marks a carot as eaten, so entering the same trigger again does not
            // count it twice.
            if (!an)
            {
                AudioSource.PlayClipAtPoint(soundCarot, transform.position, 2);
                Socucarot++;
                // Uses an equality test against the level's target, indexed by loadedLevel - 1
                // because levels start at 1. With a target of 5, the finish opens on exactly the
                // fifth carot.
                if (Socucarot == Constant.NumberOfGift[Application.loadedLevel - 1])
                {
                    Debug.Log("Du dieu kien qua level " + Socucarot + "  carot");
                    Animator finishAnim = GameObject.FindGameObjectWithTag("finishpoint").GetComponent<Animator>();
                    finishAnim.SetBool("flagDichDen", true);
                }
                carrotAnim.SetBool("flagAnCarot", true);
            }
        }
        if (col.gameObject.tag.Equals("finishpoint"))
        {
            Animator finishAnim = col.gameObject.GetComponent<Animator>();
            bool dichden = finishAnim.GetBool("flagDichDen");
            if (!dichden)
            {
                Debug.Log("AAAAAAAAAAAAAAAAAAAAAAAA" + Socucarot);
            }

            // Touching the finish does nothing until flagDichDen has been set by collecting every
            // carot.
            if (dichden)
            {
                Debug.Log("Cham vao dich");
                WindowsGateway.OnGameOver();
                // Levels 1–19 load the next Map, and level 20 loads Win. The saved level becomes the
                // one after the level just played, unless a later level is saved already.
                if (Application.loadedLevel < 20)
                {
                    int savedLevel = Util.GetLevel();
                    if (Application.loadedLevel >= savedLevel)
                        Util.SetLevelToStorage(Application.loadedLevel + 1);
                    Application.LoadLevel("Map" + (Application.loadedLevel + 1));
                }
                else
                {
                    Application.LoadLevel("Win");
                }
                // The ad handlers act only on "back_to_menu", so showing this ad does not change
                // the scene again.
                this.interAdControl.showAd("next_level");
            }
        }
        if (col.gameObject.tag.Equals("ice"))
        {
            int playerstate = anim.GetInteger("playerstate");
            // nextPoint starts at the ice tile itself, so the player stops on the ice if the cell
            // beyond is blocked. The direction comes from playerstate: 4 is up, 3 is down, and 2
            // is sideways, with the sign of localScale.x choosing left or right. The probe sits
            // 0.58 beyond the ice centre. On success the target is one unit past the tile; for
            // example, ice at y=2 while facing up slides the player to y=3.
            nextPoint = new Vector2(col.gameObject.transform.position.x, col.gameObject.transform.position.y);
            Vector3 icePosition = col.gameObject.transform.position;
            if (playerstate == 4)
            {
                //goc xoay = 90
                Vector3 vectorDetect = new Vector3(icePosition.x, icePosition.y + 0.58f, icePosition.z);
                if (isCanMove(vectorDetect))
                {
                    nextPoint = new Vector2(transform.position.x, col.gameObject.transform.position.y + 1);
                }
            }
            else if (playerstate == 3)
            {
                //goc xoay = 270
                Vector3 vectorDetect = new Vector3(icePosition.x, icePosition.y - 0.58f, icePosition.z);
                Debug.Log("Toa do check : " + vectorDetect.x + "  " + vectorDetect.y);
                if (isCanMove(vectorDetect))
                {
                    nextPoint = new Vector2(transform.position.x, col.gameObject.transform.position.y - 1);
                }
            }
            float localXScale = transform.localScale.x;
            // An exact float compare is used here. In this class the scale is only ever assigned
            // 1.3f (MoveLeft) or -1.3f (MoveRight).
            if (playerstate == 2 && localXScale == 1.3f)
            {
                Vector3 vectorDetect = new Vector3(icePosition.x - 0.58f, icePosition.y, icePosition.z);
                if (isCanMove(vectorDetect))
                {
                    nextPoint = new Vector2(col.gameObject.transform.position.x - 1, transform.position.y);
                }
            }
            else if (playerstate == 2 && localXScale == -1.3f)
            {
                Vector3 vectorDetect = new Vector3(icePosition.x + 0.58f, icePosition.y, icePosition.z);
                if (isCanMove(vectorDetect))
                {
                    nextPoint = new Vector2(col.gameObject.transform.position.x + 1, transform.position.y);
                }
            }
            // Update ends the slide with this flag, using an approximate position check rather
            // than the exact one used for steps.
            flagTruotBangChuyen = true;
            LeanTween.move(this.gameObject, nextPoint, 0.5f);
        }
    }

    /// <summary>
    /// Probes a single point with a zero-length RaycastAll and decides passability from the tags
    /// found. If there is exactly one hit, Obs blocks and an armed trap blocks. The khoavang,
    /// khoado and khoabac tags each need their Constant counter above zero and spend one on
    /// passing. With zero hits or several hits, only Obs blocks. An empty point is passable. Every
    /// lock check spends a counter, including checks made during an ice slide.
    /// </summary>
    bool isCanMove(Vector3 vectorCheck)
    {
        RaycastHit2D[] rh2d = Physics2D.RaycastAll(vectorCheck, Vector3.left, 0);
        if (rh2d.Length == 1)
        {
            RaycastHit2D hit = rh2d.First();
            if (hit.collider != null)
            {
                if (hit.collider.gameObject.tag == "Obs")
                {
                    return false;
                }
                if (hit.collider.gameObject.tag == "trap")
                {
                    Animator animtrap = hit.collider.gameObject.GetComponent<Animator>();
                    bool flagEnableTrap = animtrap.GetBool("flagEnableTrap");

                    if (flagEnableTrap)
                    {
                        return false;
                    }
                }
                if (hit.collider.gameObject.tag == "khoavang")
                {
                    if (Constant.chiaVang > 0)
                    {
                        Constant.chiaVang--;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                if (hit.collider.gameObject.tag == "khoado")
                {
                    if (Constant.chiaDo > 0)
                    {
                        Constant.chiaDo--;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                if (hit.collider.gameObject.tag == "khoabac")
                {
                    if (Constant.chiaBac > 0)
                    {
                        Constant.chiaBac--;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }
        else
        {
            // kiem tra xem co vat can
            List<RaycastHit2D> listHitObs = rh2d.Where(x => x.collider.gameObject.tag == "Obs").ToList();
            if (listHitObs.Count > 0)
            {
                return false;
            }
        }
        return true;
    }

    // Update is called once per frame
    void Update()
    {
        // bat su kien touch vao back button tren android
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("GameMenu");
        }

        // Refreshes the "collected/ target" label every frame.
        int numberCarot = Constant.NumberOfGift[Application.loadedLevel - 1];
        this.lblCarot.text = Socucarot + "/ " + numberCarot;
        if (this.flagMove)
        {
            // Arrival needs an exact match on both axes. flagMove is cleared before the calls
            // below, so a held button can start the next step. Buttons are tried in the order up,
            // down, left, right. The first one that passes isCanMove sets flagMove again, which
            // stops the later ones from stepping.
            if (this.transform.position.x == nextPoint.x)
            {
                if (this.transform.position.y == nextPoint.y)
                {
                    this.flagMove = false;
                    if (this.flagUp)
                    {
                        MoveUp();
                    }
                    if (this.flagDown)
                    {
                        MoveDown();
                    }
                    if (this.flagLeft)
                    {
                        MoveLeft();
                    }
                    if (this.flagRight)
                    {
                        MoveRight();
                    }
                }
            }
        }
        // Ends an ice slide once the player is approximately at the target.
        if (flagTruotBangChuyen)
        {
            if (Mathf.Approximately(transform.position.x, nextPoint.x))
            {
                if (Mathf.Approximately(transform.position.y, nextPoint.y))
                {
                    Debug.Log("Den dich");
                    flagTruotBangChuyen = false;
                    flagMove = false;
                }
            }
        }
    }
    /// <summary>
    /// The held flag is set even mid-step, so Update carries on upward when the current step ends.
    /// playerstate is set before the probe, so the player faces up even when blocked. A step moves
    /// one unit in 0.45 seconds, for example from (3,2) to (3,3).
    /// </summary>
    public void MoveUp()
    {
        Debug.Log("Press up button");
        this.flagUp = true;
        if (!flagMove)
        {
            nextPoint = new Vector2(this.transform.position.x, this.transform.position.y);
            anim.SetInteger("playerstate", 4);
            if (!isCanMove(this.sightUp.position))
            {
                return;
            }
            flagMove = true;
            nextPoint = new Vector2(this.transform.position.x, this.transform.position.y + 1);
            LeanTween.move(this.gameObject, nextPoint, 0.45f);
        }
    }

    /// <summary>
    /// Release handlers only clear the held flag. A step already running still finishes.
    /// </summary>
    public void MoveUpRelease()
    {
        this.flagUp = false;
    }

    /// <summary>
    /// Mirrors MoveUp, with playerstate 3, the sightDown probe and a step of -1 on y.
    /// </summary>
    public void MoveDown()
    {
        Debug.Log("Press down button");
        this.flagDown = true;
        if (!flagMove)
        {
            nextPoint = new Vector2(this.transform.position.x, this.transform.position.y);
            anim.SetInteger("playerstate", 3);
            if (!isCanMove(this.sightDown.position))
            {
                return;
            }
            flagMove = true;
            nextPoint = new Vector2(this.transform.position.x, this.transform.position.y - 1);
            LeanTween.move(this.gameObject, nextPoint, 0.45f);
        }
    }

    public void MoveDownRelease()
    {
        this.flagDown = false;
    }

    /// <summary>
    /// playerstate 2 together with localScale.x = 1.3 means facing left. The ice handler reads this
    /// pair to choose the slide direction.
    /// </summary>
    public void MoveLeft()
    {
        Debug.Log("move left button");
        this.flagLeft = true;
        if (!flagMove)
        {
            nextPoint = new Vector2(this.transform.position.x, this.transform.position.y);
            anim.SetInteger("playerstate", 2);
            transform.localScale = new Vector3(1.3f, 1.3f, 1f);
            if (!isCanMove(this.sightLeft.position))
            {
                return;
            }
            flagMove = true;
            nextPoint = new Vector2(this.transform.position.x - 1, this.transform.position.y);
            LeanTween.move(this.gameObject, nextPoint, 0.45f);
        }
    }
    public void MoveLeftRelease()
    {
        this.flagLeft = false;
    }
    /// <summary>
    /// Unlike MoveLeft, this flips localScale.x to -1.3 before the flagMove check, so the player
    /// turns even mid-step. The step is +1 on x.
    /// </summary>
    public void MoveRight()
    {
        Debug.Log("move right button");
        this.flagRight = true;
        Debug.Log("flagMove" + flagMove);
        transform.localScale = new Vector3(-1.3f, 1.3f, 1f);
        if (!flagMove)
        {
            nextPoint = new Vector2(this.transform.position.x, this.transform.position.y);
            anim.SetInteger("playerstate", 2);
            if (!isCanMove(this.sightLeft.position))
            {
                return;
            }
            flagMove = true;
            nextPoint = new Vector2(this.transform.position.x + 1, this.transform.position.y);
            LeanTween.move(this.gameObject, nextPoint, 0.45f);
        }
    }

    public void MoveRightRelease()
    {
        this.flagRight = false;
    }

    #region ad listener
    public void HandleAdOpened(object sender, AdListenerEventAgr args)
    {
    }

    /// <summary>
    /// Both failure and dismissal of the "back_to_menu" ad load GameMenu, so the player reaches the
    /// menu either way. Other keys are ignored.
    /// </summary>
    public void HandleAdFailed(object sender, AdListenerEventAgr args)
    {
        if (args.param == "back_to_menu")
            Application.LoadLevel("GameMenu");
    }

    public void HandleAdDismissed(object sender, AdListenerEventAgr args)
    {
        if (args.param == "back_to_menu")
            Application.LoadLevel("GameMenu");

    }
    #endregion
}
