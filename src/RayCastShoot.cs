/*
 * On a left click, fires a ray from the screen centre, at most once per speed_shoot seconds after
 * the last shot that hit. On a hit it spawns a short-lived impact effect, shows the muzzle effects
 * for 0.3 seconds and sends ApplyDammage with the static TheDammage. Every click also starts a
 * recoil tilt on this object.
 */
using UnityEngine;

public class RayCastShoot : MonoBehaviour
{
    public float speed_shoot = 0.5f;
    public GameObject Effect;

    public GameObject ShootEffect;
    public GameObject ShootEffect2;
    bool ShootEffectactived = false;
    public static int TheDammage;

    float t;
    int i;
    public AudioClip fire;
    float teffect;
    float trecul;

    public RaycastHit hit;
    public Ray ray;

    bool shoot;
    float X;

    public int recul;

    public int speedrecul;

    void Start()
    {

        ShootEffect.SetActive(false);
        if (ShootEffect2 != null)
        {
            ShootEffect2.SetActive(false);
        }
    }

    void Update()
    {
        if (ShootEffectactived && Time.time - teffect > 0.3f)
        {

            ShootEffect.SetActive(false);
            if (ShootEffect2 != null)
            {
                ShootEffect2.SetActive(false);
            }
            ShootEffectactived = false;

        }
        if(shoot){
            // Pitch follows a sine of the time since the click: with recul 5 and speedrecul 10 it
            // starts at 0.5 and reaches -4.5 degrees after about 0.16 seconds.
            transform.rotation = Quaternion.Euler(-recul * Mathf.Sin(speedrecul * (Time.time - trecul)) + 0.5f , transform.rotation.eulerAngles.y, 0);
        }
        else{
            transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x , transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z);
        }
        // Euler x is reported from 0 to 360, so negative pitches read near 360 and do not end the
        // recoil; only a pitch between 0.1 and 10 clears shoot.
        if(transform.rotation.eulerAngles.x < 10 ){
            if (transform.rotation.eulerAngles.x > 0.1f ){
                shoot = false;
            }
        }
        ray = Camera.main.ScreenPointToRay(new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0.0f));
        if (Input.GetMouseButtonDown(0) && Time.time - t > speed_shoot)
        {
            audio.PlayOneShot(fire);
            
            if (Physics.Raycast(ray, out hit, 100.0f))
            {
                Destroy(Instantiate(Effect, hit.point, Quaternion.LookRotation(hit.normal)), 0.3f);
                ShootEffect.SetActive(true);
                if (ShootEffect2 != null)
                {
                    ShootEffect2.SetActive(true);
                }
                ShootEffectactived = true;
                teffect = Time.time;
                // DontRequireReceiver lets shots land on objects without ApplyDammage without an
                // error; the cooldown time t is set only on a hit.
                hit.transform.SendMessage("ApplyDammage", TheDammage, SendMessageOptions.DontRequireReceiver);
                t = Time.time;
                
            }
           trecul = Time.time;
           shoot = true;
        }
    }
}
