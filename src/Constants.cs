/// <summary>
/// Carries the level and vehicle chosen in the menus to the gameplay scripts.
/// </summary>
public static class Constants
{
    public static int LevelNumber;
    public static int VehicleNumber;
}
