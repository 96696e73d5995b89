/*
 * Turns gamepad input into ControlManager commands and answers polling queries about it.
 * ControlManager adds this component and calls init; Update then sends one command per new stick
 * direction or button press, each marked as from a gamepad. The four axis flags are the only state
 * kept between frames.
 */
using UnityEngine;
using System.Collections.Generic;
using Utils.Delegates;

namespace Controls {
	public class ControlJoystick: MonoBehaviour {
		//	провайдер управления игроком, который диспатчит команды и реагирует на них
		private ControlManager controlManager;

		//	хранилище доступных команд (для типизации)
		private readonly Dictionary<ControlManager.CommandType, string> commandsToKeyName = new Dictionary<ControlManager.CommandType, string>() {
			{ ControlManager.CommandType.up, "LS UP" },
			{ ControlManager.CommandType.bottom, "LS DOWN" },
			{ ControlManager.CommandType.left, "LS LEFT" },
			{ ControlManager.CommandType.right, "LS RIGHT" },
			{ ControlManager.CommandType.close, "BACK" },
			{ ControlManager.CommandType.use, "A" },
			{ ControlManager.CommandType.useDroneGun, "A" },
			{ ControlManager.CommandType.useFreezeTime, "B" },
			{ ControlManager.CommandType.useBomb, "X" },
			{ ControlManager.CommandType.useBombWithDetonate, "Y" },
			{ ControlManager.CommandType.useForceFieldBlue, "LB" },
			{ ControlManager.CommandType.useExplosionWave, "RB" },
			{ ControlManager.CommandType.useAdditionalOpportunityGrassCutter, "RS" }
		};

        //  Оси геймпада
        private bool upAxisActive = false;
        private bool bottomAxisActive = false;
        private bool leftAxisActive = false;
        private bool rightAxisActive = false;
        /// <summary>
        /// Dead zone: a stick must pass plus or minus 0.15 on an axis before Update counts a
        /// direction; isButtonActive does not apply it.
        /// </summary>
        private const float AXIS_COORECT_VALUE = 0.15f;


		/// <summary>
		/// Throws KeyNotFoundException for a command with no entry, such as anyKey;
		/// ControlManager.GetKeyName calls this only when a joystick is connected and the gamepad
		/// is the active controller.
		/// </summary>
		public string getKeyNameToCmd (ControlManager.CommandType cmdType) {
			return commandsToKeyName[cmdType];
		}

        //  Действие кнопок
        #region buttonAction
        public bool joystickEnabled {
            get {
                return Input.GetJoystickNames().Length > 0;
            }
        }
        /// <summary>
        /// Must run before the first Update, which dispatches through this reference;
        /// ControlManager.Awake calls it right after adding the component.
        /// </summary>
        public void init (ControlManager controlManager) {
            this.controlManager = controlManager;
        }

        /// <summary>
        /// Polling check used by ControlManager.IsButtonActive when the keyboard check fails. Any
        /// nonzero stick value counts, so a stick resting at 0.02 still reports its direction;
        /// useDroneGun, useAdditionalOpportunityGrassCutter and anyKey have no branch and return
        /// false.
        /// </summary>
        public bool isButtonActive (ControlManager.CommandType button) {
            //	движение
            if (button == ControlManager.CommandType.up && Input.GetAxis("VerticalJ") > 0f) {
                return true;
            }
            if (button == ControlManager.CommandType.bottom && Input.GetAxis("VerticalJ") < 0f) {
                return true;
            }
            if (button == ControlManager.CommandType.right && Input.GetAxis("HorizontalJ") > 0f) {
                return true;
            }
            if (button == ControlManager.CommandType.left && Input.GetAxis("HorizontalJ") < 0f) {
                return true;
            }
            //	close (escape)
            if (button == ControlManager.CommandType.close) {
                if (Input.GetKey(KeyCode.JoystickButton6) || (!Game.PlayState && Input.GetKey(KeyCode.JoystickButton7))) {
                    return true;
                }
            }
            //	jump (use)
            if (button == ControlManager.CommandType.use) {
                if (Input.GetKey(KeyCode.JoystickButton0) || (Game.PlayState && Input.GetKey(KeyCode.JoystickButton7))) {
                    return true;
                }
            }
            //	frize game
            if (button == ControlManager.CommandType.useFreezeTime && Input.GetKey(KeyCode.JoystickButton1)) {
                return true;
            }
            if (button == ControlManager.CommandType.useBomb && Input.GetKey(KeyCode.JoystickButton2)) {
                return true;
            }
            if (button == ControlManager.CommandType.useBombWithDetonate && Input.GetKey(KeyCode.JoystickButton3)) {
                return true;
            }
            if (button == ControlManager.CommandType.useExplosionWave && Input.GetKey(KeyCode.JoystickButton5)) {
                return true;
            }
            if (button == ControlManager.CommandType.useForceFieldBlue && Input.GetKey(KeyCode.JoystickButton4)) {
                return true;
            }
            return false;
        }
        #endregion
		
		private void Update () {
			if (!joystickEnabled) {
				return;
			}
			
		    //  Кнопки геймпада
		    #region GamepadControll
            if (Input.GetAxis("VerticalJ") > AXIS_COORECT_VALUE && Mathf.Abs(Input.GetAxis("VerticalJ")) > Mathf.Abs(Input.GetAxis("HorizontalJ"))) {
                // Sends once per push: the flag stays true while the stick is held and resets when
                // it leaves this direction, so pushing past the dead zone again sends it again.
                if (!upAxisActive) {
                    controlManager.DispatchCommand(ControlManager.CommandType.up, true);
                }
                upAxisActive = true;
            } else {
                upAxisActive = false;
            }
            if (Input.GetAxis("VerticalJ") < -AXIS_COORECT_VALUE && Mathf.Abs(Input.GetAxis("VerticalJ")) > Mathf.Abs(Input.GetAxis("HorizontalJ"))) {
                if (!bottomAxisActive) {
                    controlManager.DispatchCommand(ControlManager.CommandType.bottom, true);
                }
                bottomAxisActive = true;
            } else {
                bottomAxisActive = false;
            }
            if (Input.GetAxis("HorizontalJ") > AXIS_COORECT_VALUE && Mathf.Abs(Input.GetAxis("HorizontalJ")) > Mathf.Abs(Input.GetAxis("VerticalJ"))) {
                if (!rightAxisActive) {
                    controlManager.DispatchCommand(ControlManager.CommandType.right, true);
                }
                rightAxisActive = true;
            } else {
                rightAxisActive = false;
            }
            if (Input.GetAxis("HorizontalJ") < -AXIS_COORECT_VALUE && Mathf.Abs(Input.GetAxis("HorizontalJ")) > Mathf.Abs(Input.GetAxis("VerticalJ"))) {
                if (!leftAxisActive) {
                    controlManager.DispatchCommand(ControlManager.CommandType.left, true);
                }
                leftAxisActive = true;
            } else {
                leftAxisActive = false;
            }

            // Button 7 acts as use before the game is inited or while time is stopped (timeScale
            // 0); once inited with time running it acts as close below, so one press sends only
            // one of the two.
            if (Input.GetKeyDown(KeyCode.JoystickButton0) || (Input.GetKeyDown(KeyCode.JoystickButton7) && !Game.Inited) || (Input.GetKeyDown(KeyCode.JoystickButton7) && Game.Inited && Time.timeScale == 0)) {
                // Button 0 sends useDroneGun first, only during unpaused running play with no
                // out-of-energy screen, and then use in every case; button 7 never fires the drone
                // gun.
                if (Input.GetKeyDown(KeyCode.JoystickButton0) && Time.timeScale > 0 && Game.PlayState && Game.Started && !OutOfEnergyGUI.IsEnabled && !PauseGame.Paused) {
                    controlManager.DispatchCommand(ControlManager.CommandType.useDroneGun, true);
                }
                controlManager.DispatchCommand(ControlManager.CommandType.use, true);
            }
            if (Input.GetKeyDown(KeyCode.JoystickButton6) || (Game.Inited && Time.timeScale > 0 && Input.GetKeyDown(KeyCode.JoystickButton7))) {
                controlManager.DispatchCommand(ControlManager.CommandType.close, true);
            }

            if (Input.GetKeyDown(KeyCode.JoystickButton2)) {
                controlManager.DispatchCommand(ControlManager.CommandType.useBomb, true);
            }

            if (Input.GetKeyDown(KeyCode.JoystickButton3)) {
                controlManager.DispatchCommand(ControlManager.CommandType.useBombWithDetonate, true);
            }
            if (Input.GetKeyDown(KeyCode.JoystickButton4)) {
                controlManager.DispatchCommand(ControlManager.CommandType.useForceFieldBlue, true);
            }

            if (Input.GetKeyDown(KeyCode.JoystickButton5)) {
                controlManager.DispatchCommand(ControlManager.CommandType.useExplosionWave, true);
            }

            // Buttons 8 and 9 both send the grass cutter command; ControlManager drops it outside
            // play state or while paused.
            if (Input.GetKeyDown(KeyCode.JoystickButton8) || Input.GetKeyDown(KeyCode.JoystickButton9)) {
                controlManager.DispatchCommand(ControlManager.CommandType.useAdditionalOpportunityGrassCutter, true);
            }

            // Button 1 depends on context: freeze time during play with time running, otherwise
            // close, for example on a paused screen.
            if (Input.GetKeyDown(KeyCode.JoystickButton1)) {
                if (Game.PlayState && Time.timeScale > 0) {
                    controlManager.DispatchCommand(ControlManager.CommandType.useFreezeTime, true);
                } else {
                    controlManager.DispatchCommand(ControlManager.CommandType.close, true);
                }
            } 
			#endregion
		}
	}
}
