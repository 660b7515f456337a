/*
 * Spins the garage camera about its vertical axis from a one-finger swipe that builds angular
 * speed and coasts to a stop after release. Update turns horizontal drag into speed, decays that
 * speed while no finger is down, and adds it to the yaw while isRotate is set. ResetCameraPosition
 * restores the rotation captured in Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class GarageCamera : MonoBehaviour
{
    public Transform carCamera;
    private float x;
    private float y;
    private float speed;
    private float speedy;
    private bool isRotate;
    private bool isLeft;
    private Quaternion raw_rotation;

    void Awake()
    {
        speed = 0;
        isRotate = false;
        isLeft = false;
        raw_rotation = carCamera.rotation;
    }

    void Update()
    {
        float yaw;
        Quaternion rotation;
        Vector3 angles;
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                isRotate = true;
                x = Input.GetTouch(0).position.x;
                y = Input.GetTouch(0).position.y;
            }
            else if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                var endx = Input.GetTouch(0).position.x;
                var endy = Input.GetTouch(0).position.y;
                // A drag of more than 2 pixels adds 5 * deltaTime * distance, so 10 pixels at 0.02
                // s adds 1 degree per second, capped at ±200. Smaller moves keep the old anchor,
                // so slow drags build up until they pass 2 pixels.
                if ((endx - x) > (2))
                {
                    if (speed < 200) speed += (5) * (Time.deltaTime) * (endx - x);
                    if (speed > 200) speed = 200;
                    x = endx;
                    y = endy;
                }
                else if ((x - endx) > (2))
                {
                    if (speed > -200) speed -= (5) * (Time.deltaTime) * (x - endx);
                    if (speed < -200) speed = -200;
                    x = endx;
                    y = endy;
                }
            }
        }
        else if (speed > 0)
        {
            // With no touch, speed decays by 80 per second toward zero, and reaching zero clears
            // isRotate.
            speed -= (80) * (Time.deltaTime);
            if (speed < 0)
            {
                speed = 0;
                isRotate = false;
            }
        }
        else if (speed < 0)
        {
            speed += (80) * (Time.deltaTime);
            if (speed > 0)
            {
                speed = 0;
                isRotate = false;
            }
        }
        if (isRotate)
        {
            yaw = carCamera.rotation.eulerAngles.y + Time.deltaTime * speed;
            rotation = carCamera.rotation;
            angles = rotation.eulerAngles;
            angles.y = yaw;
            rotation.eulerAngles = angles;
            carCamera.rotation = rotation;
        }
    }

    public void ResetCameraPosition()
    {
        carCamera.rotation = raw_rotation;
    }

    public void Main()
    {
    }
}
