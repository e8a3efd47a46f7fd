/*
 * Holds conversion factors between inches, millimetres, metres and feet, plus mph to metres per
 * second, standard gravity, and degree and radian factors.
 */
namespace Measurement
{
    class UnitConversion
    {
        internal const double MillimetersPerInch = 25.4;
        /// <summary>
        /// Each reciprocal is a precomputed literal, so callers can multiply instead of divide; 1 /
        /// 25.4 gives 0.03937007874015748.
        /// </summary>
        internal const double InchesPerMillimeter = 0.03937007874015748;
        internal const double MetersPerInch = 0.0254;
        internal const double InchesPerMeter = 39.37007874015748;
        internal const double InchesPerFoot = 12;
        internal const double FeetPerInch = 0.08333333333333333;
        /// <summary>
        /// Equals 12 × 25.4 as rounded in double arithmetic, which is why it reads
        /// 304.79999999999995 rather than 304.8.
        /// </summary>
        internal const double MillimetersPerFoot = 304.79999999999995;
        internal const double FeetPerMillimeter = 0.0032808398950131237;
        internal const double MetersPerFoot = 0.30479999999999996;
        internal const double FeetPerMeter = 3.280839895013124;
        internal const double MetersPerSecondPerMph = 0.44704;
        internal const double StandardGravity = 9.80665;
        internal const double RadiansPerDegree = 0.017453292519943295;
        internal const double DegreesPerRadian = 57.29577951308232;
    }
}
