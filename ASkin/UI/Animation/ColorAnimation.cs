/*
 * Animates a Color property of a WinForms control, found by name through reflection, from a start
 * colour to a target colour in a set number of steps. Each step run by AnimationBase.Start blends
 * the A, R, G and B channels separately with MakeTransition and writes the result through the
 * PropertyInfo; the final step writes the exact target. When Core.Context is null the target is
 * written at once with no steps.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ASkin.UI.Animation
{
    public sealed class ColorAnimation : AnimationBase
    {
        /// <summary>
        /// Read by the step lambda on every step, so one instance animates one property at a time.
        /// </summary>
        PropertyInfo _propertyInfo;

        public void Start(Control control, string property, Color initialColor, Color targetColor, TransitionType transitionType, int duration,int times)
        {
            // Returning before the lookup means an invalid property name goes unreported when the
            // colours match.
            if (initialColor == targetColor)
            {
                return;
            }

            _propertyInfo = GetColorProperty(control, property);

            if (Core.Context == null)
            {
                _propertyInfo.SetValue(control, targetColor, null);
                return;
            }

            _targetTime = times;
            Start(control, transitionType, duration, () =>
            {

                int newA = GetValue(initialColor.A, targetColor.A);
                int newR = GetValue(initialColor.R, targetColor.R);
                int newG = GetValue(initialColor.G, targetColor.G);
                int newB = GetValue(initialColor.B, targetColor.B);

                // The final step writes targetColor itself, because the int casts in GetValue
                // truncate and could leave a channel short.
                if (_currentTime == _targetTime)
                {
                    _propertyInfo.SetValue(control, targetColor, null);
                    return;
                }
                _propertyInfo.SetValue(control, Color.FromArgb(newA, newR, newG, newB), null);

            });
        }

        PropertyInfo GetColorProperty(Control control, string property)
        {
            Type type = control.GetType();
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetProperty | BindingFlags.Instance;
            PropertyInfo info = type.GetProperty(property, flags);
            if (info == null)
            {
                throw new ArgumentException(string.Format("There is no {0} public property in control.", property));
            }
            if (info.PropertyType != typeof(Color))
            {
                throw new ArgumentException(string.Format("Property {0} is not Color.", property));
            }
            return info;
        }

        private int GetValue(int startColor, int targetColor)
        {
            // Passes the current step, the start channel, the step count and the change; fading R
            // from 170 to 200 passes a change of 30.
            return (int)MakeTransition(_currentTime, startColor, _targetTime, targetColor - startColor);
        }
    }
}
