/*
 * Tracks the player's fuel, which drains in real time while the cutter moves. Global events start
 * and stop the drain and refill the tank. The numFuel setter pushes every change to the fuel
 * display and raises color events when fuel first drops to the middle or the low threshold. A
 * separate power-up reserve is spent instead of normal fuel once fuel is at or below the middle
 * threshold. When fuel runs out during play the coroutine ends the game through events, and Init
 * must run first because it computes the thresholds.
 */
using System.Collections;
using UnityEngine;

namespace GrassCutters.Controllers
{
    public class FuelController : MonoBehaviour
    {
        /// <summary>
        /// Seconds needed to drain 1.0 unit of fuel: the saved per-unit time once the normal
        /// battery is unlocked, otherwise 30 below level 3 and 45 from level 3 up.
        /// </summary>
        public float numSeconds
        {
            get
            {
                if (NormalBatteryUnlocked)
                {
                    return Data.FuelData.TimeToEndFuel;
                }
                if (LevelManager.CurrentLevel < 3)
                {
                    return 30;
                }
                else
                {
                    return 45;
                }
            }
        }

        /// <summary>
        /// Ticks per 1.0 unit of fuel: with 30 seconds each tick waits 0.15 s and removes 0.005.
        /// </summary>
        public float numIntervals
        {
            get { return 200; }
        }

        public const string FILL_FULL_TANK = "fillFullTank";
        public const string START_DOUBLE_EXPENDING = "START_DOUBLE_EXPENDING";

        /// <summary>
        /// Set in Init to 15% and 35% of the full tank, shared by all instances; with a full tank
        /// of 1 they are 0.15 and 0.35.
        /// </summary>
        public static float LOW_LEVEL_FUEL;

        public static float MIDDLE_LEVEL_FUEL;

        private const float NULL_FUEL = 0;

        /// <summary>
        /// Starts at -1, so the first setter call can never count as crossing a threshold.
        /// </summary>
        private float _oldFuel = -1;
        private float _numFuel;

        public static bool NormalBatteryUnlocked
        {
            get
            {
                // The battery counts as unlocked beyond level 8 and in any level type other than
                // "Normal"; otherwise the saved flag decides.
                if (LevelManager.CurrentLevel > 8 || !LevelManager.CurrentType.Equals("Normal"))
                {
                    return true;
                }
                return PlayerPrefs.GetInt("NormalBatteryUnlocked", 0) > 0;
            }
        }

        public static void UnlockNormalBattery()
        {
            PlayerPrefs.SetInt("NormalBatteryUnlocked", 1);
            PlayerPrefs.Save();
        }
        private float numFuel
        {
            get { return _numFuel; }
            set
            {
                _numFuel = value;
                FuelGUIController.FuelIndicate(_numFuel);

                // Events fire only on the update that crosses a threshold downward, so steady
                // draining does not repeat them; a drop straight past both thresholds raises only
                // the low event.
                if (_numFuel <= LOW_LEVEL_FUEL && _oldFuel > LOW_LEVEL_FUEL)
                {
                    EventManager.DispatchEvent("Fuel_LOW_COLOR");
                    audioController.playFuelLow();
                }

                else if (_numFuel <= MIDDLE_LEVEL_FUEL && _oldFuel > MIDDLE_LEVEL_FUEL)
                {
                    EventManager.DispatchEvent("Fuel_MIDDLE_COLOR");
                }
                _oldFuel = value;
            }
        }

        private AudioController audioController;
        private GrassCutter grassCutter;
        private bool expendingFuel = false;
        private WaitForSecondsRealtime wait02Sec;
        private WaitForSecondsRealtime waitExpend;

        internal void Init(GrassCutter grassCutter)
        {
            wait02Sec = new WaitForSecondsRealtime(0.2f);
            waitMulct = new WaitForSecondsRealtime(0.25f);
            this.grassCutter = grassCutter;

            LOW_LEVEL_FUEL = 0.15f * Data.FuelData.FullFuel;
            MIDDLE_LEVEL_FUEL = 0.35f * Data.FuelData.FullFuel;
        }
        void Awake()
        {
            EventManager.AddEventListener(FILL_FULL_TANK, fullTank);
            EventManager.AddEventListener("start_move", startConsumption);
            EventManager.AddEventListener("stop_move", stop);
            EventManager.AddEventListener("gameOver", stop);

            _numFuel = Data.FuelData.FullFuel;
        }
        // Use this for initialization

        void Start()
        {
            FuelGUIController.Init(Mathf.RoundToInt(LOW_LEVEL_FUEL));
            audioController = gameObject.GetComponent<AudioController>();
            FuelGUIController.FuelIndicate(Data.FuelData.FullFuel);
        }

        void startConsumption()
        {
            expendingFuel = true;
            // A loop still waiting out its tick is stopped, so only one drains the tank.
            if (oldCoroutine != null)
            {
                StopCoroutine(oldCoroutine);
            }
            oldCoroutine = StartCoroutine(expendFuel());
        }

        public void addFuel(float num)
        {
            // Negative fuel is clamped to zero first, so a refill is not partly spent paying off a
            // deficit.
            if (numFuel < 0)
            {
                numFuel = 0;
            }
            numFuel += num;
        }


        private float _numFuelPowerUp;
        private float numFuelPowerUp
        {
            get { return _numFuelPowerUp; }
            set
            {
                _numFuelPowerUp = value;
                FuelGUIController.FuelPowerupIndicate(_numFuelPowerUp);
            }
        }

        public void ApplyPowerupFuel()
        {
            // Sets the reserve to 0.5 rather than adding to it, so a second pickup does not stack.
            numFuelPowerUp = 0.5f;
            FuelGUIController.SelectBigBattery();
        }

        Coroutine oldCoroutine;

        IEnumerator expendFuel()
        {
            // Computed once per start, so a change to numSeconds takes effect at the next
            // start_move.
            var delay = numSeconds / numIntervals;
            var fuelConsumpion = 1f / numIntervals;
            var firstIteration = true;
            float lastDelay = -1f;
            while (expendingFuel)
            {
                // While the game is frozen the loop polls every 0.2 real seconds without spending
                // any fuel.
                if (Time.timeScale == 0)
                {
                    wait02Sec.Reset();
                    yield return wait02Sec;
                    continue;
                }

                if (lastDelay != delay)
                {
                    lastDelay = delay;
                    waitExpend = new WaitForSecondsRealtime(lastDelay);
                }
                waitExpend.Reset();
                yield return waitExpend;

                if (numFuelPowerUp > 0 && _numFuel <= MIDDLE_LEVEL_FUEL)
                {
                    numFuelPowerUp -= fuelConsumpion;
                }
                else
                {
                    numFuel -= fuelConsumpion;
                }
                // The first tick's charge is given back, so fuel only starts falling one tick
                // after movement begins.
                if (firstIteration)
                {
                    numFuel += fuelConsumpion;
                    firstIteration = false;
                }

                // Fuel is scaled by 100 and rounded up, so it counts as empty only at 0 or below:
                // 0.004 becomes 1 and play goes on.
                if (Mathf.CeilToInt(numFuel * 100) <= 0 && Game.PlayState)
                {
                    gameOver();
                    EventManager.DispatchEvent("outOfFuel");
                    if (ContinuousGameController.ContiniousUsed)
                    {
                        EventManager.DispatchEvent("clear_dynamic_level_progress");
                    }
                    EventManager.DispatchEvent("gameOver");
                    break;
                }

            }
        }
        public void fullTank()
        {
            numFuel = Data.FuelData.FullFuel;
            audioController.playFullTank();
            EventManager.DispatchEvent("Fuel_normal_color");
        }
        /// <summary>
        /// A penalty follows the same rule as the drain: the power-up reserve pays while it lasts
        /// and fuel is at or below the middle threshold. The penalty color shows for 0.25 real
        /// seconds before UpdateAfterMulct restores the color for the current level, and a new
        /// penalty restarts that timer.
        /// </summary>
        public void Mulct(float numMulct)
        {
            if (numFuelPowerUp > 0 && _numFuel <= MIDDLE_LEVEL_FUEL)
            {
                numFuelPowerUp -= numMulct;
            }
            else
            {
                numFuel -= numMulct;
            }
            FuelGUIController.FuelIndicate(_numFuel);
            EventManager.DispatchEvent("Fuel_MULCT_COLOR");
            if (updateColorAfterMulct != null)
            {
                StopCoroutine(updateColorAfterMulct);
            }
            updateColorAfterMulct = StartCoroutine(UpdateColorAfterMulct());

            var position = GrassCutter.GetPosition();
            // A position below zero height falls back to the start point when placing the effect.
            if (position.y < 0)
            {
                position = StartPoint.GetPosition();
            }
            MinusEnergyEffectController.Show(position);
        }

        Coroutine updateColorAfterMulct;
        WaitForSecondsRealtime waitMulct;
        IEnumerator UpdateColorAfterMulct()
        {
            waitMulct.Reset();
            yield return waitMulct;
            UpdateAfterMulct();
            updateColorAfterMulct = null;
        }
        public void UpdateAfterMulct()
        {
            if (_numFuel <= LOW_LEVEL_FUEL)
            {
                EventManager.DispatchEvent("Fuel_LOW_COLOR");
            }
            else if (_numFuel <= MIDDLE_LEVEL_FUEL)
            {
                EventManager.DispatchEvent("Fuel_MIDDLE_COLOR");
            }
            else
            {
                EventManager.DispatchEvent("Fuel_normal_color");
            }
        }

        public void stop()
        {
            expendingFuel = false;
        }

        void gameOver()
        {
            stop();
        }

        void OnDestroy()
        {
            EventManager.RemoveEventListener(FILL_FULL_TANK, fullTank);
            EventManager.RemoveEventListener("start_move", startConsumption);
            EventManager.RemoveEventListener("stop_move", stop);
            EventManager.RemoveEventListener("gameOver", stop);
        }

        /// <summary>
        /// Stars are 1 at or below the low threshold, 2 at or below the middle one, and 3
        /// otherwise; with a full tank of 1, fuel of 0.3 gives 2.
        /// </summary>
        public byte GetNumStars()
        {
            if (numFuel <= LOW_LEVEL_FUEL)
            {
                return 1;
            }
            else if (numFuel <= MIDDLE_LEVEL_FUEL)
            {
                return 2;
            }
            return 3;
        }

        public float GetNumFuel()
        {
            return numFuel;
        }
    }
}
