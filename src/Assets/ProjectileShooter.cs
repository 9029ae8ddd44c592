/*
 * Fires ShootPrefab along this object's forward axis whenever a countdown runs out, and resets the
 * countdown to ShootReloadTime after each shot.
 */
using System;
using UnityEngine;

[Serializable]
public class ProjectileShooter : MonoBehaviour
{
    public float MinShootPower;

    public float MaxShootPower;

    public float MinShootTime;

    public float MaxShootTime;

    public float ShootReloadTimer;

    public float ShootReloadTime;

    public Transform ShootPrefab;

    public ProjectileShooter()
    {
        MinShootPower = 100000;
        MaxShootPower = 170000;
        MinShootTime = 0.5f;
        MaxShootTime = 2;
        ShootReloadTime = 10;
    }

    public virtual void Update()
    {
        if (!(ShootReloadTimer <= -1))
        {
            // The countdown drains at a random rate between MinShootTime and MaxShootTime per
            // second, so with the defaults a reload of 10 lasts roughly 5 to 20 seconds.
            ShootReloadTimer -= UnityEngine.Random.Range(MinShootTime, MaxShootTime) * Time.deltaTime;
        }
        if (!(ShootReloadTimer >= 1E-05f))
        {
            Shoot();
        }
    }

    public virtual void Shoot()
    {
        Transform Projectile = (Transform)Instantiate(ShootPrefab, transform.position, transform.rotation);
        if (Projectile.rigidbody)
        {
            Projectile.rigidbody.AddForce(transform.forward * UnityEngine.Random.Range(MinShootPower, MaxShootPower));
        }
        ShootReloadTimer = ShootReloadTime;
    }
}
