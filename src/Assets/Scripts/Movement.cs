/*
 * Reads mouse and keyboard input in Update and applies the physics in FixedUpdate, with boolean
 * flags carrying each request between the two loops. A left click while grounded queues one upward
 * impulse along the object's local up, and touching layer 6 allows the next one. A and D spin the
 * object around its forward axis. S zeroes its rotation and queues a jump after a real-time delay.
 */
using System.Collections;
using UnityEngine;

public class Movement : MonoBehaviour
{
    [SerializeField] private float jumpForce = 1000f;
    [SerializeField] private float rotationForce = 100f;
    private Rigidbody rb;
    /// <summary>
    /// Starts true so the first click works before any collision.
    /// </summary>
    private bool isGrounded = true;
    private bool resetButtonPressed = false;
    private bool canJump = false;
    private float jumpDelay = 0.5f;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }
    // Update is called once per frame
    void Update()
    {
        CheckJumpInput();
        CheckReset();
        Rotate();
    }

    void FixedUpdate() {
        Jump();
        ResetRotation();
    }

    // Behavior
    void Jump() {
        if(canJump) {
            // Inside FixedUpdate, Time.deltaTime is the fixed timestep, so with 0.02 the impulse
            // is 1000 × 0.02 = 20.
            rb.AddRelativeForce(Vector3.up * jumpForce * Time.deltaTime, ForceMode.Impulse);
            canJump = false;
        }
    }

    void CheckJumpInput() {
        if(Input.GetMouseButtonDown(0) && isGrounded) {
            canJump = true;
            isGrounded = false;
        }
    }

    void Rotate() {
        rb.freezeRotation = true;
        // A wins when both keys are held.
        if (Input.GetKey(KeyCode.A)) {
            transform.Rotate(Vector3.forward * rotationForce * Time.deltaTime);
        } else if (Input.GetKey(KeyCode.D)) {
            transform.Rotate(Vector3.forward * -rotationForce * Time.deltaTime);
        }
        rb.freezeRotation = false;
    }

    void ResetRotation() {
        if (resetButtonPressed) {
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        // Cleared every physics step, so a press lasts at most one FixedUpdate.
        resetButtonPressed = false;
    }

    void CheckReset() {
        if(Input.GetKeyDown(KeyCode.S)) {
            resetButtonPressed = true;
            // The delayed jump does not depend on isGrounded.
            StartCoroutine(WaitToJump(jumpDelay)); 
        }
    }

    IEnumerator WaitToJump (float delayTime){
        yield return new WaitForSecondsRealtime(delayTime);

        canJump = true;
    }

    // Collision with ground
    private void OnCollisionEnter(Collision collision) {
        if (collision.gameObject.layer == 6) {
            isGrounded = true;
        }
    }
}
