/*
 * Makes this object face the object named "Coupe(Clone)" each frame, chasing it or playing
 * animations by distance until it dies. Start randomly picks one of three death clips. A hard
 * enough collision with that object kills it: clip and death animation play, blood spawns twice
 * two seconds apart, then it is destroyed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class ZombiesAI : MonoBehaviour
{
    public GameObject other;
    public bool chasing = false;
    public bool die = false;
    public string ani1 = " ";
    public string ani2 = " ";
    public string ani3 = " ";
    public Transform blood;
    public AudioClip die1;
    public AudioClip die2;
    public AudioClip die3;
    public float randomnumber;
    public virtual void Start()
    {
        // The float overload gives a value from 0 to 3: for example 0.4 selects die1, 1.5 die2,
        // and 2.7 or exactly 1.0 die3.
        this.randomnumber = UnityEngine.Random.Range(0, 3f);
        if (this.randomnumber < 1)
        {
            this.audio.clip = this.die1;
        }
        else if ((this.randomnumber > 1) && (this.randomnumber < 2))
        {
            this.audio.clip = this.die2;
        }
        else
        {
            this.audio.clip = this.die3;
        }
        Debug.Log(this.audio.clip);
    }
    public virtual void Update()
    {
        this.other = GameObject.Find("Coupe(Clone)");
        var distance = Vector3.Distance(this.other.transform.position, this.transform.position);
        this.transform.LookAt(this.other.transform);
        if (this.die == false)
        {
            // At exactly 3 units, or at 15 or more, neither branch runs, so chasing keeps its last
            // value and a chasing zombie keeps walking.
            if ((distance < 15) && (distance > 3))
            {
                this.chasing = true;
                this.animation.Play(this.ani1);
            }
            else if (distance < 3)
            {
                this.chasing = false;
                this.animation.Play(this.ani2);
            }
            if (this.chasing == true)
            {
                this.transform.Translate(Vector3.forward * Time.deltaTime * 2);
            }
        }
    }
    public virtual IEnumerator OnCollisionEnter(Collision collision)
    {
        if ((collision.transform.name == "Coupe(Clone)") && (this.die == false))
        {
            // Each velocity component is tested alone: (2, 0, 2.5) has speed near 3.2 yet does not
            // kill, while (3.1, 0, 0) does.
            if ((collision.transform.rigidbody.velocity.x > 3) || (collision.transform.rigidbody.velocity.x < (-3)) || (collision.transform.rigidbody.velocity.y > 3) || (collision.transform.rigidbody.velocity.y < (-3)) || (collision.transform.rigidbody.velocity.z > 3) || (collision.transform.rigidbody.velocity.z < (-3)))
            {
                // Set first so Update stops moving it and a second collision during the two-second
                // wait cannot rerun this branch.
                this.die = true;
                this.audio.Play();
                UnityEngine.Object.Instantiate(this.blood, this.transform.position, this.transform.rotation);
                this.animation.Play(this.ani3);
                yield return new WaitForSeconds(2);
                UnityEngine.Object.Instantiate(this.blood, this.transform.position, this.transform.rotation);
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }
    }
}
