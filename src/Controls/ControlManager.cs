using System;
using UnityEngine;
using System.Collections.Generic;
using Utils.Delegates;

namespace Controls {
	/// <summary>
	/// Static entry point for input: owns the keyboard and gamepad readers and the per-command
	/// listener lists.
	/// </summary>
	public class ControlManager: MonoBehaviour {
		//	интерфейс для работы с управлением
        //	реализация патерна fasade
        private static ControlManager instance;

		public enum CommandType {
			up,
			bottom,
			left,
			right,
			close,
			use,
            useDroneGun,    //  Выстрел ударного беспилотника
			useFreezeTime,  //  Остановка времени
            useBomb,    //  Бомба с таймером
            useBombWithDetonate,    //  Бомба с обыным взрывом (как при столкновении с грузом)
            useForceFieldBlue,  //  Использовать синее силовое поле
            useExplosionWave,   //  прыжок по призакам
            useAdditionalOpportunityGrassCutter,    //  Дополнительная способность для грасскателя - 
            anyKey  //  Любая кнопка
		}

		//	классы провайдеры командного взаимодействия
		private ControlPlayer cntrPlayer;
		private ControlJoystick cntrJoystick;

		//	буфер "активных" слушателей
		private static Dictionary<CommandType, List<Callback>> listeners = new Dictionary<CommandType, List<Callback>>();
		//	буфер слушателей, добавляемых в текущей итерации
		private static Dictionary<CommandType, List<Callback>> reserveToAddlisteners = new Dictionary<CommandType, List<Callback>>();
		//	буфер слушателей, удаляемых в текущей итерации
		private static Dictionary<CommandType, List<Callback>> reserveToRemovelisteners = new Dictionary<CommandType, List<Callback>>();
		//	переменная, указывающая, что идет обработка события и нужно использовать буфер
		private static bool blockAdded = false;

        //  Используем pad для игры?
        private bool gamepadActive = false;


        //  События для диспатча
        public static string EVENT_CHANGE_CONTROLLER = "EventChangeController";


		private void Awake () {
			// Only the first instance registers; later copies keep their object but stay unused.
			if (instance != null) {
				return;
			}
			DontDestroyOnLoad(gameObject);
			instance = this;

			cntrPlayer = gameObject.AddComponent<ControlPlayer>();
			cntrPlayer.init(this);

            //  Джойстики тестим только на десктопах
			if (Application.platform.Equals(RuntimePlatform.WindowsEditor) || Application.platform.Equals(RuntimePlatform.WindowsPlayer)) {
				cntrJoystick = gameObject.AddComponent<ControlJoystick>();
				cntrJoystick.init(this);
			}
		}

        /****	методы выполнения	***/
        #region Actions
        /** возвращает показатель активности кнопки */
        public static bool IsButtonActive (CommandType button) {
			if (instance == null) {
				return false;
			}
			// Keyboard is checked first and the gamepad only when the keyboard key is not held.
			var res = instance.cntrPlayer.isButtonActive(button);
			if (!res) {
				if (instance.cntrJoystick != null) {
					res = instance.cntrJoystick.isButtonActive(button);
				}
			}
			return res;
		}
		#endregion


		/*****	Работа со списком слушателей	*****/
		#region Listeners

		/** добавление слушателей */
		public static void AddListener (CommandType cmdType, Callback cmdControl) {
			// While a command is being dispatched, new listeners wait in a buffer so the list
			// being iterated is not changed.
			if (!blockAdded) {
				AddCmdToArray(cmdType, cmdControl, listeners);
			} else {
				AddCmdToArray(cmdType, cmdControl, reserveToAddlisteners);
			}
		}

		private static void AddCmdToArray (CommandType cmdType, Callback cmdControl, Dictionary<CommandType, List<Callback>> listeners) {
			if (!listeners.ContainsKey(cmdType)) {
				listeners.Add(cmdType, new List<Callback>());
			} 
			// The same callback can be added twice and will then be called twice per command.
			listeners[cmdType].Add(cmdControl);
		}

		/** удаление слушателей */
		public static void RemoveListener (CommandType cmdType, Callback cmdControl) {
			// During dispatch a removal is queued and applied after all callbacks for that command
			// have run.
			if (!blockAdded) {
				if (!listeners.ContainsKey(cmdType)) {
					return;
				}
				listeners[cmdType].Remove(cmdControl);
			} else {
				//	если событие обрабатывается сейчас - нужно обработать удаление позже
				AddCmdToArray(cmdType, cmdControl, reserveToRemovelisteners);
			}
		}

		/** если используется джойстик - возвращает true */
		public static bool JoystickEnabled {
			get {
                if (instance == null || instance.cntrJoystick == null) {
					return false;
				}
				return instance.cntrJoystick.joystickEnabled;
			}
		}

        #endregion


        /*****	Получить информацию о командах	*****/
        #region GetCommandsData


        //  Подписи на клавиших

        public static string GetKeyNameInterface(CommandType cmdType) {
            // Returned for commands other than close and use.
            var keyName = "Add Command";
            switch (cmdType) {
                case CommandType.close:
                    // With a gamepad, close and use show fixed B and A labels regardless of the
                    // joystick table.
                    if (instance.gamepadActive) {
                        keyName = "B";
                    } else {
                        keyName = GetKeyName(cmdType);
                    }
                    break;
                case CommandType.use:
                    if (instance.gamepadActive) {
                        keyName = "A";
                    } else {
                        keyName = GetKeyName(cmdType);
                    }
                    break;
            }
            return keyName;
        }

		/** get key name of command */
		public static string GetKeyName (CommandType cmdType) {
			// Callers must not run this before a ControlManager exists, because instance is used
			// without a null check.
			if (JoystickEnabled && instance.gamepadActive) {
				return instance.cntrJoystick.getKeyNameToCmd(cmdType);
			}
			return instance.cntrPlayer.getKeyNameToCmd(cmdType);
		}
		

        /** Диспатч команд */
        //	позволяет прокинуть команду "извне", сымитировав действия игрока
        //	например, при тестировании
        public static void DispatchCommand(CommandType cmdType) {
            if (instance != null) {
                instance.DispatchCommand(cmdType, false);
            }
        }

        /** внутренний метод диспатча команд от игрока */
        //	выполняет все методы обработки для данного типа команд
        internal void DispatchCommand (CommandType cmdType, bool isGamepad) {
            //  некоторые events доступны только во время игры
            if (cmdType.Equals(CommandType.useAdditionalOpportunityGrassCutter)) {
                // The grass cutter command is dropped outside play or while paused, before the
                // controller flag changes.
                if (!Game.PlayState || PauseGame.Paused) return;
            }

            // Each command also records which device sent it, which can swap the on-screen hints.
            setActiveController(isGamepad);
            if (listeners.ContainsKey(cmdType) == false) {
				//	если слушателей нет - выходим
				return;
			}

            //	если слушатели есть - выполняем их все и паралелльно удаляем пустые коллбэки, потеря ссылки на объект
            var cmdListeners = listeners[cmdType];
			if (cmdListeners == null || cmdListeners.Count == 0) {
				return;
			}
			// Set before the cleanup so nothing added by a callback lands in the list while it is
			// walked.
			blockAdded = true;
			for (var i = 0; i < cmdListeners.Count; i++) {
				if (cmdListeners[i] == null) {
					//	если очищенный - удаляем
					cmdListeners.RemoveAt(i--);
				}
			}
			if (cmdListeners.Count > 0) {
				// A copy is walked: a command sent from a callback ends its own dispatch by applying
				// its buffers, which may change this list. A listener that throws is reported, and
				// the others still run.
				foreach (Callback cmdProxy in cmdListeners.ToArray()) {
					try {
						if (cmdProxy != null) {
							cmdProxy();
						}
					} catch (Exception e) {
						Debug.LogException(e);
					}
				}
			}
			// Additions are applied before removals, so a listener added and then removed in one
			// dispatch ends unregistered, and one removed and re-added stays registered.
			blockAdded = false;
			copyFromReservListeners();
			removeFromReservListeners();
		}

		/** при добавлении нового слушателя - добавляем его в буфер */
		private void copyFromReservListeners () {
			if (reserveToAddlisteners.Count == 0) {
				return;
			}
			foreach (KeyValuePair<CommandType,List<Callback>> item in reserveToAddlisteners) {
				var cmdType = item.Key;
				var listeners = item.Value;
				foreach (Callback listener in listeners) {
					AddCmdToArray(cmdType, listener, ControlManager.listeners);
				}
			}
			reserveToAddlisteners.Clear ();
		}
		/** при удалении слушателей - удаляем их из буффера */
		private void removeFromReservListeners () {
			if (reserveToRemovelisteners.Count == 0) {
				return;
			}
			foreach (KeyValuePair<CommandType,List<Callback>> item in reserveToRemovelisteners) {
				var cmdType = item.Key;
				var listeners = item.Value;
				foreach (Callback listener in listeners) {
					RemoveListener(cmdType, listener);
				}
			}
			reserveToRemovelisteners.Clear();
		}
		#endregion

        /*****   Дополнительные действия стнадарт   *****/
        //=== Иные команды, применяемся для взаимодействия с геймпадами, клавиатурами
        #region Set type input

        /** при переключении на геймпад/клавиатуру делаем следующие глобальные изменения */
        public void setActiveController(bool isGamepad) {
            // The change event fires only on an actual switch between keyboard and gamepad.
            if (gamepadActive == isGamepad) return;

            gamepadActive = isGamepad;

            EventManager.DispatchEvent(EVENT_CHANGE_CONTROLLER);
        }

        public static bool CurrentControllerIsGamepad() {
            return instance.gamepadActive;
        }

        #endregion
    }
}
