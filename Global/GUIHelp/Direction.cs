namespace Global.GUIHelp
{
    /// <summary>
    /// Which way an animation runs between its start and end values.
    /// </summary>
    public enum Direction
    {
        Forward,
        Backward,
    }
}
