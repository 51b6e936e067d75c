namespace PluginLib
{
    /// <summary>
    /// The generation of the sending device (player).
    /// </summary>
    public enum PlayerType
    {
        PlayerV1,
        PlayerV2,
        PlayerV3,
        TV60,
        Player54
    }
}
