/*
 * Turns player input into animation cross-fades and CharacterController movement each frame. Start
 * caches the Animator, the CharacterController and the GameMenu component found by object name.
 * Update ignores all input while that menu's isEsc flag is set. An ability press returns early, so
 * the character does not move that frame. Otherwise ControlWASD rotates, scales and moves the
 * character.
 */
using UnityEngine;

public partial class PlayerController : MonoBehaviour
{
    void Start()
    {
        animator = GetComponent<Animator>();
        gameMenu = GameObject.Find("GameMenu").GetComponent<GameMenu>();
        controller = GetComponent<CharacterController>();
    }

    void Update()
    {
        if (!gameMenu.isEsc)
        {
            // управление
            if (Input.GetButtonDown("Fire1"))
                Attack();
            if (Input.GetButtonDown("Fire2"))
                Shoot();
            if (Input.GetButtonDown("Fire3") || Input.GetKeyDown(KeyCode.Space))
            {
                UseAbility();
                return;
            }
            ControlWASD();
        }
    }

    private void Attack()
    {
        animator.CrossFade("Attack", smoofNextAnimation);
    }

    private void Shoot()
    {
        animator.CrossFade("Shoot", smoofNextAnimation);
    }

    private void UseAbility()
    {
        animator.CrossFade("Cast", smoofNextAnimation);
    }

    private void ControlWASD()
    {
        // движение
        input = new Vector3(Input.GetAxisRaw("Horizontal"), 0, Input.GetAxisRaw("Vertical"));

        // вращение
        if (input != Vector3.zero)
        {
            targetRotation = Quaternion.LookRotation(input);
            // Only the yaw is kept, and it turns at most rotationSpeed degrees per second, e.g.
            // 450 × 0.016 s ≈ 7.2 degrees in one frame.
            transform.eulerAngles = Vector3.up * Mathf.MoveTowardsAngle(transform.eulerAngles.y, targetRotation.eulerAngles.y, rotationSpeed * Time.deltaTime);
        }

        motion = input;

        // по диагонали движение чуть медленнее
        if ((Mathf.Abs(input.x) == 1f) && (Mathf.Abs(input.z) == 1f))
            motion *= 0.7f;
        if (Mathf.Abs(input.x) != 0 || Mathf.Abs(input.z) != 0)
        {
            motion *= runSpeed;
            currentSpeed = runSpeed;
        }
        else
        {
            currentSpeed = 0;
        }

        // A constant downward pull of 8 units per second keeps the controller pressed to the
        // ground, because Move applies no gravity of its own.
        motion += Vector3.up * -8;

        controller.Move(motion * Time.deltaTime);
    }

    [SerializeField] private float rotationSpeed = 450;
    [SerializeField] private float runSpeed = 6f;
    [SerializeField] private float smoofNextAnimation = 0.2f;
    [SerializeField] private float attackDelay = 0.3f;
    [SerializeField] private float shootDelay = 0.3f;
    [SerializeField] private float castDelay = 0.6f;
    [SerializeField] private float idleDelay = 0.2f;
    private Animator animator;
    private GameMenu gameMenu;
    private CharacterController controller;
    private Vector3 input;
    private Vector3 motion;
    private Quaternion targetRotation;
    private float currentSpeed;
}
