/*
 * Moves a player character with the Horizontal and Vertical input axes and keeps its Animator in
 * step. Start caches the Animator and Renderer, and Update uses both, so Update assumes Start has
 * run and a Renderer exists on this object. Each frame Update copies the position into public
 * fields and sets the render sorting order from height. Then, only while canWalk is true, the sign
 * of each axis picks one of eight directions, which sets matching Animator parameters and shifts
 * the transform.
 */
using UnityEngine;

[System.Serializable]
public class playerController : MonoBehaviour
{
    /// <summary>
    /// Forced false on every frame in which canWalk is true.
    /// </summary>
    public bool talking = false;
    public bool walking = false;
    /// <summary>
    /// Update writes the Animator integer parameter of this name, not this field.
    /// </summary>
    public int facingDirection = 0;
    /// <summary>
    /// Both references are overwritten in Start by components looked up on this GameObject, so
    /// inspector assignments are replaced.
    /// </summary>
    public Animator animator;
    public Renderer theRenderer;
    public float positionX;
    public float positionY;
    /// <summary>
    /// Units per second along each axis; multiplied by Time.deltaTime so movement doesn't depend on
    /// frame rate.
    /// </summary>
    public float speed = 1.0f;
    /// <summary>
    /// When false, Update skips all input, animation and movement, leaving walking and the Animator
    /// parameters as they were last set.
    /// </summary>
    public bool canWalk = true;
    public string lastSpokeTo = "";

    //for Score:
    public int gamesWon=0;
    public int gamesLost=0;
    public Sprite portraitHappyBattle;
    public Sprite portraitUpsetBattle;
    public Sprite portraitHappyScore;
    public Sprite portraitUpsetScore;


    // Use this for initialization
    void Start()
    {
        // The string overload returns a Component; the as cast yields null when no Animator is
        // present, and Update's animator check relies on that.
        animator = this.GetComponent("Animator") as Animator;
        theRenderer = this.GetComponent("Renderer") as Renderer;

    }

    // Update is called once per frame
    void Update()
    {
        //Import position for dialogue box:
        positionX = this.transform.position.x;
        positionY = this.transform.position.y;
        // Lower objects draw in front because the order is minus ten times y, truncated toward
        // zero: y = 2.5 gives -25 and y = -1.25 gives 12, so objects less than 0.1 apart in y can
        // share an order.
        theRenderer.sortingOrder = (int)(-1 * this.transform.position.y * 10);


        if (canWalk == true)
        {
            talking = false;
            // Only the sign of each axis is used, so analog magnitude and GetAxis smoothing don't
            // change speed, and a small leftover value after a key is released still counts as
            // moving.
            var H = Input.GetAxis("Horizontal");
            var V = Input.GetAxis("Vertical");
            int X = 0;
            int Y = 0;
            if (H != 0 || V != 0)
            {
                walking = true;
            }
            else { walking = false; }
            // All Animator updates and all movement sit inside this check, so without an Animator
            // the player never moves, though walking still follows the input.
            if (animator)
            {
                if (H > 0)
                {
                    X = 1;
               animator.SetBool("walking", true);
            }
            else if (H < 0)
            {
                    X = -1;
               animator.SetBool("walking", true);
            }
                else
                {
                    X = 0;
                }
                if (V > 0)
            {
                    Y = 1;
               animator.SetBool("walking", true);
            }
            else if (V < 0)
            {
                    Y = -1;
               animator.SetBool("walking", true);
            }
                else
                {
                    Y = 0;
                }
                // Idle clears the walking parameter and every direction flag except w, while the
                // facingDirection parameter keeps its last value.
                if (H == 0 && V == 0)
            {
                    Y = 0;
                    X = 0;
                    animator.SetBool("walking", false);
               animator.SetBool("s", false);
               animator.SetBool("n", false);
               animator.SetBool("e", false);
               animator.SetBool("w", true);
               animator.SetBool("nw", false);
               animator.SetBool("ne", false);
               animator.SetBool("sw", false);
               animator.SetBool("se", false);
            }
                // Each of the eight sign combinations below sets facingDirection 1 to 8 (n, s, w,
                // e, nw, ne, sw, se), raises exactly one direction flag and moves the transform;
                // the blocks can't overlap because X and Y each hold a single value.
                if (X == 0 && Y == 1)
            {
                animator.SetInteger("facingDirection", 1);
               animator.SetBool("n", true);
               animator.SetBool("s", false);
               animator.SetBool("w", false);
               animator.SetBool("e", false);
               animator.SetBool("nw", false);
               animator.SetBool("ne", false);
               animator.SetBool("sw", false);
               animator.SetBool("se", false);
               gameObject.transform.position += new Vector3(0, speed * Time.deltaTime, 0);
            }
                if (X == 0 && Y == -1)
            {
                    animator.SetInteger("facingDirection", 2);
               animator.SetBool("s", true);
               animator.SetBool("n", false);
               animator.SetBool("w", false);
               animator.SetBool("e", false);
               animator.SetBool("nw", false);
               animator.SetBool("ne", false);
               animator.SetBool("sw", false);
               animator.SetBool("se", false);
               gameObject.transform.position -= new Vector3(0, speed * Time.deltaTime, 0);
            }
                if (X == -1 && Y == 0)
            {
                    animator.SetInteger("facingDirection", 3);
               animator.SetBool("w", true);
               animator.SetBool("s", false);
               animator.SetBool("n", false);
               animator.SetBool("e", false);
               animator.SetBool("nw", false);
               animator.SetBool("ne", false);
               animator.SetBool("sw", false);
               animator.SetBool("se", false);
               gameObject.transform.position -= new Vector3(speed * Time.deltaTime, 0, 0);
            }
                if (X == 1 && Y == 0)
            {
                animator.SetInteger("facingDirection", 4);
               animator.SetBool("e", true);
               animator.SetBool("s", false);
               animator.SetBool("w", false);
               animator.SetBool("n", false);
               animator.SetBool("nw", false);
               animator.SetBool("ne", false);
               animator.SetBool("sw", false);
               animator.SetBool("se", false);
               gameObject.transform.position += new Vector3(speed * Time.deltaTime, 0, 0);
            }
                // Diagonals step the full speed on both axes, so diagonal travel is about 1.41
                // times faster: with speed 1 and deltaTime 0.02 the player moves 0.02 on each
                // axis, about 0.028 overall.
                if (X == -1 && Y == 1)
            {
                animator.SetInteger("facingDirection", 5);
               animator.SetBool("nw", true);
               animator.SetBool("s", false);
               animator.SetBool("w", false);
               animator.SetBool("e", false);
               animator.SetBool("n", false);
               animator.SetBool("ne", false);
               animator.SetBool("sw", false);
               animator.SetBool("se", false);
               gameObject.transform.position += new Vector3(0, speed * Time.deltaTime, 0);
               gameObject.transform.position -= new Vector3(speed * Time.deltaTime, 0, 0);
            }
                if (X == 1 && Y == 1)
            {
                    animator.SetInteger("facingDirection", 6);
               animator.SetBool("ne", true);
               animator.SetBool("s", false);
               animator.SetBool("w", false);
               animator.SetBool("e", false);
               animator.SetBool("nw", false);
               animator.SetBool("n", false);
               animator.SetBool("sw", false);
               animator.SetBool("se", false);
               gameObject.transform.position += new Vector3(0, speed * Time.deltaTime, 0);
               gameObject.transform.position += new Vector3(speed * Time.deltaTime, 0, 0);
            }
                if (X == -1 && Y == -1)
            {
                    animator.SetInteger("facingDirection", 7);
               animator.SetBool("sw", true);
               animator.SetBool("s", false);
               animator.SetBool("w", false);
               animator.SetBool("e", false);
               animator.SetBool("nw", false);
               animator.SetBool("ne", false);
               animator.SetBool("n", false);
               animator.SetBool("se", false);
               gameObject.transform.position -= new Vector3(0, speed * Time.deltaTime, 0);
               gameObject.transform.position -= new Vector3(speed * Time.deltaTime, 0, 0);
            }
                if (X == 1 && Y == -1)
            {
                    animator.SetInteger("facingDirection", 8);
               animator.SetBool("se", true);
               animator.SetBool("s", false);
               animator.SetBool("w", false);
               animator.SetBool("e", false);
               animator.SetBool("nw", false);
               animator.SetBool("ne", false);
               animator.SetBool("sw", false);
               animator.SetBool("n", false);
               gameObject.transform.position -= new Vector3(0, speed * Time.deltaTime, 0);
               gameObject.transform.position += new Vector3(speed * Time.deltaTime, 0, 0);
            }


            }



    }
}
}
