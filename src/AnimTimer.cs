using UnityEngine;
// -----------------------------------------------------------------------
// Animation Timer structure used for doing transitions via parameter
// update - using the cur (current) and prev (previous value) of
// the t (transition) parameter
// -----------------------------------------------------------------------
public struct AnimTimer {
    bool enabled;   // enabled (or disabled) - prevent 'start' from being procesed if disabled
    bool running;  // started (or stopped) - allow to be updated if started
    float elapsed;  // elapsed accumated sec.
    float duration;        // seek duration sec.
    // Transtion parameter
    float nt;           // current
    float ntPrev;       // previous
    // Properties
    public bool Enabled { get { return enabled; } }
    public bool Running { get { return running; } }
    public bool Completed { get { return !running; } }
    public float Elapsed { get { return elapsed; } }
    public float Duration { get { return duration; } }
    public float Nt { get { return nt; } }
    public float NtPrev { get { return ntPrev; } }
    // Reset
    public void Reset(float t=0) {
        enabled = false;
        running = false;
        elapsed = 0;
        nt = t;
        ntPrev = t;
    }
    // Initialize the sime "duration"
    public void Start(float duration) {
        enabled = true;
        running = true;
        nt = 0.0f;
        ntPrev = 0.0f;
        elapsed = 0;
        // A negative duration is clamped to 0.
        this.duration = duration>0 ? duration : 0;
    }
    // Update the timer
    public void Update(float dt) {
        if(!enabled) return;
        // ntPrev is always copied first, so nt minus ntPrev is this step's change. Once finished,
        // both read 1.
        ntPrev = nt;
        if(running) {
            elapsed += dt;
            if(elapsed > duration) {
                nt=1.0f;        // clip so we don't overshoot
                running = false;
            } else {
                if(duration>0.0001f) { // prevent divide by zero
                    nt = elapsed/duration;
                } else { // 'instant' update
                    // A zero duration finishes on the first positive dt. This branch only covers
                    // durations up to 0.0001 s.
                    nt = 0;
                }
            }
        }
    }
    // Disable times
    public void Disable() {
        // Disable keeps nt, so the last transition value stays readable.
        enabled = false;
        running = false;
    }
}
