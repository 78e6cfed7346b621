/*
 * Moves this object in LateUpdate in two ways: it slides toward the static target alvo while
 * movimento is truthy, and it pans with left-button mouse drags. The click scripts drive it
 * through the three static fields: they set alvo and movimento to start a move, and they switch cv
 * to block panning while a part is pressed. A drag clears movimento, so dragging cancels a move
 * that is still running.
 */
using System;
using UnityEngine;

    [Serializable]
    public class CubePan : MonoBehaviour
    {
        // "1" lets a left-button drag pan the camera; OrbitCam and the legenda scripts set it.
        [NonSerialized]
        public static string cv;

        /// <summary>
        /// Held as object so callers can store 1 or 0. LateUpdate reads it with Convert.ToBoolean,
        /// which treats null or 0 as no move and any nonzero number as move.
        /// </summary>
        [NonSerialized]
        public static object movimento;

        /// <summary>
        /// Must be set before movimento becomes nonzero, because LateUpdate reads its transform.
        /// </summary>
        [NonSerialized]
        public static GameObject alvo;

        public void LateUpdate() {
            if (Convert.ToBoolean(movimento)) {
                // A Lerp factor of deltaTime*4 covers a fixed share of the remaining gap each
                // frame, about 6.7% at 60 fps, so the move slows as it nears the target.
                var tspeed = 4;
                this.transform.position = Vector3.Lerp(this.transform.position, alvo.transform.position, Time.deltaTime * tspeed);
                // The move ends once the camera has reached the target.
                if (Vector3.Distance(this.transform.position, alvo.transform.position) < 0.01f) {
                    movimento = 0;
                }
            }
            // Dragging with the left button pans the camera, but only when cv is "1". Any drag
            // also stops the move to the target.
            if ((CubePan.cv == "1") && Input.GetMouseButton(0)) {
                movimento = 0;
                float x1 = 0;
                var speed = 0.10f;
                // The sign is flipped and the value scaled by 0.1, so the object moves against the
                // mouse in camera space. The two checks that follow each cover one sign, so any
                // nonzero movement translates the object exactly once.
                x1 += Input.GetAxis("Mouse X") * -speed;
                if (!(Input.GetAxis("Mouse X") >= 0)) {
                    this.transform.Translate(new Vector3(1, 0, 0) * x1, Camera.main.transform);
                }
                if (!(Input.GetAxis("Mouse X") <= 0)) {
                    this.transform.Translate(new Vector3(1, 0, 0) * x1, Camera.main.transform);
                }
                x1 = 0;
                float y = 0;
                var speed1 = 0.10f;
                y += Input.GetAxis("Mouse Y") * -speed1;
                if (!(Input.GetAxis("Mouse Y") <= 0)) {
                    this.transform.Translate(new Vector3(0, 1, 0) * y, Camera.main.transform);
                }
                if (!(Input.GetAxis("Mouse Y") >= 0)) {
                    this.transform.Translate(new Vector3(0, 1, 0) * y, Camera.main.transform);
                }
                // Keeps y within -7..4 and x within -3..2. These limits apply only during a drag,
                // so a move toward a target outside this box is not clamped.
                if (!(this.transform.position.y <= 4)) {
                    var clamped = this.transform.position;
                    clamped.y = 4;
                    this.transform.position = clamped;
                }
                if (!(this.transform.position.y >= -7)) {
                    var clamped = this.transform.position;
                    clamped.y = -7;
                    this.transform.position = clamped;
                }
                if (!(this.transform.position.x <= 2)) {
                    var clamped = this.transform.position;
                    clamped.x = 2;
                    this.transform.position = clamped;
                }
                if (!(this.transform.position.x >= -3)) {
                    var clamped = this.transform.position;
                    clamped.x = -3;
                    this.transform.position = clamped;
                }
                y = 0;
            }
        }

        void Awake () { Main (); }

        public void Main() {
            // Sets the starting caption in legendav2.legenda2 when the object wakes.
            legendav2.legenda2 = "clique para mover";
        }
    }
