using System.Windows;
using System.Windows.Media;

namespace AlroVex.SI.Data
{
    /// <summary>
    /// Colour classes of the movement displays: class 1 is the best result and class 6 the worst.
    /// The brushes are the application resources brushMovementDisplayColorClass_1 to _6, and
    /// brushMovementDisplayColorClass_NA where a value has no class; a missing resource gives null.
    /// </summary>
    internal static class MovementDisplayColorClass
    {
        public const int NUM_CLASSES = 6;

        public static SolidColorBrush GetBrush(int colorclass)
        {
            string key = colorclass >= 1 && colorclass <= NUM_CLASSES ? colorclass.ToString() : "NA";
            return Application.Current.TryFindResource("brushMovementDisplayColorClass_" + key) as SolidColorBrush;
        }
    }

    /// <summary>
    /// Classifies a ratio where 1 is the limit (degree of saturation, proportion queued, stop
    /// rate, queue storage ratio): below 0.6, then in steps of 0.1, and 1 or more.
    /// </summary>
    public static class MovementDisplayColorClassifierNormalised
    {
        public static SolidColorBrush Classify(float value)
        {
            if (float.IsNaN(value)) return MovementDisplayColorClass.GetBrush(0);
            if (value < 0.6f) return MovementDisplayColorClass.GetBrush(1);
            if (value < 0.7f) return MovementDisplayColorClass.GetBrush(2);
            if (value < 0.8f) return MovementDisplayColorClass.GetBrush(3);
            if (value < 0.9f) return MovementDisplayColorClass.GetBrush(4);
            if (value < 1.0f) return MovementDisplayColorClass.GetBrush(5);
            return MovementDisplayColorClass.GetBrush(6);
        }
    }

    /// <summary>
    /// Classifies a level of service: A (1) to F (6) are classes 1 to 6, anything else has none.
    /// </summary>
    public static class MovementDisplayColorClassifierLOS
    {
        public static SolidColorBrush Classify(int levelofservice)
        {
            return MovementDisplayColorClass.GetBrush(levelofservice);
        }
    }

    /// <summary>
    /// Classifies travel speed over cruise speed, where higher is better: 0.9 or more, then down
    /// in steps of 0.1, and below 0.5.
    /// </summary>
    public static class MovementDisplayColorClassifierSpeedEfficiencyRatio
    {
        public static SolidColorBrush Classify(float ratio)
        {
            if (float.IsNaN(ratio)) return MovementDisplayColorClass.GetBrush(0);
            if (ratio >= 0.9f) return MovementDisplayColorClass.GetBrush(1);
            if (ratio >= 0.8f) return MovementDisplayColorClass.GetBrush(2);
            if (ratio >= 0.7f) return MovementDisplayColorClass.GetBrush(3);
            if (ratio >= 0.6f) return MovementDisplayColorClass.GetBrush(4);
            if (ratio >= 0.5f) return MovementDisplayColorClass.GetBrush(5);
            return MovementDisplayColorClass.GetBrush(6);
        }
    }
}
