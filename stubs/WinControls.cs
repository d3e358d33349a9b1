// Stand-in for the third-party grid control library (elements and their local values), which no
// registry here serves. It holds only the members that src/ calls.
using System.Collections.Generic;
using System.Drawing;

namespace Telerik.WinControls
{
    public enum ValueResetFlags { Local }

    public enum GradientStyles { Solid }

    /// <summary>Names a value that an element can hold locally.</summary>
    public sealed class RadProperty { }

    /// <summary>
    /// An element keeps each value set on it until ResetValue clears it, and the grid reuses
    /// elements from paint to paint.
    /// </summary>
    public class VisualElement
    {
        public static readonly RadProperty BackColorProperty = new RadProperty();

        private readonly Dictionary<RadProperty, object> localValues = new Dictionary<RadProperty, object>();

        public Color BackColor
        {
            get => (Color)GetValue(BackColorProperty, Color.Empty);
            set => SetValue(BackColorProperty, value);
        }

        public void ResetValue(RadProperty property, ValueResetFlags flags)
        {
            localValues.Remove(property);
        }

        protected object GetValue(RadProperty property, object defaultValue)
        {
            return localValues.TryGetValue(property, out object value) ? value : defaultValue;
        }

        protected void SetValue(RadProperty property, object value)
        {
            localValues[property] = value;
        }
    }

    public class LightVisualElement : VisualElement
    {
        public static readonly RadProperty DrawFillProperty = new RadProperty();
        public static readonly RadProperty GradientStyleProperty = new RadProperty();

        public bool DrawFill
        {
            get => (bool)GetValue(DrawFillProperty, false);
            set => SetValue(DrawFillProperty, value);
        }

        public GradientStyles GradientStyle
        {
            get => (GradientStyles)GetValue(GradientStyleProperty, GradientStyles.Solid);
            set => SetValue(GradientStyleProperty, value);
        }
    }
}
