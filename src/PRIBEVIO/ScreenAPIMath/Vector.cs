/*
 * Holds three double components. When _Owner is set, every component write stamps that
 * DeviceRoomConfig's DeviceUpdated with a run info line ending in _OnChange, unless
 * DeviceRoomConfig updates are suppressed. The constructor, DeepCopy and both operators build
 * vectors with no owner, so writes to their results stamp nothing.
 */
namespace PRIBEVIO.ScreenAPIMath
{
    /// <summary>
    /// A vector of three components. A vector owned by a DeviceRoomConfig stamps the owner's
    /// DeviceUpdated when one of its components changes.
    /// </summary>
    public class Vector
    {
        /// <summary>
        /// Text passed to ScreenAPI.FormatRunInfo on each change, so it is both logged through
        /// Trace and placed at the end of the owner's stamp.
        /// </summary>
        internal string _OnChange;
        internal DeviceRoomConfig _Owner;

        private double _X;
        private double _Y;
        private double _Z;

        public Vector(double x, double y, double z)
        {
            _X = x;
            _Y = y;
            _Z = z;
        }

        public double X
        {
            get
            {
                return _X;
            }

            set
            {
                _X = value;
                Changed();
            }
        }
        public double Y
        {
            get
            {
                return _Y;
            }

            set
            {
                _Y = value;
                Changed();
            }
        }
        public double Z
        {
            get
            {
                return _Z;
            }

            set
            {
                _Z = value;
                Changed();
            }
        }

        /// <summary>
        /// Runs on every setter call, even when the new value equals the old, so an owned vector
        /// logs and restamps on any write.
        /// </summary>
        private void Changed()
        {
            if (_Owner != null && !DeviceRoomConfig.IsSuppressingUpdates())
                _Owner.DeviceUpdated = ScreenAPI.FormatRunInfo(_OnChange);
        }

        /// <summary>
        /// Goes through the three setters one by one, so an owned vector is logged and stamped
        /// three times and the last stamp stays.
        /// </summary>
        public void Set(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public void Set(Vector v)
        {
            Set(v.X, v.Y, v.Z);
        }

        /// <summary>
        /// Gets a copy of this vector that no DeviceRoomConfig owns
        /// </summary>
        public Vector DeepCopy()
        {
            return new Vector(X, Y, Z);
        }

        public static Vector operator +(Vector a, Vector b)
        {
            return new Vector(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static Vector operator *(Vector v, double scale)
        {
            return new Vector(v.X * scale, v.Y * scale, v.Z * scale);
        }

        public override string ToString()
        {
            return string.Format("({0}, {1}, {2})", X, Y, Z);
        }
    }
}
