/*
 * Drives the cutter's rigidbody along one of four grid directions named by strings, turning in
 * response to events. Each turn snaps the off-axis coordinate to a whole number, recomputes
 * rBodyVelocity from speed and wind, and starts rotateTo. rotateTo turns bodyForRotate over six
 * physics steps and starts the Moving loop partway through if it is not running. Moving copies
 * rBodyVelocity into the rigidbody every physics step, holds still while paused or blocked, and
 * ends when play stops or gravity is on. SetBodyToRotate must be called before any turn, since
 * rotateTo reads bodyForRotate.
 */
using UnityEngine;
using System.Collections;

namespace GrassCutters.Controllers
{
    public class MoveControllerGrCut : MonoBehaviour
    {

        private Rigidbody rBody;
        private Transform bodyForRotate;
        private bool accelerating;
        private bool middleMode;

        /// <summary>
        /// Base speeds for normal and middle mode; velocity holds the speed currently in effect
        /// after scaling.
        /// </summary>
        private float normalVelocity = 4f;
        private float velocity = 2;
        private float midleVelocity = 0.4f;
        private Coroutine moving;
        private Coroutine rotatingCoroutine;
        private WaitForFixedUpdate waitForFixedUpdate;

        public Vector3 rBodyVelocity = Vector3.zero;

        /// <summary>
        /// Starting direction. An empty string means no direction, and Moving then holds the body
        /// still.
        /// </summary>
        private string currentVector = "rotateRight";
        private Vector3 vectorMov = Vector3.zero;

        private float accelerationCoef = 1;
        private Vector3 windForce = Vector3.zero;

        /// <summary>
        /// Static flag shared by every instance; while it is true Moving holds the body still, and
        /// Awake resets it.
        /// </summary>
        public static bool Block = false;

        public string GetCurrentVector()
        {
            return currentVector;
        }

        public void SetBodyToRotate(Transform bodyForRotate)
        {
            this.bodyForRotate = bodyForRotate;
        }

        // Use this for initialization

        void Start()
        {
            // Height is fixed at the value seen on Start, and correctPosition writes it back with
            // each snap.
            vectorMov.y = transform.position.y;
        }

        /// <summary>
        /// Snaps x and z to whole units. After a contact only the coordinate across the dominant
        /// axis is rounded: moving right at (3.4, y, 7.6) gives (3.4, y, 8).
        /// </summary>
        public void correctPosition(bool afterContact = false)
        {
            if (afterContact)
            {
                // Movement counts as horizontal when x is the larger part of the velocity, so a
                // sideways wind does not turn vertical movement into horizontal.
                bool isRight = Mathf.Abs(rBodyVelocity.x) > Mathf.Abs(rBodyVelocity.z);
                vectorMov.x = (isRight) ? transform.position.x : Mathf.Round(transform.position.x);
                vectorMov.z = (!isRight) ? transform.position.z : Mathf.Round(transform.position.z);
            }
            else
            {
                vectorMov.x = Mathf.Round(transform.position.x);
                vectorMov.z = Mathf.Round(transform.position.z);
            }
            transform.position = vectorMov;
        }

        void Awake()
        {
            Block = false;
            rBody = gameObject.GetComponent<Rigidbody>();
            waitForFixedUpdate = new WaitForFixedUpdate();

            EventManager.AddEventListener("start_move", startMove);
            EventManager.AddEventListener("rotateBottom", moveBottom);
            EventManager.AddEventListener("rotateLeft", moveLeft);
            EventManager.AddEventListener("rotateRight", moveRight);
            EventManager.AddEventListener("rotateUp", moveUp);
            EventManager.AddEventListener("stop_move", stop);
            EventManager.AddEventListener("gameOver", gameOver);
            EventManager.AddEventListener("update_velocity", updateVelocity);
        }

        /// <summary>
        /// Speed multiplier of 1.5 while accelerating; updateVelocity applies it at once.
        /// </summary>
        public void Accelerate()
        {
            accelerationCoef = 1.5f;
            updateVelocity();
        }

        public void DisableAccelerate()
        {
            accelerationCoef = 1;
            updateVelocity();
        }

        public void setMidleMode()
        {
            middleMode = true;
            updateVelocity();
        }

        /// <summary>
        /// Recomputes the speed the way updateVelocity does but does not call setMovingVector, so
        /// rBodyVelocity keeps its old value until the next update.
        /// </summary>
        public void resetMidleMode()
        {
            middleMode = false;
            velocity = (!middleMode) ? normalVelocity : midleVelocity;
            velocity *= accelerationCoef;
            velocity /= (Time.timeScale >= DifficultyController.GetCurrentTimeScale()) ? 1 : Time.timeScale / DifficultyController.GetCurrentTimeScale();
            velocity *= 1.15f;
        }

        public void setNormalMode()
        {
            middleMode = false;
            updateVelocity();
        }


        public void startMove()
        {
            updateVelocity();
            moving = StartCoroutine(Moving());
        }

        /// <summary>
        /// Any string other than the three named ones turns the cutter downward.
        /// </summary>
        public void ContMoving(string vector)
        {
            if (vector.Equals("rotateLeft"))
            {
                moveLeft();
            }
            else if (vector.Equals("rotateRight"))
            {
                moveRight();
            }
            else if (vector.Equals("rotateUp"))
            {
                moveUp();
            }
            else
            {
                moveBottom();
            }
        }

        public float GetNormalVelocity()
        {
            return normalVelocity;
        }
        /// <summary>
        /// Speed is the base (4, or 0.4 in middle mode) times the acceleration factor, scaled up
        /// when the game runs slower than the difficulty time scale, then times 1.15. Example:
        /// normal mode, accelerated, timeScale 0.5 against a difficulty scale of 1 gives 4 × 1.5 /
        /// 0.5 × 1.15 = 13.8.
        /// </summary>
        private void updateVelocity()
        {
            velocity = (!middleMode) ? normalVelocity : midleVelocity;
            velocity *= accelerationCoef;
            velocity /= (Time.timeScale >= DifficultyController.GetCurrentTimeScale()) ? 1 : Time.timeScale / DifficultyController.GetCurrentTimeScale();
            velocity *= 1.15f;
            setMovingVector();
        }
        public void SetWindForce(Vector3 force)
        {
            windForce = force;
            updateVelocity();
        }
        /// <summary>
        /// Sets x or z from the direction with the other axis zero, then adds the wind's x and z; y
        /// is left as it is.
        /// </summary>
        private void setMovingVector()
        {
            if (currentVector == "rotateLeft")
            {
                rBodyVelocity.x = -velocity;
                rBodyVelocity.z = 0;
            }
            else if (currentVector == "rotateRight")
            {
                rBodyVelocity.x = velocity;
                rBodyVelocity.z = 0;
            }
            else if (currentVector == "rotateUp")
            {
                rBodyVelocity.x = 0;
                rBodyVelocity.z = velocity;
            }
            else
            {
                rBodyVelocity.x = 0;
                rBodyVelocity.z = -velocity;
            }

            rBodyVelocity.x += windForce.x;
            rBodyVelocity.z += windForce.z;
        }

        /// <summary>
        /// Ignored before the game starts or when already facing up, and a turn from a horizontal
        /// direction snaps to the grid first. Up maps to -90 degrees, bottom to 90, right to 0 and
        /// left to 180.
        /// </summary>
        private void moveUp()
        {
            if (!Game.Started || currentVector == "rotateUp")
            {
                return;
            }
            if (currentVector.Equals("rotateRight") || currentVector.Equals("rotateLeft"))
            {
                correctPosition(false);
            }
            currentVector = "rotateUp";
            setMovingVector();
            // The previous turn is stopped so that two rotations never work on bodyForRotate at
            // once.
            if (rotatingCoroutine != null)
            {
                StopCoroutine(rotatingCoroutine);
            }
            rotatingCoroutine = StartCoroutine(rotateTo(-90));
        }

        private void moveBottom()
        {
            if (!Game.Started || currentVector == "rotateBottom")
            {
                return;
            }
            if (currentVector.Equals("rotateRight") || currentVector.Equals("rotateLeft"))
            {
                correctPosition(false);
            }
            currentVector = "rotateBottom";
            setMovingVector();
            if (rotatingCoroutine != null)
            {
                StopCoroutine(rotatingCoroutine);
            }
            rotatingCoroutine = StartCoroutine(rotateTo(90));
        }


        private void moveRight()
        {
            if (!Game.Started || currentVector == "rotateRight")
            {
                return;
            }
            if (currentVector.Equals("rotateUp") || currentVector.Equals("rotateBottom"))
            {
                correctPosition(false);
            }
            currentVector = "rotateRight";
            setMovingVector();
            if (rotatingCoroutine != null)
            {
                StopCoroutine(rotatingCoroutine);
            }
            rotatingCoroutine = StartCoroutine(rotateTo(0));
        }

        private void moveLeft()
        {
            if (!Game.Started || currentVector == "rotateLeft")
            {
                return;
            }
            if (currentVector.Equals("rotateUp") || currentVector.Equals("rotateBottom"))
            {
                correctPosition(false);
            }
            currentVector = "rotateLeft";
            setMovingVector();
            if (rotatingCoroutine != null)
            {
                StopCoroutine(rotatingCoroutine);
            }
            rotatingCoroutine = StartCoroutine(rotateTo(180));
        }

        float diffY;
        float intervalY;
        byte curStep;
        byte numSteps = 6;
        Vector3 rot;

        /// <summary>
        /// Turns bodyForRotate in six equal steps, one per physics step, then sets the exact angle.
        /// Movement is cleared at the start and restored at step three, so the cutter pauses
        /// briefly during each turn.
        /// </summary>
        private IEnumerator rotateTo(float angle)
        {
            rBodyVelocity = Vector3.zero;
            diffY = bodyForRotate.rotation.eulerAngles.y - angle;
            // Takes the short way round: from 270 to 0 the difference is 270, so the target
            // becomes 360 and the body turns +90 in steps of 15.
            if (Mathf.Abs(diffY) > 180)
            {
                angle += 360f;
            }
            intervalY = (bodyForRotate.rotation.eulerAngles.y - angle) / numSteps;
            curStep = 0;
            rot = bodyForRotate.eulerAngles;
            while (curStep < numSteps)
            {
                rot.y -= intervalY;
                bodyForRotate.eulerAngles = rot;
                curStep++;
                if (curStep == 3)
                {
                    if (moving == null)
                    {
                        moving = StartCoroutine(Moving());
                    }
                    setMovingVector();
                }
                yield return waitForFixedUpdate;
            }
            rot.y = angle;
            bodyForRotate.eulerAngles = rot;
            // Brings a target of 360 or more back below 360 for the final set.
            if (angle >= 360)
            {
                angle -= 360;
            }
            bodyForRotate.eulerAngles = new Vector3(0, angle, 0);
        }

        private IEnumerator Moving()
        {
            while (gameObject != null)
            {
                // Play ending or gravity being on stops the body and ends the loop; clearing
                // moving lets rotateTo start a new loop later.
                if (!Game.PlayState || rBody.useGravity)
                {
                    rBody.velocity = Vector3.zero;
                    resetRBody();
                    moving = null;
                    break;
                }

                // The loop keeps running but holds the body still while there is no velocity, the
                // game is paused, either Block flag is set, or no direction is chosen.
                if (rBodyVelocity.Equals(Vector3.zero) || !Game.PlayState || PauseGame.Paused || Block || MoveController.Block || currentVector.Length == 0)
                {
                    resetRBody();
                    yield return waitForFixedUpdate;
                }
                else
                {
                    rBody.velocity = rBodyVelocity;
                    yield return waitForFixedUpdate;
                }
            }
        }

        public void resetRBody()
        {
            rBody.velocity = Vector3.zero;
            rBody.angularVelocity = Vector3.zero;
        }

        /// <summary>
        /// With the direction empty, the next turn event skips the grid snap, since that only runs
        /// when coming from a known axis.
        /// </summary>
        public void ResetVector()
        {
            currentVector = string.Empty;
            stop();

            if (moving != null)
            {
                StopCoroutine(moving);
            }
            moving = null;
        }

        public void stop()
        {
            rBodyVelocity = Vector3.zero;
        }

        void gameOver()
        {
            stop();
        }

        void OnDestroy()
        {
            EventManager.RemoveEventListener("start_move", startMove);
            EventManager.RemoveEventListener("rotateBottom", moveBottom);
            EventManager.RemoveEventListener("rotateLeft", moveLeft);
            EventManager.RemoveEventListener("rotateRight", moveRight);
            EventManager.RemoveEventListener("rotateUp", moveUp);
            EventManager.RemoveEventListener("stop_move", stop);
            EventManager.RemoveEventListener("gameOver", gameOver);
            EventManager.RemoveEventListener("update_velocity", updateVelocity);
        }
    }
}
