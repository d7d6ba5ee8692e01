/*
 * Animates a hero's level and progress bar from an old level and progress to a destination level
 * and progress. Begin resets the display to the old values and enables the component. Update then
 * moves the fill forward by RealTime.deltaTime * speed each frame until it reaches destProgress at
 * destLevel, and then calls the completion callback. While the hero is still at the old level, the
 * moving fill is the bar's first value and the second value stays at oldProgress. After the first
 * level-up, only the third value moves. Skip jumps the display to the final state.
 */
using UnityEngine;
using System;

public class HeroLevelProgressAnim : MonoBehaviour { 
    public UILabel level;
    public UILabel per;
    public MultiProgressBar progress;
    public GameObject anim_obj;
    public Animation anim;
    public com.evlalix.effect.ParticleLoader particle;
    public float speed = 0.5f;

    /// <summary>
    /// Init does not store data or enable the component, so Update does nothing until Begin is
    /// called.
    /// </summary>
    public void Init(HeroLevelProgressData data) {
        progress.SetValue(data.oldProgress, data.oldProgress, 0);
        anim_obj.SetActiveEx(false);
    }

    public void Begin(HeroLevelProgressData data, System.Action completeCallback) {
        this.data = data;
        currentLevel = data.oldLevel;
        GameEx.SetLevel(level, currentLevel, data.maxLevel);
        progress.SetValue(data.oldProgress, data.oldProgress, 0);
        this.completeCallback = completeCallback;
        anim_obj.SetActiveEx(false);
        enabled = true;
    }

    float time;
    int currentLevel;
    HeroLevelProgressData data;
    System.Action completeCallback;

    void Update() {
        if (data == null) {
            return;
        }
        float p = 0;
        // The level decides which bar value is read and advanced. With speed 0.5 and deltaTime
        // 0.1, p grows by 0.05 per frame.
        if (currentLevel == data.oldLevel) {
            p = progress.GetValue(0) + RealTime.deltaTime * speed;
        } else {
            p = progress.GetValue(2) + RealTime.deltaTime * speed;
        }
        if (currentLevel < data.destLevel) {
            // Below destLevel, a full bar wraps to 0 and the level goes up by one. Example: from
            // 0.8 at level 3 toward level 4 at 0.3, the bar wraps after 4 frames, then fills value
            // 2 until it reaches 0.3.
            if (p >= 1) {
                p = 0;
                currentLevel++;
                GameEx.SetLevel(level, currentLevel, data.maxLevel);
                if (anim != null) {
                    anim_obj.SetActiveEx(true);
                    anim.PlayIgnoreScale("obj_scale_dn");
                    particle.PlayUI();
                }
            }
        } else {
            if (p >= data.destProgress) {
                p = data.destProgress;
                Complete();
            }
        }
        if (currentLevel == data.oldLevel) {
            progress.SetValue(p, data.oldProgress, 0);
            // The percentage is truncated, so 0.456 shows as 45%.
            per.SetText("{0}%", (int)(progress.GetValue(0) * 100));
        } else {
            progress.SetValue(0, 0, p);
            per.SetText("{0}%", (int)(progress.GetValue(2) * 100));
        }
    }

    /// <summary>
    /// Skip leaves the component enabled. On the next Update, p already meets destProgress, so
    /// Complete runs and the callback fires. It returns false once the animation has finished.
    /// </summary>
    public bool Skip() {
        if (enabled) {
            if (data != null) {
                currentLevel = data.destLevel;
                GameEx.SetLevel(level, currentLevel, data.maxLevel);
                if (data.destLevel == data.oldLevel) {
                    progress.SetValue(data.destProgress, data.oldProgress, 0);
                    per.SetText("{0}%", (int)(progress.GetValue(0) * 100));
                } else {
                    progress.SetValue(0, 0, data.destProgress);
                    per.SetText("{0}%", (int)(progress.GetValue(2) * 100));
                }
                return true;
            } else {
                Debug.LogError("Not initialized");
                return false;
            }
        } else {
            return false;
        }
    }

    /// <summary>
    /// Disabling the component stops Update and makes later Skip calls return false.
    /// </summary>
    void Complete() {
        enabled = false;

        OnStatUpComplete(null);
    }

    /// <summary>
    /// The callback is cleared after it is called, so it runs once per Begin.
    /// </summary>
    void OnStatUpComplete(string clip) {
        completeCallback.Call();
        completeCallback = null;
    }
}
