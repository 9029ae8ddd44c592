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
        MinShootTime = (float)0.5;
        MaxShootTime = 2;
        ShootReloadTime = 10;
    }

    public virtual void Update()
    {
        if (!(ShootReloadTimer <= -1))
        {
            ShootReloadTimer -= UnityEngine.Random.Range(MinShootTime, MaxShootTime) * Time.deltaTime;
        }
        if (!(ShootReloadTimer >= (float)1.0E-05))
        {
            Shoot();
        }
    }

    public virtual void Shoot()
    {
        Transform transform = (Transform)(object)Instantiate(ShootPrefab, ((Component)this).transform.position, ((Component)this).transform.rotation);
        if ((bool)((Component)transform).rigidbody)
        {
            ((Component)transform).rigidbody.AddForce(((Component)this).transform.forward * UnityEngine.Random.Range(MinShootPower, MaxShootPower));
        }
        ShootReloadTimer = ShootReloadTime;
    }
}
