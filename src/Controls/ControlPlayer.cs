/*
 * Reads the keyboard for one player and turns key presses into ControlManager commands. Awake
 * restores the layout used last and fills two tables: one maps each key to its command, the other
 * maps each command to its main and alternative key and their display names. Each frame, Update
 * sends the command of every bound key pressed that frame. For most keys it also switches the
 * active layout, saves the choice and dispatches CHANGE_TYPE_CONTROL_TO_KEYBOARD. getKeyNameToCmd
 * gives UI text for the active layout. init must supply the ControlManager before any bound key is
 * pressed.
 */
using System.Collections.Generic;
using UnityEngine;
using Controls;

namespace Controls
{
    /**
 	* Управление игроком
 	*/
    public class ControlPlayer : MonoBehaviour
    {
        // Предустановленные значения клавиш
        private readonly Dictionary<KeyCode, ControlManager.CommandType> keyBoardCommands =
            new Dictionary<KeyCode, ControlManager.CommandType>();

        // Текстовое представление клавиш для отображения
        public readonly Dictionary<ControlManager.CommandType, CommandsToKey> commandsToKeyName =
            new Dictionary<ControlManager.CommandType, CommandsToKey>();

        // Для передачи команд
        private ControlManager controlManager;

        // Основное управление
        private bool mainControl = true;
        
        // Сообщение которое отправляется, когда изменился тип управления игрока
        public const string CHANGE_TYPE_CONTROL_TO_KEYBOARD = "CHANGE_TYPE_CONTROL_TO_KEYBOARD";
        
        /// <summary>
        /// PlayerPrefs key for the layout choice. 1 selects the main layout (WASD, comma, period,
        /// slash) and 0 the alternative one (arrows, Z, X, C). A missing key reads as 1.
        /// </summary>
        private const string MAIN_CONTROL_KEYBOARD = "MAIN_CONTROL_KEYBOARD";

        private string namePlayer = "p1";

        /// <summary>
        /// Commands with no alternative key, such as close or useBombWithDetonate, return the main
        /// name even while the alternative layout is active. A command that was never bound throws
        /// KeyNotFoundException.
        /// </summary>
        public string getKeyNameToCmd(ControlManager.CommandType cmdType)
        {
            if (!mainControl && commandsToKeyName[cmdType].AlternativeCommand != null)
            {
                return commandsToKeyName[cmdType].AlternativeCommand;
            }
            return commandsToKeyName[cmdType].MainCommand;
        }
        

        private void Awake()
        {
            mainControl = PlayerPrefs.GetInt(MAIN_CONTROL_KEYBOARD, 1) == 1;
            // Both tables are filled here once per component. A second call would throw, because
            // Dictionary.Add rejects keys that are already present.
            initKeyboard();
        }

        public void init(ControlManager controlManager)
        {
            this.controlManager = controlManager;
        }

        // Ф-ия инициализации управления с клавиатуры
        private void initKeyboard()
        {
            // true marks the main binding and false the alternative one. Each KeyCode can be bound
            // to only one command.
            initCmd(ControlManager.CommandType.up, KeyCode.W, true);
            initCmd(ControlManager.CommandType.bottom, KeyCode.S, true);
            initCmd(ControlManager.CommandType.left, KeyCode.A, true);
            initCmd(ControlManager.CommandType.right, KeyCode.D, true);

            initCmd(ControlManager.CommandType.up, KeyCode.UpArrow, false);
            initCmd(ControlManager.CommandType.bottom, KeyCode.DownArrow, false);
            initCmd(ControlManager.CommandType.left, KeyCode.LeftArrow, false);
            initCmd(ControlManager.CommandType.right, KeyCode.RightArrow, false);

            initCmd(ControlManager.CommandType.close, KeyCode.Escape, true);
            initCmd(ControlManager.CommandType.use, KeyCode.Return, true);
            initCmd(ControlManager.CommandType.use, KeyCode.KeypadEnter, false);

            initCmd(ControlManager.CommandType.useDroneGun, KeyCode.Comma, true);
            initCmd(ControlManager.CommandType.useFreezeTime, KeyCode.Period, true);
            initCmd(ControlManager.CommandType.useBomb, KeyCode.Slash, true);

            initCmd(ControlManager.CommandType.useDroneGun, KeyCode.Z, false);
            initCmd(ControlManager.CommandType.useFreezeTime, KeyCode.X, false);
            initCmd(ControlManager.CommandType.useBomb, KeyCode.C, false);

            // Both Shift keys are main bindings of one command, so the second call overwrites
            // MainKeyCode with LeftShift. The label is "SHIFT" either way, and the Alt and Control
            // pairs below work the same.
            initCmd(ControlManager.CommandType.useBombWithDetonate, KeyCode.RightShift, true);
            initCmd(ControlManager.CommandType.useBombWithDetonate, KeyCode.LeftShift, true);
            initCmd(ControlManager.CommandType.useForceFieldBlue, KeyCode.LeftAlt, true);
            initCmd(ControlManager.CommandType.useForceFieldBlue, KeyCode.RightAlt, true);
            initCmd(ControlManager.CommandType.useAdditionalOpportunityGrassCutter, KeyCode.LeftControl, true);
            initCmd(ControlManager.CommandType.useAdditionalOpportunityGrassCutter, KeyCode.RightControl, true);
            initCmd(ControlManager.CommandType.useExplosionWave, KeyCode.Space, true);
        }

        private void initCmd(ControlManager.CommandType cmdType, KeyCode key, bool mainCommand)
        {
            keyBoardCommands.Add(key, cmdType);

            // Gets the label from DataKeys, for example "▲" for UpArrow, or the enum name such as
            // "W" for keys missing from its table.
            var keyName = DataKeys.GetKeyName(key);

            // The record is created on a command's first binding and filled in by later calls for
            // the same command.
            if (!commandsToKeyName.ContainsKey(cmdType))
            {
                commandsToKeyName.Add(cmdType, new CommandsToKey());
            }

            if (mainCommand)
            {
                commandsToKeyName[cmdType].MainCommand = keyName;
                commandsToKeyName[cmdType].MainKeyCode = key;
            }
            else
            {
                commandsToKeyName[cmdType].AlternativeCommand = keyName;
                commandsToKeyName[cmdType].AlternativeKeyCode = key;
            }
        }

        /// <summary>
        /// Holds the main and alternative binding of one command. Fields that are never set keep a
        /// null name and KeyCode.None.
        /// </summary>
        public class CommandsToKey
        {
            public string MainCommand;
            public KeyCode MainKeyCode;

            public string AlternativeCommand;
            public KeyCode AlternativeKeyCode;
        }

        // Функция возвращает активна ли кнопка button
        public bool isButtonActive(ControlManager.CommandType button)
        {
            // Once one bound key is found held, active stays true. The remaining keys bound to the
            // same command are then skipped.
            bool active = false;
            foreach (KeyValuePair<KeyCode, ControlManager.CommandType> kvp in keyBoardCommands)
            {
                if (button.Equals(kvp.Value) && !active)
                {
                    active = Input.GetKey(kvp.Key);
                }
            }

            return active;
        }

        // Обновление
        private void Update()
        {
            // Проверяем нажатие клавиш
            foreach (KeyValuePair<KeyCode, ControlManager.CommandType> kvp in keyBoardCommands)
            {
                // GetKeyDown is true only in the frame the key goes down, so holding a key sends
                // one command. isButtonActive reports keys that are held.
                if (Input.GetKeyDown(kvp.Key))
                {
                    // The command is sent before the layout checks, so the keys skipped below
                    // still act.
                    controlManager.DispatchCommand(kvp.Value, false);
                    // These keys never change the layout. KeypadEnter is the only alternative
                    // binding among them, so pressing it leaves the main layout active.
                    if (kvp.Key == KeyCode.KeypadEnter || kvp.Key == KeyCode.Escape || kvp.Key == KeyCode.Return ||
                        kvp.Key == KeyCode.RightShift || kvp.Key == KeyCode.LeftShift ||
                        kvp.Key == KeyCode.LeftAlt || kvp.Key == KeyCode.RightAlt || kvp.Key == KeyCode.Space ||
                        kvp.Key == KeyCode.LeftControl || kvp.Key == KeyCode.RightControl)
                    {
                        continue;
                    }

                    // For every other key, a main binding selects the main layout and an
                    // alternative binding selects the alternative one. For example, pressing
                    // LeftArrow while mainControl is true sets it false, saves 0 and fires the
                    // event once. Pressing a key of the layout already active does nothing.
                    if (commandsToKeyName[kvp.Value].MainKeyCode == kvp.Key)
                    {
                        if (!mainControl)
                        {
                            mainControl = true;
                            EventManager.DispatchEvent(CHANGE_TYPE_CONTROL_TO_KEYBOARD);
                            PlayerPrefs.SetInt(MAIN_CONTROL_KEYBOARD, 1);
                            PlayerPrefs.Save();
                        }
                    } else if (commandsToKeyName[kvp.Value].AlternativeKeyCode == kvp.Key)
                    {
                        if (mainControl)
                        {
                            mainControl = false;
                            EventManager.DispatchEvent(CHANGE_TYPE_CONTROL_TO_KEYBOARD);
                            PlayerPrefs.SetInt(MAIN_CONTROL_KEYBOARD, 0);
                            PlayerPrefs.Save();
                        }
                    }
                }
            }
        }
    }
}
