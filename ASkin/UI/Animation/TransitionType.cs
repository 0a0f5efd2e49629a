namespace ASkin.UI.Animation
{
    /// <summary>
    /// Easing curve that AnimationBase.MakeTransition applies between the start and target values.
    /// </summary>
    public enum TransitionType
    {
        /// <summary>
        /// Equal change on every step.
        /// </summary>
        Linear
    }
}
