using UnityEngine;

/// <summary>
/// The battle camera: moves close to the unit that casts a skill (setMoveLoacal), back to its
/// place (setMoveBack), and shakes on heavy hits (isshakeCameraTrue).
/// </summary>
public class cameracase : MonoBehaviour
{
    public static cameracase _instance;

    /// <summary>Camera place relative to the unit it moves close to.</summary>
    public Vector3 closeOffset = new Vector3(0f, 3f, -6f);
    public float moveSpeed = 8f;
    public float shakeTime = 0.3f;
    public float shakeAmount = 0.1f;

    private Vector3 homePosition;
    private Vector3 targetPosition;
    private float shakeLeft;

    private void Awake()
    {
        _instance = this;
        homePosition = transform.position;
        targetPosition = homePosition;
    }

    public void setMoveLoacal(GameObject unit)
    {
        if (unit == null)
        {
            return;
        }
        targetPosition = unit.transform.position + closeOffset;
    }

    public void setMoveBack()
    {
        targetPosition = homePosition;
    }

    public void isshakeCameraTrue()
    {
        shakeLeft = shakeTime;
    }

    /// <summary>
    /// Follows a unit whose skill travels (true) or goes back to the camera's place (false).
    /// </summary>
    public void tanksInTheOffice(GameObject unit, bool follow)
    {
        if (follow)
        {
            setMoveLoacal(unit);
        }
        else
        {
            setMoveBack();
        }
    }

    private void Update()
    {
        Vector3 position = Vector3.MoveTowards(transform.position, targetPosition, moveSpeed * Time.deltaTime);
        if (shakeLeft > 0)
        {
            shakeLeft -= Time.deltaTime;
            position += Random.insideUnitSphere * shakeAmount;
        }
        transform.position = position;
    }
}
