/*
 * Decides whether an object should be skipped on collision, from its tag or name.
 */
namespace Data
{
    public class GunData
    {
        public static bool SkipObjectCollide(string objTag, string objName)
        {
            // Tags and the "Ground" name match exactly, other names by ordinal, case-sensitive
            // substring; "Cat" counts only without "Robot", so "RobotCat" is not skipped. Null
            // arguments throw.
            return
                objTag.Equals("Ground") || objName.Equals("Ground")
                || objTag.Equals("GrassCutter") || objTag.Equals("Grass")
                || objTag.Equals("Free")
                || objTag.Equals("Resource")
                || objTag.Equals("Powerup")
                || objTag.Equals("Coin")
                || objTag.Equals("Animal")
                || objTag.Equals("Water") || objTag.Equals("Mud") || objTag.Equals("Sand")
                || objTag.Equals("Ivy")
                || objTag.Equals("ForceFieldGrassCutter")
                || objName.Contains("Coin") || objName.Contains("Bird") || (objName.Contains("Cat") && !objName.Contains("Robot")) || objName.Contains("Energy")
                || objName.Contains("ButtonActivate")
            ;
        }
    }
}
