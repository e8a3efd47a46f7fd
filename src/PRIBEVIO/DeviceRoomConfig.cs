/*
 * Keeps per-device room placement data for a right-hand setup and a left-hand setup: room offsets,
 * hit-zone offsets, hit-zone sizes in pixels and meters, and three rotation adjustments per hand.
 * Tee offsets are not stored but derived as room offset plus hit-zone offset. DeviceRoomConfig is
 * the current form. A static factory per device type builds its defaults while a shared static
 * flag silences the DeviceUpdated notes that setters write, and the factory then restores the
 * flag. Device type and name are write-once, so Set and the copy constructor only copy between
 * configs of the same identity. GetDeviceRoomConfigOld and FillFromOld convert to and from the
 * flatter DeviceRoomConfigOld, and DeviceRoomRotations filters out near-equal changes and writes
 * its own notes to a linked RoomConfig.
 */
using PRIBEVIO.ScreenAPIMath;
using Measurement;
using Newtonsoft.Json;
using Strings;
using System;

namespace PRIBEVIO
{
    /// <summary>
    /// Flat older shape of a device config. It holds offsets and rotations only, stores tee offsets
    /// as plain values instead of deriving them, and has no device identity or hit-zone size.
    /// GetDeviceRoomConfigOld builds instances, FillFromOld reads them, and RoomConfigOld1 holds
    /// four of them.
    /// </summary>
    public class DeviceRoomConfigOld
    {
        /// <summary>
        /// The setters are internal. GetDeviceRoomConfigOld fills these with deep copies, so an old
        /// object shares no vector with the live config it came from.
        /// </summary>
        public Vector RightHandRoomOffset_m { get; internal set; } = new Vector(0, 0, 0);
        public Vector LeftHandRoomOffset_m { get; internal set; } = new Vector(0, 0, 0);
        /// <summary>
        /// Stored tee offsets. The current class computes these on each read, and FillFromOld does
        /// not read them back.
        /// </summary>
        public Vector RightTeeOffset_m { get; internal set; } = new Vector(0, 0, 0);
        public Vector LeftTeeOffset_m { get; internal set; } = new Vector(0, 0, 0);

        /// <summary>
        /// Filled with Clone results, which carry no RoomConfig link, so changes made to them write
        /// no RoomUpdated notes.
        /// </summary>
        public DeviceRoomRotations RightHandRotation_deg { get; internal set; } = new DeviceRoomRotations();
        public DeviceRoomRotations LeftHandRotation_deg { get; internal set; } = new DeviceRoomRotations();

        /// <summary>
        /// Prints each offset three times, in meters, feet and inches, by multiplying the vector by
        /// the UnitConversion factors. The rotations print through DeviceRoomRotations.ToString,
        /// which starts its own indented line.
        /// </summary>
        public string ToString(bool details = false)
        {
            return string.Format(
                @"
	Right Hand Room Offset:
		{0} m    {1} ft    {2} in
	Left Hand Room Offset:
		{3} m    {4} ft    {5} in
	Right Tee Offset:
		{6} m    {7} ft    {8} in
	Left Tee Offset:
		{9} m    {10} ft    {11} in
	Right Hand Rotation Config:
		 {12}
	Left Hand Rotation Config:
		 {13}
",
				RightHandRoomOffset_m, RightHandRoomOffset_m * UnitConversion.FeetPerMeter, RightHandRoomOffset_m * UnitConversion.InchesPerMeter,
				LeftHandRoomOffset_m, LeftHandRoomOffset_m * UnitConversion.FeetPerMeter, LeftHandRoomOffset_m * UnitConversion.InchesPerMeter,
				RightTeeOffset_m, RightTeeOffset_m * UnitConversion.FeetPerMeter, RightTeeOffset_m * UnitConversion.InchesPerMeter,
				LeftTeeOffset_m, LeftTeeOffset_m * UnitConversion.FeetPerMeter, LeftTeeOffset_m * UnitConversion.InchesPerMeter,
				RightHandRotation_deg,
				LeftHandRotation_deg);
        }
    }

    /// <summary>
    /// Current per-device room config. Identity is write-once: type 255 and a null name mean not
    /// yet set. The offset vectors and rotation holders are readonly and never replaced. Setters
    /// and Set copy components into them, so a reference handed out by a getter stays live and sees
    /// later changes.
    /// </summary>
    public class DeviceRoomConfig
    {
        // Internal use
        private static bool _SuppressUpdates;
        /// <summary>
        /// The flag is static, so it is shared by every DeviceRoomConfig. When it is true, the
        /// offset, size and rotation setters skip their DeviceUpdated note. The DeviceType and
        /// DeviceName setters do not consult it.
        /// </summary>
        internal static bool IsSuppressingUpdates() { return _SuppressUpdates; }
        /// <summary>
        /// Whoever turns suppression on should restore the earlier value afterwards, as each
        /// factory method does by saving it first.
        /// </summary>
        internal static void SetSuppressUpdates(bool value) { _SuppressUpdates = value; }

        #region private fields and properties
        /// <summary>
        /// null means no name yet. The first non-null assignment through DeviceName locks it.
        /// </summary>
        private string _DeviceName;
        /// <summary>
        /// Free-form stamp text. The factories fill DeviceCreated with ScreenAPI.BuildRunInfo,
        /// while the setters overwrite DeviceUpdated with ScreenAPI.FormatRunInfo, so DeviceUpdated
        /// holds only the latest note.
        /// </summary>
        private string _DeviceCreated;
        private string _DeviceUpdated;
        /// <summary>
        /// 255 is the not-yet-set sentinel that both the DeviceType setter and Set test for. Any
        /// other value locks the type.
        /// </summary>
        private DeviceInfo.DeviceTypes _DeviceType = (DeviceInfo.DeviceTypes)255;

        /// <summary>
        /// These are readonly references because Init attaches _OnChange and _Owner to these exact
        /// instances. That is why setters copy X, Y and Z into them instead of swapping in a new
        /// vector.
        /// </summary>
        private readonly Vector _RightHandRoomOffset_m = new Vector(0, 0, 0);
        private readonly Vector _LeftHandRoomOffset_m = new Vector(0, 0, 0);
        private readonly Vector _RightDeviceHitZoneOffset_m = new Vector(0, 0, 0);
        private readonly Vector _LeftDeviceHitZoneOffset_m = new Vector(0, 0, 0);

        /// <summary>
        /// Hit-zone size is kept in pixels (_p) and meters (_m) as independent values. Nothing here
        /// converts one into the other.
        /// </summary>
        int _DeviceHitZoneWidth_p;
        int _DeviceHitZoneHeight_p;
        double _DeviceHitZoneWidth_m;
        double _DeviceHitZoneHeight_m;

        /// <summary>
        /// Created with no roomConfig link, so their RoomUpdated notes go nowhere unless something
        /// sets the link.
        /// </summary>
        private readonly DeviceRoomRotations _RightHandRotation_deg = new DeviceRoomRotations();
        private readonly DeviceRoomRotations _LeftHandRotation_deg = new DeviceRoomRotations();
        #endregion

        /// <summary>
        /// Only wires the offset vectors. It leaves the type at 255 and the name null, so a later
        /// Set or setter may assign both.
        /// </summary>
        private DeviceRoomConfig()
        {
            Init();
        }

        /// <summary>
        /// Gives each of the four offset vectors an _OnChange value from StringTable and this
        /// config as _Owner. Every constructor must call it. The two rotation holders are not wired
        /// here.
        /// </summary>
        private void Init()
        {
            _RightHandRoomOffset_m._OnChange = StringTable.GetString1();
            _RightHandRoomOffset_m._Owner = this;
            _LeftHandRoomOffset_m._OnChange = StringTable.GetString2();
            _LeftHandRoomOffset_m._Owner = this;
            _RightDeviceHitZoneOffset_m._OnChange = StringTable.GetString3();
            _RightDeviceHitZoneOffset_m._Owner = this;
            _LeftDeviceHitZoneOffset_m._OnChange = StringTable.GetString4();
            _LeftDeviceHitZoneOffset_m._Owner = this;
        }

        /// <summary>
        /// Copy constructor. Set runs first, while this object still has type 255 and a null name,
        /// so its identity check always passes. Init then attaches the vector hooks after the
        /// copied values are in place. DeepCopy depends on this.
        /// </summary>
        public DeviceRoomConfig(DeviceRoomConfig old)
        {
            Set(old);
            Init();
        }

        /// <summary>
        /// Type is assigned first, then name, each from the unset state, so both setters accept the
        /// values. Each writes a DeviceUpdated note when its value differs from the unset state,
        /// and the name's note replaces the type's.
        /// </summary>
        public DeviceRoomConfig(DeviceInfo.DeviceTypes deviceType, string deviceName)
        {
            DeviceType = deviceType;
            DeviceName = deviceName;
            Init();
        }

        #region properties
        /// <summary>
        /// Write-once. After the type leaves 255, assigning a different type logs an error through
        /// DeviceAPI.LogAlways and returns with the type unchanged. No exception is thrown, and
        /// assigning the same type again stores it silently.
        /// </summary>
        public DeviceInfo.DeviceTypes DeviceType
        {
            get
            {
                return _DeviceType;
            }

            set
            {
                if (_DeviceType != (DeviceInfo.DeviceTypes)255 && _DeviceType != value)
                {
                    DeviceAPI.LogAlways(
                        string.Format(
                            "Error: Cannot change DeviceType for existing config object! Original type {0} new type {1}. Make a new Device Object before changing the Type.",
                            IsSuppressingUpdates(), _DeviceType, value),
                        false, false, false, StringTable.GetString6());
                    // The caller gets no exception here, so a refused assignment is visible only
                    // in the log.
                    return;
                }

                // A note is written only on an actual change, which can only be from 255 to a real
                // type. The suppression flag does not stop it.
                if (_DeviceType != value)
                    DeviceUpdated = ScreenAPI.FormatRunInfo(
                        string.Format(
                            "New device type set. Original type {0} new type {1}",
                            _DeviceType, value));
                _DeviceType = value;
            }
        }
        /// <summary>
        /// Same write-once rule as DeviceType, with null as the unset state. Assigning the current
        /// name again writes nothing. A different name assigned later is logged and refused, and
        /// the old name stays.
        /// </summary>
        public string DeviceName
        {
            get
            {
                return _DeviceName;
            }

            set
            {
                if (_DeviceName != null && _DeviceName != value)
                {
                    DeviceAPI.LogAlways(
                        string.Format(
                            "Error: Cannot change Name for existing device config object!  Original name {0}. New name {1}. Make a new DeviceRoomConfig Object before changing the Name.",
                            IsSuppressingUpdates(), _DeviceName, value),
                        false, false, false, StringTable.GetString6());
                    return;
                }

                // Only reachable as a change from null, and concatenating a null string yields
                // empty text, so the note shows an empty original name.
                if (_DeviceName != value)
                    DeviceUpdated = ScreenAPI.FormatRunInfo(
                        "New device name set. Original device name " + _DeviceName + ". New device name " + value);
                _DeviceName = value;
            }
        }
        public string DeviceCreated
        {
            get
            {
                return _DeviceCreated;
            }

            set
            {
                _DeviceCreated = value;
            }
        }
        /// <summary>
        /// Nearly every setter in this class overwrites this, so it holds the most recent change
        /// note and not a history.
        /// </summary>
        public string DeviceUpdated
        {
            get
            {
                return _DeviceUpdated;
            }

            set
            {
                _DeviceUpdated = value;
            }
        }

        /// <summary>
        /// Stored with Z never positive. A positive Z is negated first, so setting (0.5, 0, 3.0)
        /// stores (0.5, 0, -3.0), while a Z of 0 or below is kept. Vector is a reference type here,
        /// so the caller's vector is also negated in place.
        /// </summary>
        public Vector RightHandRoomOffset_m
        {
            get
            {
                return _RightHandRoomOffset_m;
            }

            set
            {
                if (value.Z > 0)
                    value.Z = -value.Z;
                // The note is built before the copy below, so the original offset it shows still
                // has the old components.
                if (!IsSuppressingUpdates())
                    DeviceUpdated = ScreenAPI.FormatRunInfo(
                        string.Format(
                            "New right hand room offset set. Original offset {0} new offset {1}",
                            _RightHandRoomOffset_m, value));
                // Components are copied into the existing readonly vector, so the instance that
                // Init wired, and any reference earlier callers got from the getter, stays the one
                // in use.
                RightHandRoomOffset_m.X = value.X;
                RightHandRoomOffset_m.Y = value.Y;
                RightHandRoomOffset_m.Z = value.Z;
            }
        }
        /// <summary>
        /// Same negative-Z rule and in-place component copy as the right-hand room offset.
        /// </summary>
        public Vector LeftHandRoomOffset_m
        {
            get
            {
                return _LeftHandRoomOffset_m;
            }

            set
            {
                if (value.Z > 0)
                    value.Z = -value.Z;
                if (!IsSuppressingUpdates())
                    DeviceUpdated = ScreenAPI.FormatRunInfo(
                        string.Format(
                            "New left hand room offset set. Original offset {0} new offset {1}",
                            _LeftHandRoomOffset_m, value));
                LeftHandRoomOffset_m.X = value.X;
                LeftHandRoomOffset_m.Y = value.Y;
                LeftHandRoomOffset_m.Z = value.Z;
            }
        }

        /// <summary>
        /// Unlike the hand room offsets, hit-zone offsets keep Z's sign as given, so a positive Z
        /// is stored unchanged.
        /// </summary>
        public Vector RightDeviceHitZoneOffset_m
        {
            get
            {
                return _RightDeviceHitZoneOffset_m;
            }

            set
            {
                if (!IsSuppressingUpdates())
                    DeviceUpdated = ScreenAPI.FormatRunInfo(
                        string.Format(
                            "New right device hit zone offset set. Original offset {0} new offset {1}",
                            _RightDeviceHitZoneOffset_m, value));
                _RightDeviceHitZoneOffset_m.X = value.X;
                _RightDeviceHitZoneOffset_m.Y = value.Y;
                _RightDeviceHitZoneOffset_m.Z = value.Z;
            }
        }
        public Vector LeftDeviceHitZoneOffset_m
        {
            get
            {
                return _LeftDeviceHitZoneOffset_m;
            }

            set
            {
                if (!IsSuppressingUpdates())
                    DeviceUpdated = ScreenAPI.FormatRunInfo(
                        string.Format(
                            "New left device hit zone offset set. Original offset {0} new offset {1}",
                            _LeftDeviceHitZoneOffset_m, value));
                _LeftDeviceHitZoneOffset_m.X = value.X;
                _LeftDeviceHitZoneOffset_m.Y = value.Y;
                _LeftDeviceHitZoneOffset_m.Z = value.Z;
            }
        }

        /// <summary>
        /// No range or equality check. Zero and negative values are stored, and a note is written
        /// even when the value is the same, unless updates are suppressed.
        /// </summary>
        public int DeviceHitZoneWidth_p
        {
            get
            {
                return _DeviceHitZoneWidth_p;
            }

            set
            {
                if (!IsSuppressingUpdates())
                    DeviceUpdated = ScreenAPI.FormatRunInfo(
                        string.Format(
                            "New device hit zone width set. Original width {0} new width {1}",
                            _DeviceHitZoneWidth_p, value));
                _DeviceHitZoneWidth_p = value;
            }
        }
        public int DeviceHitZoneHeight_p
        {
            get
            {
                return _DeviceHitZoneHeight_p;
            }

            set
            {
                if (!IsSuppressingUpdates())
                    DeviceUpdated = ScreenAPI.FormatRunInfo(
                        string.Format(
                            "New device hit zone height set. Original height {0} new height {1}",
                            _DeviceHitZoneHeight_p, value));
                _DeviceHitZoneHeight_p = value;
            }
        }
        /// <summary>
        /// Independent of DeviceHitZoneWidth_p. Setting one does not update the other, so keeping
        /// them consistent is up to the caller.
        /// </summary>
        public double DeviceHitZoneWidth_m
        {
            get
            {
                return _DeviceHitZoneWidth_m;
            }

            set
            {
                if (!IsSuppressingUpdates())
                    DeviceUpdated = ScreenAPI.FormatRunInfo(
                        string.Format(
                            "New device hit zone width set. Original width {0} new width {1}",
                            _DeviceHitZoneWidth_m, value));
                _DeviceHitZoneWidth_m = value;
            }
        }
        public double DeviceHitZoneHeight_m
        {
            get
            {
                return _DeviceHitZoneHeight_m;
            }

            set
            {
                if (!IsSuppressingUpdates())
                    DeviceUpdated = ScreenAPI.FormatRunInfo(
                        string.Format(
                            "New device hit zone height set. Original height {0} new height {1}",
                            _DeviceHitZoneHeight_m, value));
                _DeviceHitZoneHeight_m = value;
            }
        }

        /// <summary>
        /// Derived on each read with Vector's + operator and left out of JSON. For the GC2
        /// defaults, the right tee offset is (0.4572, 0, -3.3527999999999993) plus (-0.4572, 0,
        /// -0.254).
        /// </summary>
        [JsonIgnore]
        public Vector RightTeeOffset_m
        {
            get
            {
                return (RightHandRoomOffset_m + RightDeviceHitZoneOffset_m);
            }
        }
        [JsonIgnore]
        public Vector LeftTeeOffset_m
        {
            get
            {
                return (LeftHandRoomOffset_m + LeftDeviceHitZoneOffset_m);
            }
        }

        /// <summary>
        /// Copies the three angles into the held rotation object instead of replacing it. This
        /// class's flag governs the DeviceUpdated note here, while each angle setter may also write
        /// a RoomUpdated note under RoomConfig's separate flag.
        /// </summary>
        public DeviceRoomRotations RightHandRotation_deg
        {
            get
            {
                return _RightHandRotation_deg;
            }

            set
            {
                if (!IsSuppressingUpdates())
                    DeviceUpdated = ScreenAPI.FormatRunInfo(
                        string.Format(
                            "New right hand rotation config set. Original config {0} new config {1}",
                            _RightHandRotation_deg, value));
                // Each assignment goes through DeviceRoomRotations' tolerance test, so an angle
                // that ScreenAPI.IsNearZero judges within 0.00005 of the current one is left as it
                // was.
                _RightHandRotation_deg.RotationAdjust_deg = value.RotationAdjust_deg;
                _RightHandRotation_deg.ElevationAdjust_deg = value.ElevationAdjust_deg;
                _RightHandRotation_deg.AzimuthAdjust_deg = value.AzimuthAdjust_deg;
            }
        }
        public DeviceRoomRotations LeftHandRotation_deg
        {
            get
            {
                return _LeftHandRotation_deg;
            }

            set
            {
                if (!IsSuppressingUpdates())
                    DeviceUpdated = ScreenAPI.FormatRunInfo(
                        string.Format(
                            "New left hand rotation config set. Original config {0} new config {1}",
                            _LeftHandRotation_deg, value));
                _LeftHandRotation_deg.RotationAdjust_deg = value.RotationAdjust_deg;
                _LeftHandRotation_deg.ElevationAdjust_deg = value.ElevationAdjust_deg;
                _LeftHandRotation_deg.AzimuthAdjust_deg = value.AzimuthAdjust_deg;
            }
        }
        #endregion properties

        /// <summary>
        /// Builds the GC2 defaults. Suppression is turned on first so the hit-zone size setters
        /// write no notes, and the earlier flag value is restored before returning. The
        /// constructor's type and name notes ignore the flag, so DeviceUpdated ends up holding the
        /// name-set note.
        /// </summary>
        public static DeviceRoomConfig GetDeviceRoomConfigDefaultGC2()
        {
            var wasSuppressing = IsSuppressingUpdates();
            SetSuppressUpdates(true);

            DeviceRoomConfig GC2Config = new DeviceRoomConfig(DeviceInfo.DeviceTypes.GC2, "GC2");
            // DeviceCreated is built with BuildRunInfo, while every DeviceUpdated stamp in this
            // class uses FormatRunInfo.
            GC2Config.DeviceCreated =
                ScreenAPI.BuildRunInfo(
                    string.Format(
                        "New default right device config created. {0} {1}",
                        GC2Config.DeviceType, GC2Config.DeviceName));

            // Calls Vector.Set on the held vectors directly, bypassing the property setters. The
            // negative-Z rule and the setters' notes therefore do not apply, and the Z values
            // given are already negative.
            GC2Config.RightHandRoomOffset_m.Set(0.4572,
                0,
                -3.3527999999999993);
            GC2Config.LeftHandRoomOffset_m.Set(-0.4572,
                0,
                -3.3527999999999993);
            // On each hand the hit-zone X is the room X with the opposite sign.
            GC2Config.RightDeviceHitZoneOffset_m.Set(-0.4572,
                0,
                -0.254);
            GC2Config.LeftDeviceHitZoneOffset_m.Set(0.4572,
                0,
                -0.254);
            // Every preset starts its hit-zone sizes at zero.
            GC2Config.DeviceHitZoneWidth_p = 0;
            GC2Config.DeviceHitZoneHeight_p = 0;
            GC2Config.DeviceHitZoneWidth_m = 0;
            GC2Config.DeviceHitZoneHeight_m = 0;

            SetSuppressUpdates(wasSuppressing);

            return GC2Config;
        }

        /// <summary>
        /// Same steps as the GC2 preset with a larger X spacing and a deeper hit-zone Z. The
        /// QuadMAX preset repeats these numbers exactly.
        /// </summary>
        public static DeviceRoomConfig GetDeviceRoomConfigDefaultGCQuad()
        {
            var wasSuppressing = IsSuppressingUpdates();
            SetSuppressUpdates(true);

            DeviceRoomConfig QuadConfig = new DeviceRoomConfig(DeviceInfo.DeviceTypes.GCQuad, "GCQuad");
            QuadConfig.DeviceCreated =
                ScreenAPI.BuildRunInfo(
                    string.Format(
                        "New default right device config created. {0} {1}",
                        QuadConfig.DeviceType, QuadConfig.DeviceName));

            QuadConfig.RightHandRoomOffset_m.Set(0.5588,
                0,
                -3.3527999999999993);
            QuadConfig.LeftHandRoomOffset_m.Set(-0.5588,
                0,
                -3.3527999999999993);
            QuadConfig.RightDeviceHitZoneOffset_m.Set(-0.5588,
                0,
                -0.35559999999999997);
            QuadConfig.LeftDeviceHitZoneOffset_m.Set(0.5588,
                0,
                -0.35559999999999997);
            QuadConfig.DeviceHitZoneWidth_p = 0;
            QuadConfig.DeviceHitZoneHeight_p = 0;
            QuadConfig.DeviceHitZoneWidth_m = 0;
            QuadConfig.DeviceHitZoneHeight_m = 0;

            SetSuppressUpdates(wasSuppressing);

            return QuadConfig;
        }

        /// <summary>
        /// Both hands share a room X of 0, and the hit-zone X is plus or minus
        /// UnitConversion.MetersPerFoot, so the side shift comes from the hit-zone offset instead
        /// of the room offset. The Falcon preset uses the same numbers.
        /// </summary>
        public static DeviceRoomConfig GetDeviceRoomConfigDefaultGCHawk()
        {
            var wasSuppressing = IsSuppressingUpdates();
            SetSuppressUpdates(true);

            DeviceRoomConfig HawkConfig = new DeviceRoomConfig(DeviceInfo.DeviceTypes.GCHawk, "GCHawk");
            HawkConfig.DeviceCreated =
                ScreenAPI.BuildRunInfo(
                    string.Format(
                        "New default right device config created. {0} {1}",
                        HawkConfig.DeviceType, HawkConfig.DeviceName));

            HawkConfig.RightHandRoomOffset_m.Set(0,
                0,
                -3.3527999999999993);
            HawkConfig.LeftHandRoomOffset_m.Set(0,
                0,
                -3.3527999999999993);
            HawkConfig.RightDeviceHitZoneOffset_m.Set(UnitConversion.MetersPerFoot,
                0,
                -1.4986);
            HawkConfig.LeftDeviceHitZoneOffset_m.Set(-UnitConversion.MetersPerFoot,
                0,
                -1.4986);
            HawkConfig.DeviceHitZoneWidth_p = 0;
            HawkConfig.DeviceHitZoneHeight_p = 0;
            HawkConfig.DeviceHitZoneWidth_m = 0;
            HawkConfig.DeviceHitZoneHeight_m = 0;

            SetSuppressUpdates(wasSuppressing);

            return HawkConfig;
        }

        /// <summary>
        /// Same layout as the GC2 preset with other magnitudes. The LPi preset repeats these values
        /// exactly.
        /// </summary>
        public static DeviceRoomConfig GetDeviceRoomConfigDefaultGC3()
        {
            var wasSuppressing = IsSuppressingUpdates();
            SetSuppressUpdates(true);

            DeviceRoomConfig GC3Config = new DeviceRoomConfig(DeviceInfo.DeviceTypes.GC3, "GC3");
            GC3Config.DeviceCreated =
                ScreenAPI.BuildRunInfo(
                    string.Format(
                        "New default right device config created. {0} {1}",
                        GC3Config.DeviceType, GC3Config.DeviceName));

            GC3Config.RightHandRoomOffset_m.Set(0.49529999999999996,
                0,
                -3.3527999999999993);
            GC3Config.LeftHandRoomOffset_m.Set(-0.49529999999999996,
                0,
                -3.3527999999999993);
            GC3Config.RightDeviceHitZoneOffset_m.Set(-0.49529999999999996,
                0,
                -0.22225);
            GC3Config.LeftDeviceHitZoneOffset_m.Set(0.49529999999999996,
                0,
                -0.22225);
            GC3Config.DeviceHitZoneWidth_p = 0;
            GC3Config.DeviceHitZoneHeight_p = 0;
            GC3Config.DeviceHitZoneWidth_m = 0;
            GC3Config.DeviceHitZoneHeight_m = 0;

            SetSuppressUpdates(wasSuppressing);

            return GC3Config;
        }

        /// <summary>
        /// Identical values to the GCHawk preset, differing only in type and name.
        /// </summary>
        public static DeviceRoomConfig GetDeviceRoomConfigDefaultFalcon()
        {
            var wasSuppressing = IsSuppressingUpdates();
            SetSuppressUpdates(true);

            DeviceRoomConfig FalconConfig = new DeviceRoomConfig(DeviceInfo.DeviceTypes.Falcon, "Falcon");
            FalconConfig.DeviceCreated =
                ScreenAPI.BuildRunInfo(
                    string.Format(
                        "New default right device config created. {0} {1}",
                        FalconConfig.DeviceType, FalconConfig.DeviceName));

            FalconConfig.RightHandRoomOffset_m.Set(0,
                0,
                -3.3527999999999993);
            FalconConfig.LeftHandRoomOffset_m.Set(0,
                0,
                -3.3527999999999993);
            FalconConfig.RightDeviceHitZoneOffset_m.Set(UnitConversion.MetersPerFoot,
                0,
                -1.4986);
            FalconConfig.LeftDeviceHitZoneOffset_m.Set(-UnitConversion.MetersPerFoot,
                0,
                -1.4986);
            FalconConfig.DeviceHitZoneWidth_p = 0;
            FalconConfig.DeviceHitZoneHeight_p = 0;
            FalconConfig.DeviceHitZoneWidth_m = 0;
            FalconConfig.DeviceHitZoneHeight_m = 0;

            SetSuppressUpdates(wasSuppressing);

            return FalconConfig;
        }
        /// <summary>
        /// Identical values to the GCQuad preset, differing only in type and name.
        /// </summary>
        public static DeviceRoomConfig GetDeviceRoomConfigDefaultQuadMAX()
        {
            var wasSuppressing = IsSuppressingUpdates();
            SetSuppressUpdates(true);

            DeviceRoomConfig MAXConfig = new DeviceRoomConfig(DeviceInfo.DeviceTypes.QuadMAX, "QuadMAX");
            MAXConfig.DeviceCreated =
                ScreenAPI.BuildRunInfo(
                    string.Format(
                        "New default right device config created. {0} {1}",
                        MAXConfig.DeviceType, MAXConfig.DeviceName));

            MAXConfig.RightHandRoomOffset_m.Set(0.5588,
                0,
                -3.3527999999999993);
            MAXConfig.LeftHandRoomOffset_m.Set(-0.5588,
                0,
                -3.3527999999999993);
            MAXConfig.RightDeviceHitZoneOffset_m.Set(-0.5588,
                0,
                -0.35559999999999997);
            MAXConfig.LeftDeviceHitZoneOffset_m.Set(0.5588,
                0,
                -0.35559999999999997);
            MAXConfig.DeviceHitZoneWidth_p = 0;
            MAXConfig.DeviceHitZoneHeight_p = 0;
            MAXConfig.DeviceHitZoneWidth_m = 0;
            MAXConfig.DeviceHitZoneHeight_m = 0;

            SetSuppressUpdates(wasSuppressing);

            return MAXConfig;
        }

        /// <summary>
        /// Identical values to the GC3 preset, differing only in type and name.
        /// </summary>
        public static DeviceRoomConfig GetDeviceRoomConfigDefaultLPi()
        {
            var wasSuppressing = IsSuppressingUpdates();
            SetSuppressUpdates(true);

            DeviceRoomConfig LPiConfig = new DeviceRoomConfig(DeviceInfo.DeviceTypes.LPi, "LPi");
            LPiConfig.DeviceCreated =
                ScreenAPI.BuildRunInfo(
                    string.Format(
                        "New default right device config created. {0} {1}",
                        LPiConfig.DeviceType, LPiConfig.DeviceName));

            LPiConfig.RightHandRoomOffset_m.Set(0.49529999999999996,
                0,
                -3.3527999999999993);
            LPiConfig.LeftHandRoomOffset_m.Set(-0.49529999999999996,
                0,
                -3.3527999999999993);
            LPiConfig.RightDeviceHitZoneOffset_m.Set(-0.49529999999999996,
                0,
                -0.22225);
            LPiConfig.LeftDeviceHitZoneOffset_m.Set(0.49529999999999996,
                0,
                -0.22225);
            LPiConfig.DeviceHitZoneWidth_p = 0;
            LPiConfig.DeviceHitZoneHeight_p = 0;
            LPiConfig.DeviceHitZoneWidth_m = 0;
            LPiConfig.DeviceHitZoneHeight_m = 0;

            SetSuppressUpdates(wasSuppressing);

            return LPiConfig;
        }

        /// <summary>
        /// Prints identity, stamps, every offset including the derived tee offsets, the hit-zone
        /// sizes and both rotation sets. Vector lengths appear in meters, feet and inches by
        /// multiplying with the UnitConversion factors.
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                @"
	Device Type:	        {0}
	Device Name:	        {1}
	Device Created:	        {2}
	Device Updated:	        {3}
	Right Hand Room Offset:
		{4} m    {5} ft    {6} in
	Left Hand Room Offset:
		{7} m    {8} ft    {9} in
	Right Device Hit Zone Offset:
		{10} m    {11} ft    {12} in
	Left Device Hit Zone Offset:
		{13} m    {14} ft    {15} in
	Right Tee Offset:
		{16} m    {17} ft    {18} in
	Left Tee Offset:
		{19} m    {20} ft    {21} in
	Device Hit Zone Width:
		{22} pixels    {23} m    {24} ft    {25} in
	Device Hit Zone Height:
		{26} pixels    {27} m    {28} ft    {29} in
	Right Hand Rotation Config:
		 {30}
	Left Hand Rotation Config:
		 {31}
",
				DeviceType,
				DeviceName,
				DeviceCreated,
				DeviceUpdated,
				RightHandRoomOffset_m, RightHandRoomOffset_m * UnitConversion.FeetPerMeter, RightHandRoomOffset_m * UnitConversion.InchesPerMeter,
				LeftHandRoomOffset_m, LeftHandRoomOffset_m * UnitConversion.FeetPerMeter, LeftHandRoomOffset_m * UnitConversion.InchesPerMeter,
				RightDeviceHitZoneOffset_m, RightDeviceHitZoneOffset_m * UnitConversion.FeetPerMeter, RightDeviceHitZoneOffset_m * UnitConversion.InchesPerMeter,
				LeftDeviceHitZoneOffset_m, LeftDeviceHitZoneOffset_m * UnitConversion.FeetPerMeter, LeftDeviceHitZoneOffset_m * UnitConversion.InchesPerMeter,
				RightTeeOffset_m, RightTeeOffset_m * UnitConversion.FeetPerMeter, RightTeeOffset_m * UnitConversion.InchesPerMeter,
				LeftTeeOffset_m, LeftTeeOffset_m * UnitConversion.FeetPerMeter, LeftTeeOffset_m * UnitConversion.InchesPerMeter,
				DeviceHitZoneWidth_p,
				DeviceHitZoneHeight_p,
				DeviceHitZoneWidth_m, DeviceHitZoneWidth_m * UnitConversion.FeetPerMeter, DeviceHitZoneWidth_m * UnitConversion.InchesPerMeter,
				DeviceHitZoneHeight_m, DeviceHitZoneHeight_m * UnitConversion.FeetPerMeter, DeviceHitZoneHeight_m * UnitConversion.InchesPerMeter,
				RightHandRotation_deg,
				LeftHandRotation_deg);
        }

        /// <summary>
        /// Copies every value from d into this object and returns this. If this object's type or
        /// name is already set and differs from d's, it logs and throws before changing anything,
        /// while an unset side accepts d. d must be non-null.
        /// </summary>
        public DeviceRoomConfig Set(DeviceRoomConfig d)
        {
            if ((_DeviceType != (DeviceInfo.DeviceTypes)255 && _DeviceType != d.DeviceType) ||
                (_DeviceName != null && _DeviceName != d.DeviceName))
            {
                var s = string.Format(
                    "Cannot set from device config. One of the Device Types or Names does not  match and they don't get updated with a set. Current Device Type {0} New Device Type {1} Current Device Name {2} New Device Name {3}",
                        DeviceType, d.DeviceType, DeviceName, d.DeviceName);
                DeviceAPI.LogAlways(s, false, false, false, StringTable.GetString6());
                throw new Exception(s);
            }
            // These go through the property setters, so the type and name setters write a note
            // only when moving from the unset state.
            DeviceType = d.DeviceType;
            DeviceName = d.DeviceName;
            DeviceCreated = d.DeviceCreated;
            // The copied stamp can be replaced at once. Unless suppression is on, the hit-zone
            // size setters below each write a note, so DeviceUpdated ends as the height-in-meters
            // note.
            DeviceUpdated = d.DeviceUpdated;
            // Vectors are copied with Vector.Set, so the negative-Z rule of the hand offset
            // setters is not applied and the stored instances are kept.
            RightHandRoomOffset_m.Set(d.RightHandRoomOffset_m);
            LeftHandRoomOffset_m.Set(d.LeftHandRoomOffset_m);
            RightDeviceHitZoneOffset_m.Set(d.RightDeviceHitZoneOffset_m);
            LeftDeviceHitZoneOffset_m.Set(d.LeftDeviceHitZoneOffset_m);
            DeviceHitZoneWidth_p = d.DeviceHitZoneWidth_p;
            DeviceHitZoneHeight_p = d.DeviceHitZoneHeight_p;
            DeviceHitZoneWidth_m = d.DeviceHitZoneWidth_m;
            DeviceHitZoneHeight_m = d.DeviceHitZoneHeight_m;
            // Rotations are copied with CopyFrom, which applies the angle tolerance and writes
            // RoomUpdated notes only when a RoomConfig is linked.
            RightHandRotation_deg.CopyFrom(d.RightHandRotation_deg);
            LeftHandRotation_deg.CopyFrom(d.LeftHandRotation_deg);

            return this;
        }

        /// <summary>
        /// Goes through the copy constructor, so the copy gets its own vectors and rotation
        /// holders. Changes to it do not reach this object, and its rotation holders have no
        /// roomConfig link.
        /// </summary>
        public DeviceRoomConfig DeepCopy()
        {
            return new DeviceRoomConfig(this);
        }

        /// <summary>
        /// Converts to the old shape and freezes the current derived tee offsets as stored values.
        /// Identity, hit-zone offsets and sizes are dropped. DeepCopy and Clone give the result its
        /// own instances.
        /// </summary>
        public DeviceRoomConfigOld GetDeviceRoomConfigOld()
        {
            return new DeviceRoomConfigOld
            {
                RightHandRoomOffset_m = RightHandRoomOffset_m.DeepCopy(),
                LeftHandRoomOffset_m = LeftHandRoomOffset_m.DeepCopy(),
                RightTeeOffset_m = RightTeeOffset_m.DeepCopy(),
                LeftTeeOffset_m = LeftTeeOffset_m.DeepCopy(),
                RightHandRotation_deg = RightHandRotation_deg.Clone(),
                LeftHandRotation_deg = LeftHandRotation_deg.Clone(),
            };

        }

        /// <summary>
        /// Restores only the hand room offsets and rotations, keeping identity, hit-zone offsets
        /// and sizes. Tee offsets then derive from the current hit-zone values, not from rOld's
        /// stored tee offsets. The final note is written regardless of the suppression flag, and
        /// rOld and its members must be non-null.
        /// </summary>
        public void FillFromOld(DeviceRoomConfigOld rOld)
        {
            RightHandRoomOffset_m.Set(rOld.RightHandRoomOffset_m);
            LeftHandRoomOffset_m.Set(rOld.LeftHandRoomOffset_m);
            RightHandRotation_deg.CopyFrom(rOld.RightHandRotation_deg);
            LeftHandRotation_deg.CopyFrom(rOld.LeftHandRotation_deg);
            DeviceUpdated = ScreenAPI.FormatRunInfo("Device info updated from old device room config.");
        }
    }

    /// <summary>
    /// Three angle adjustments in degrees with a change filter. A setter ignores a value whose
    /// difference from the current one ScreenAPI.IsNearZero treats as within 0.00005. On a real
    /// change it writes a RoomUpdated note to the linked roomConfig, unless RoomConfig's static
    /// suppress flag is set.
    /// </summary>
    public class DeviceRoomRotations
    {
        /// <summary>
        /// Optional back link. While it is null, no notes are written, and nothing in this class
        /// assigns it.
        /// </summary>
        internal RoomConfig roomConfig;

        private double _RotationAdjust_deg;
        private double _ElevationAdjust_deg;
        private double _AzimuthAdjust_deg;

        public double RotationAdjust_deg
        {
            get
            {
                return _RotationAdjust_deg;
            }

            set
            {
                // For a current value of 10.0 and a new value of 10.00001, the difference passed
                // to IsNearZero is -0.00001 against a tolerance of 0.00005. A value the test
                // accepts is neither stored nor noted.
                if (!ScreenAPI.IsNearZero((RotationAdjust_deg - value), 0.00005)) 
                {
                    // The note is written before storing, so it can show the old value next to the
                    // new one.
                    if (roomConfig != null && !RoomConfig.GetSuppressUpdates())
                        roomConfig.RoomUpdated = ScreenAPI.FormatRunInfo(
                            string.Format(
                            "Rotation adjust changed. original {0} new {1}", _RotationAdjust_deg, value));
                    _RotationAdjust_deg = value;
                }
            }
        }
        public double ElevationAdjust_deg
        {
            get
            {
                return _ElevationAdjust_deg;
            }

            set
            {
                if (!ScreenAPI.IsNearZero((_ElevationAdjust_deg - value), 0.00005))
                {
                    if (roomConfig != null && !RoomConfig.GetSuppressUpdates())
                        roomConfig.RoomUpdated = ScreenAPI.FormatRunInfo(
                            string.Format(
                            "Elevation adjust changed. original {0} new {1}", ElevationAdjust_deg, value));
                    _ElevationAdjust_deg = value;
                }
            }
        }
        public double AzimuthAdjust_deg
        {
            get
            {
                return _AzimuthAdjust_deg;
            }

            set
            {
                if (!ScreenAPI.IsNearZero((_AzimuthAdjust_deg - value), 0.00005))
                {
                    // This note's text comes from StringTable, not from a message formatted with
                    // the old and new angles.
                    if (roomConfig != null && !RoomConfig.GetSuppressUpdates())
                        roomConfig.RoomUpdated = ScreenAPI.FormatRunInfo(
                            StringTable.GetString34());
                    _AzimuthAdjust_deg = value;
                }
            }
        }

        /// <summary>
        /// Writes one note first, then assigns the three angles through the setters. Each setter
        /// may replace that note with its own when its value really changes. Returns this for
        /// chaining.
        /// </summary>
        internal DeviceRoomRotations CopyFrom(DeviceRoomRotations b)
        {
            if (roomConfig != null && !RoomConfig.GetSuppressUpdates())
                roomConfig.RoomUpdated = ScreenAPI.FormatRunInfo(
                    "Device rotations set.");

            RotationAdjust_deg = b.RotationAdjust_deg;
            ElevationAdjust_deg = b.ElevationAdjust_deg;
            AzimuthAdjust_deg = b.AzimuthAdjust_deg;
            return this;
        }

        /// <summary>
        /// The new instance has no roomConfig, so CopyTo writes no notes and the clone stays
        /// unlinked.
        /// </summary>
        internal DeviceRoomRotations Clone()
        {
            return CopyTo(new DeviceRoomRotations());
        }

        /// <summary>
        /// Assigns into b through b's setters, so b's tolerance test and per-angle notes apply. It
        /// then writes a closing note to b's roomConfig, which replaces any per-angle note, and
        /// returns b.
        /// </summary>
        internal DeviceRoomRotations CopyTo(DeviceRoomRotations b)
        {
            b.RotationAdjust_deg = RotationAdjust_deg;
            b.ElevationAdjust_deg = ElevationAdjust_deg;
            b.AzimuthAdjust_deg = AzimuthAdjust_deg;
            if (b.roomConfig != null && !RoomConfig.GetSuppressUpdates())
                b.roomConfig.RoomUpdated = ScreenAPI.FormatRunInfo(
                    "Rotations cloned.");
            return b;
        }

        public override string ToString()
        {
            // Starts with a CRLF and two tabs, so the rotations print on their own indented line
            // inside the config ToString output.
            return string.Format(
                            "\r\n\t\tRotation={0}deg Elevation={1}deg Azimuth={2}deg",
                                        RotationAdjust_deg, ElevationAdjust_deg, AzimuthAdjust_deg);
        }
    }

    /// <summary>
    /// Older room-level container holding screen size, golfer eye height, a latency value and one
    /// DeviceRoomConfigOld for each of four device slots. Its plain properties write no change
    /// notes.
    /// </summary>
    public class RoomConfigOld1
    {
        double _MessageTransferLatency_ms;
        double _ScreenWidth_m;
        double _ScreenHeight_m;
        double _GolferEyeHeight_m;

        /// <summary>
        /// Each slot stays null until set, and ToString needs all four to be non-null.
        /// </summary>
        DeviceRoomConfigOld _GC2Config;
        DeviceRoomConfigOld _GCQConfig;
        DeviceRoomConfigOld _GCHConfig;
        DeviceRoomConfigOld _GC3Config;

        /// <summary>
        /// The JsonProperty Order values from -9 to -2 set the serialized sequence of these members
        /// in their declared order.
        /// </summary>
        [JsonProperty(Order = -9)]
        public double MessageTransferLatency_ms
        {
            get
            {
                return _MessageTransferLatency_ms;
            }

            set
            {
                _MessageTransferLatency_ms = value;
            }
        }
        [JsonProperty(Order = -8)]
        public double ScreenWidth_m
        {
            get
            {
                return _ScreenWidth_m;
            }

            set
            {
                _ScreenWidth_m = value;
            }
        }
        [JsonProperty(Order = -7)]
        public double ScreenHeight_m
        {
            get
            {
                return _ScreenHeight_m;
            }

            set
            {
                _ScreenHeight_m = value;
            }
        }
        [JsonProperty(Order = -6)]
        public double GolferEyeHeight_m
        {
            get
            {
                return _GolferEyeHeight_m;
            }

            set
            {
                _GolferEyeHeight_m = value;
            }
        }
        [JsonProperty(Order = -5)]
        public DeviceRoomConfigOld GC2Config
        {
            get
            {
                return _GC2Config;
            }

            set
            {
                _GC2Config = value;
            }
        }
        [JsonProperty(Order = -4)]
        public DeviceRoomConfigOld GCQConfig
        {
            get
            {
                return _GCQConfig;
            }

            set
            {
                _GCQConfig = value;
            }
        }
        [JsonProperty(Order = -3)]
        public DeviceRoomConfigOld GCHConfig
        {
            get
            {
                return _GCHConfig;
            }

            set
            {
                _GCHConfig = value;
            }
        }
        [JsonProperty(Order = -2)]
        public DeviceRoomConfigOld GC3Config
        {
            get
            {
                return _GC3Config;
            }

            set
            {
                _GC3Config = value;
            }
        }

        /// <summary>
        /// Arguments run width m, height m, width ft, height ft, width in, height in, which is why
        /// the width line uses placeholders 1, 3 and 5 and the height line uses 2, 4 and 6.
        /// ToString(false) is called on all four device configs, so each must be non-null.
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                @"
	Message Transfer Latency: {0} ms

	Screen Width:	{1} m	{3} ft	{5} in
	Screen Height:	{2} m	{4} ft	{6} in

	Golfer Eye Height: {7} m	{8} ft	{9} in

	GC2 Config:	{10}

	GCQ Config:	{11}

	GCH Config: {12}

	GC3 Config: {13}
",
                MessageTransferLatency_ms,
                ScreenWidth_m, ScreenHeight_m,
                ScreenWidth_m * UnitConversion.FeetPerMeter, ScreenHeight_m * UnitConversion.FeetPerMeter,
                ScreenWidth_m * UnitConversion.InchesPerMeter, ScreenHeight_m * UnitConversion.InchesPerMeter,
                GolferEyeHeight_m, GolferEyeHeight_m * UnitConversion.FeetPerMeter, GolferEyeHeight_m * UnitConversion.InchesPerMeter,
                GC2Config.ToString(false),
                GCQConfig.ToString(false),
                GCHConfig.ToString(false),
                GC3Config.ToString(false));
        }
    }
}
