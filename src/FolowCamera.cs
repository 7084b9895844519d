using UnityEngine;

public partial class FolowCamera : MonoBehaviour
{
    private void Start()
    {
        // ищем элемент игры на сцене
        target = GameObject.FindGameObjectWithTag("Player").transform;
    }

    private void LateUpdate()
    {
        // находим цель и двигвемся к ней
        cameraTarget = new Vector3(target.position.x, transform.position.y, target.position.z - cameraLong);
        // Runs after the player has moved this frame. The camera keeps its height, trails 10 units
        // behind on z, and closes about 13% of the gap per frame at 60 fps.
        transform.position = Vector3.Lerp(transform.position, cameraTarget, Time.deltaTime * cameraSpeedSmoof);
    }

    // параметры следования камеры
    [SerializeField] private float cameraLong = 10;
    [SerializeField] private float cameraSpeedSmoof = 8;
    private Transform target;
    private Vector3 cameraTarget;
}
