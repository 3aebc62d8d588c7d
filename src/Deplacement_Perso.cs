using UnityEngine;

public class Deplacement_Perso : MonoBehaviour
{
    public float mult_Acc_Dep_Hori = 1400f;
    public float max_Acc_Dep_Hori = 380f;

    
    public float decrease_Mult_Acc_Dep_Hori = 3f;

    public float acc_Dep_Hori;

    public float jump_Acc = 1200f;
    public float jump_Acc_Init = 200f;

    public float acc_Ver;

    public float extra_Jump_Time = 0.3f;

    private bool jump_Hold = false;
    private float time_Jump_Holded = 0;
    private bool is_Landed = true;

    private bool wall_Right = false;
    private bool wall_Left = false;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //Permet de se (Horizontal) et sauter (haut Vertical), même combiné
        HorizontalMovement();
        Jump();
    }

    private void HorizontalMovement()
    {
        float inputDir = Input.GetAxis("Horizontal");
        bool isMoving = Mathf.Abs(inputDir) > 0.1f;
        // Zero input yields -1, so dir is meaningful only when input is nonzero.
        float dir = inputDir > 0 ? 1f : -1f;

        //Si j'appuis dans une direction, accélération
        if(isMoving)
        {
            // At full input and 60 fps, this adds about 1400/60 ≈ 23 per frame, so the 380 cap is
            // reached in about 0.27 s.
            acc_Dep_Hori += inputDir * mult_Acc_Dep_Hori * Time.deltaTime;
            if (acc_Dep_Hori > max_Acc_Dep_Hori) acc_Dep_Hori = max_Acc_Dep_Hori;
            else if (acc_Dep_Hori < -max_Acc_Dep_Hori) acc_Dep_Hori = -max_Acc_Dep_Hori;
        }

        //Si j'ai une accélération
        if (Mathf.Abs(acc_Dep_Hori) > 0.1f)
        {
            //Réduction de l'accélération sur la même direction qu'actuellement
            if (acc_Dep_Hori > 0.1f && inputDir < 0.01f)
            {
                // Braking runs three times faster than acceleration: 4200 per second takes 380 to
                // 0 in about 0.09 s.
                acc_Dep_Hori -= mult_Acc_Dep_Hori * Time.deltaTime * decrease_Mult_Acc_Dep_Hori;
                // Snaps to zero so the braking step cannot overshoot into the opposite direction.
                if(acc_Dep_Hori <= 0.1f) acc_Dep_Hori = 0;
            }
            else if (acc_Dep_Hori < -0.1f && inputDir > -0.01f)
            {
                acc_Dep_Hori += mult_Acc_Dep_Hori * Time.deltaTime * decrease_Mult_Acc_Dep_Hori;
                if (acc_Dep_Hori >= -0.1f) acc_Dep_Hori = 0;
            }

            //Ajoute de l'accélération dans la direction contraire à l'accélération actuelle, pour la faire tomber à 0 plus vite
            else if(!isMoving) acc_Dep_Hori -= dir * mult_Acc_Dep_Hori * Time.deltaTime * decrease_Mult_Acc_Dep_Hori;

            //Booléan à droite et on appuie à droite, pas d'accélération horizontale
            if (acc_Dep_Hori > 0.01f && wall_Right) acc_Dep_Hori = 0;
            else if (acc_Dep_Hori < -0.01f && wall_Left) acc_Dep_Hori = 0;

            // Below this threshold velocity.x is left unchanged, so the physics keeps whatever
            // horizontal speed it had.
            if (Mathf.Abs(acc_Dep_Hori) > 0.1f)
            {
                // When the frame rate matches the refresh rate this is always 1/60, so the cap of
                // 380 gives about 6.3 units per second.
                float compensation = Time.deltaTime * Screen.currentResolution.refreshRate / 60f;
                this.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(acc_Dep_Hori * compensation, GetComponent<Rigidbody2D>().velocity.y);
            }
        }
    }

    //When jump (space), character then jumps
    private void Jump()
    {
        acc_Ver = this.gameObject.GetComponent<Rigidbody2D>().velocity.y;
        // Take-off needs the landed flag and no fall faster than 2, so walking off an edge and
        // falling blocks a jump.
        if (Input.GetAxis("Jump") > 0.1f && is_Landed && this.gameObject.GetComponent<Rigidbody2D>().velocity.y > -2)
        {
            is_Landed = false;
            jump_Hold = true;
            // Vertical speed is reset first so the take-off force does not depend on the previous
            // vertical motion.
            this.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(this.gameObject.GetComponent<Rigidbody2D>().velocity.x, 0.1f);
            this.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(0f, jump_Acc_Init));
            return;
        }

        if (Input.GetAxis("Jump") > 0.1f && jump_Hold)
        {
            // Holding jump adds force for at most extra_Jump_Time. After release the boost cannot
            // resume until the next take-off.
            this.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(0f, jump_Acc * Time.deltaTime));
            time_Jump_Holded += Time.deltaTime;
            if (time_Jump_Holded >= extra_Jump_Time)
            {
                jump_Hold = false;
                time_Jump_Holded = 0;
                return;
            }
        }
        else if (Input.GetAxis("Jump") < 0.1f && jump_Hold)
        {
            jump_Hold = false;
            return;
        }

        // Near the apex after the boost ends, vertical speed is forced to -1.5 so the fall starts
        // at once.
        if (!jump_Hold && this.gameObject.GetComponent<Rigidbody2D>().velocity.y < 1f && this.gameObject.GetComponent<Rigidbody2D>().velocity.y > 0f)
        {
            this.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(this.gameObject.GetComponent<Rigidbody2D>().velocity.x, -1.5f);
        }
    }

    //Called by platforms when the feet touch them
    public void Landed()
    {
        // Re-arms the jump. Platforms call this on contact and repeatedly while the feet stay.
        is_Landed = true;
    }

    private void It_Jump()
    {
        is_Landed = false;
    }

    //Called by platforms to restrict movement horizontally, collision a 100% at 90°
    public void Hit_Wall_Right()
    {
        wall_Right = true;
    }

    public void Hit_Wall_Left()
    {
        wall_Left = true;
    }

    public void Quit_Wall_Right()
    {
        wall_Right = false;
    }

    public void Quit_Wall_Left()
    {
        wall_Left = false;
    }
}
