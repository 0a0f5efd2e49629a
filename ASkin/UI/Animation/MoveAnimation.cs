/*
 * Moves a control's Location between two points in steps, the same way ColorAnimation blends
 * colours: each step interpolates X and Y separately, and the step where _currentTime reaches
 * _targetTime snaps to the exact target so int truncation leaves no error. Equal points do
 * nothing, and without Core.Context the control jumps straight to the target.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ASkin.UI.Animation
{
    public sealed class MoveAnimation : AnimationBase
    {
        public void Start(Control control, Point initialPoint, Point targetPoint, TransitionType transitionType, int duration, int times)
        {
            if (initialPoint == targetPoint)
            {
                return;
            }

            if (Core.Context == null)
            {
                control.Location = targetPoint;
                return;
            }

            // Must be set before Start, because the step lambda and GetValue both read it.
            _targetTime = times;
            Start(control, transitionType, duration, () =>
            {
                int newX = GetValue(initialPoint.X, targetPoint.X);
                int newY = GetValue(initialPoint.Y, targetPoint.Y);

                if (_currentTime == _targetTime)
                {
                    control.Location = targetPoint;           
                    return;
                }
                control.Location = new Point(newX, newY);
            });
        }

        private int GetValue(int startPos, int targetPos)
        {
            return (int)MakeTransition(_currentTime, startPos, _targetTime, targetPos - startPos);
        }
    }
}
