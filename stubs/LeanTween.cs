// Stand-in for the tweening library (class LeanTween): move and scale reach their target linearly
// over the given game time; the host calls update() once a frame.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { easeOutBounce, easeInBack }

public static class LeanTween {

    private class Tween {
        public GameObject target;
        public bool isScale;
        public Vector3 from;
        public Vector3 to;
        public float time;
        public float passed;
    }

    private static List<Tween> tweens = new List<Tween>();

    public static void move(GameObject gameObject, Vector3 to, float time) {
        Add(gameObject, false, gameObject.transform.position, to, time);
    }

    /// <summary>
    /// The options table is ignored, so every move is linear; LeanTween reads settings such as the
    /// ease type from it.
    /// </summary>
    public static void move(GameObject gameObject, Vector3 to, float time, Hashtable optional) {
        move(gameObject, to, time);
    }

    /// <summary>
    /// The options table is ignored here too, unlike LeanTween.
    /// </summary>
    public static void scale(GameObject gameObject, Vector3 to, float time, Hashtable optional) {
        Add(gameObject, true, gameObject.transform.localScale, to, time);
    }

    public static bool isTweening(GameObject gameObject) {
        return tweens.Exists(t => t.target == gameObject);
    }

    // Advances every tween by the frame's game time
    public static void update() {
        foreach (Tween tempTween in tweens.ToArray()) {
            tempTween.passed += Time.deltaTime;
            float tempRatio = tempTween.passed >= tempTween.time ? 1f : tempTween.passed / tempTween.time;
            Vector3 tempValue = new Vector3(tempTween.from.x + (tempTween.to.x - tempTween.from.x) * tempRatio,
                                            tempTween.from.y + (tempTween.to.y - tempTween.from.y) * tempRatio,
                                            tempTween.from.z + (tempTween.to.z - tempTween.from.z) * tempRatio);
            if (tempTween.isScale)
                tempTween.target.transform.localScale = tempValue;
            else
                tempTween.target.transform.position = tempValue;
            if (tempRatio >= 1f)
                tweens.Remove(tempTween);
        }
    }

    private static void Add(GameObject tempTarget, bool tempIsScale, Vector3 tempFrom, Vector3 tempTo, float tempTime) {
        Tween tempTween = new Tween();
        tempTween.target = tempTarget;
        tempTween.isScale = tempIsScale;
        tempTween.from = tempFrom;
        tempTween.to = tempTo;
        tempTween.time = tempTime;
        tweens.Add(tempTween);
    }
}
