using UnityEngine;

public class Oscillator : MonoBehaviour
{
    [SerializeField] private float period = 2f;
    private Vector3 startingPosition;
    [SerializeField] private Vector3 movementVector;
    private float movementFactor;

    // Start is called before the first frame update
    void Start() {
        startingPosition = transform.position;
    }

    // Update is called once per frame
    void Update() {
        // Skip objects with a zero period.
        if (period <= Mathf.Epsilon) { return; }
        OscillateObject();
    }

    private void OscillateObject() {
        // One full sine cycle every period seconds; with period 2 it peaks at 0.5 s.
        float sineWave = Mathf.Sin(Time.time / period * (Mathf.PI * 2));
        // Between 0 - 1.
        movementFactor = (sineWave + 1) / 2;
        // Position swings between startingPosition and startingPosition + movementVector.
        Vector3 offset = movementVector * movementFactor;
        transform.position = startingPosition + offset;
    }
}
