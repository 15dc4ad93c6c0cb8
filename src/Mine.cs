/*
 * Spins the object each frame; entering any trigger plays its audio, sends it forward with growing
 * speed and destroys it one second later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class Mine : MonoBehaviour
{
    public Transform explosionPrefab;
    public bool exploded = false;
    public float speed = 0.05f;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        this.transform.Rotate(Vector3.back * Time.deltaTime * 50);
        if (this.exploded)
        {
            // Speed rises by 0.01 per frame, not per second: from 0.05 it reaches 0.15 after ten
            // frames, so the motion depends on frame rate.
            this.speed += 0.01f;
            this.transform.Translate(0, 0, this.speed);
        }
    }
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        this.audio.Play();
        this.exploded = true;
        yield return new WaitForSeconds(1);
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
