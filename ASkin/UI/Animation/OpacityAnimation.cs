/*
 * Fades a form's Opacity from initial to target with per-tick callbacks run by AnimationBase,
 * taking each value from MakeTransition with _currentTime and _targetTime as the step count. Equal
 * values do nothing. Without Core.Context the target is set at once.
 */
using System.Windows.Forms;

namespace ASkin.UI.Animation
{
    public sealed class OpacityAnimation : AnimationBase
    {       
        public void Start(Form form, double initial, double target, TransitionType transitionType, int duration, int times)
        {
            if (initial == target)
                return;

            if (Core.Context == null)
            {
                form.Opacity = target;
                return;
            }

            _targetTime = times;
            base.Start(form, transitionType, duration, delegate
            {
                double value = GetValue(initial, target);

                // On the final step the exact target is set, so the form ends on target whatever
                // the transition returns.
                if (_currentTime == _targetTime)
                {
                    form.Opacity = target;
                    return;
                }

                form.Opacity = value;
            });
        }

        private double GetValue(double start, double target)
        {
            double change = (float)(target - start);
            return MakeTransition(_currentTime, start, _targetTime, change);
        }
    }
}
