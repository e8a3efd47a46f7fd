    using Measurement;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Strings;

    namespace PRIBEVIO {
        /// <summary>
        /// A flat serialized form holding one latency and five named device entries. JsonProperty
        /// Order fixes the written property order, from -9 up to -1.
        /// </summary>
        public class RoomConfigOld2 {
            double _MessageTransferLatency_ms;
            /// <summary>
            /// Gets and Sets the Messsage Transfer Latency for communication
            /// from CW to RM, CW's DeviceAPI, for Newtonsoft.Json serialization
            /// </summary>
            [JsonProperty(Order = -9)]
            public double MessageTransferLatency_ms { get => _MessageTransferLatency_ms; set => _MessageTransferLatency_ms = value; }
            double _ScreenWidth_m;
            /// <summary>
            /// Gets and Sets the Screen Width in meters, for Newtonsoft.Json serialization
            /// </summary>
            [JsonProperty(Order = -8)]
            public double ScreenWidth_m { get => _ScreenWidth_m; set => _ScreenWidth_m = value; }
            double _ScreenHeight_m;
            /// <summary>
            /// Gets and Sets the Screen Height in meters, for Newtonsoft.Json serialization
            /// </summary>
            [JsonProperty(Order = -7)]
            public double ScreenHeight_m { get => _ScreenHeight_m; set => _ScreenHeight_m = value; }
            double _GolferEyeHeight_m;
            /// <summary>
            /// Gets and Sets the Golfer Eye Height in Meters for Newtonsoft.Json serialization
            /// </summary>
            [JsonProperty(Order = -6)]
            public double GolferEyeHeight_m { get => _GolferEyeHeight_m; set => _GolferEyeHeight_m = value; }

            DeviceRoomConfigOld _GC2Config;
            /// <summary>
            /// Gets and Sets room configuration info on Connect GC2, for Newtonsoft.Json serialization
            /// </summary>
            [JsonProperty(Order = -5)]
            public DeviceRoomConfigOld GC2Config { get => _GC2Config; set => _GC2Config = value; }

            DeviceRoomConfigOld _GCQConfig;
            /// <summary>
            /// Gets and Sets room configuration info on Connect GC Quad, for Newtonsoft.Json serialization
            /// </summary>
            [JsonProperty(Order = -4)]
            public DeviceRoomConfigOld GCQConfig { get => _GCQConfig; set => _GCQConfig = value; }

            DeviceRoomConfigOld _GCHConfig;
            /// <summary>
            /// Gets and Sets room configuration info on Connect GC Hawk, for Newtonsoft.Json serialization
            /// </summary>
            [JsonProperty(Order = -3)]
            public DeviceRoomConfigOld GCHConfig { get => _GCHConfig; set => _GCHConfig = value; }

            DeviceRoomConfigOld _GC3Config;
            /// <summary>
            /// Gets and Sets room configuration info on Connect GC3, for Newtonsoft.Json serialization
            /// </summary>
            [JsonProperty(Order = -2)]
            public DeviceRoomConfigOld GC3Config { get => _GC3Config; set => _GC3Config = value; }

            DeviceRoomConfigOld _FalconConfig;
            /// <summary>
            /// Gets and Sets room configuration info on Falcon, for Newtonsoft.Json serialization
            /// </summary>
            [JsonProperty(Order = -1)]
            public DeviceRoomConfigOld FalconConfig { get => _FalconConfig; set => _FalconConfig = value; }

            /// <summary>
            /// Gets a multi-line string representation of this object. The object
            /// contains many properties, each on a different line.
            /// </summary>
            /// <returns>A multi-line string representation of this object</returns>
            public override string ToString() {
                // The arguments fill the format string's placeholders by position. All five device
                // entries must be non-null, because ToString(false) is called on each.
                return string.Format(CultureInfo.CurrentCulture,
StringTable.GetString39(), 
    /* Room Settings */
    MessageTransferLatency_ms,
    ScreenWidth_m,
    ScreenHeight_m,
    ScreenWidth_m * UnitConversion.FeetPerMeter,
    ScreenHeight_m * UnitConversion.FeetPerMeter,
    ScreenWidth_m * UnitConversion.InchesPerMeter,
    ScreenHeight_m * UnitConversion.InchesPerMeter,
    GolferEyeHeight_m,
    GolferEyeHeight_m * UnitConversion.FeetPerMeter,
    GolferEyeHeight_m * UnitConversion.InchesPerMeter,
    GC2Config.ToString(false),
    GCQConfig.ToString(false),
    GCHConfig.ToString(false),
    GC3Config.ToString(false),
    FalconConfig.ToString(false) );
            }
        }

        /// <summary>
        /// Stores a set of information for describing the room in which the CW is being used. 
        /// Stores 4 actual room parameters and multiple device-room parameters, as well as Room
        /// Name and Comments for identification by users.
        /// 
        /// Room parameters include the ScreenWidth, ScreenHeight, GolferEyeHeight, and MessageTransferLatency.
        /// 
        /// Device-Room parameters are specific DeviceRoomConfig objects, which are associated with a particular
        /// ConnectionType.
        /// </summary>
        public class RoomConfig {
            /// <summary>
            /// Shared by every RoomConfig instance. While true, the latency, screen and eye-height
            /// setters leave RoomUpdated alone. The RoomName and RoomDescription setters and
            /// Update() never check it.
            /// </summary>
            static bool _SuppressUpdates;

            /// <summary>
            /// Gets whether updates of the RoomUpdated date are suppressed
            /// </summary>
            internal static bool GetSuppressUpdates() { return _SuppressUpdates; }

            /// <summary>
            /// Sets whether updates of the RoomUpdated date are suppressed
            /// </summary>
            internal static void SetSuppressUpdates(bool value) { _SuppressUpdates = value; }

            /// <summary>
            /// Creates a RoomConfig holding the default DeviceRoomConfig of each known device
            /// </summary>
            internal RoomConfig() {
                // Each default is keyed by its own DeviceName. Dictionary.Add throws
                // ArgumentException if two defaults share a name, and the constructor then fails.
                DeviceAPI.LogAlways(StringTable.GetString43(), false, false, false, StringTable.GetString6());
                DeviceRoomConfig drc = DeviceRoomConfig.GetDeviceRoomConfigDefaultGC2();
                Devices.Add(drc.DeviceName, drc);
                drc = DeviceRoomConfig.GetDeviceRoomConfigDefaultGCQuad();
                Devices.Add(drc.DeviceName, drc);
                drc = DeviceRoomConfig.GetDeviceRoomConfigDefaultGCHawk();
                Devices.Add(drc.DeviceName, drc);
                drc = DeviceRoomConfig.GetDeviceRoomConfigDefaultGC3();
                Devices.Add(drc.DeviceName, drc);
                drc = DeviceRoomConfig.GetDeviceRoomConfigDefaultFalcon();
                Devices.Add(drc.DeviceName, drc);
                drc = DeviceRoomConfig.GetDeviceRoomConfigDefaultQuadMAX();
                Devices.Add(drc.DeviceName, drc);
                drc = DeviceRoomConfig.GetDeviceRoomConfigDefaultLPi();
                Devices.Add(drc.DeviceName, drc);
                DeviceAPI.LogAlways(StringTable.GetString44(), false, false, false, StringTable.GetString6());
            }

            string _RoomName = StringTable.GetString40();
            /// <summary>
            /// Gets and Sets the name of this RoomConfig object. When shown in GS
            /// Browser for Room Configurations, this is the displayed value
            /// </summary>
            [JsonProperty(Order = -9)]
            public string RoomName {
                get { return _RoomName; }
                set {
                    // Once the name differs from the default name, setting a different value is
                    // logged and dropped. Only a change away from the default (or from null) is
                    // stored and recorded in RoomUpdated. Setting the same value passes both
                    // branches and changes nothing.
                    if (_RoomName != null && _RoomName != StringTable.GetString40() && _RoomName != value) {
                        // This is a RoomName CHANGE - not just the first assignment
                        DeviceAPI.LogAlways(string.Format(CultureInfo.CurrentCulture, StringTable.GetString45(), GetSuppressUpdates(), _RoomName, value), false, false, false, StringTable.GetString6());
                        // Returning here skips the assignment below, so a room that already has a
                        // non-default name keeps it.
                        return;
                    } else if (_RoomName != value) {
                        // This is the first assignment of a NEW room name
                        RoomUpdated = ScreenAPI.FormatRunInfo(StringTable.GetString46() + _RoomName + StringTable.GetString10() + value);
                    }
                    _RoomName = value;
                }
            }

            internal const int MaxDevices = 50;

            string _Description = StringTable.GetString41();

            /// <summary>
            /// Gets and Sets the RoomDescription for the GS Browser's Description column for this RoomConfig, 
            /// for Newtonsoft.Json serialization
            /// </summary>
            [JsonProperty(Order = -8)]
            public string RoomDescription { get => _Description; set { if (_Description != value) RoomUpdated = ScreenAPI.FormatRunInfo(StringTable.GetString47() + _Description + StringTable.GetString48() + value + StringTable.GetString49()); _Description = value; } }

            /// <summary>
            /// Stamped when each instance is built. Clone overwrites it with the source's value.
            /// </summary>
            string _Created = ScreenAPI.BuildRunInfo(StringTable.GetString42());
            /// <summary>
            /// Gets and Sets the Created date
            /// </summary>
            [JsonProperty(Order = -7)]
            public string RoomCreated { get => _Created; set => _Created = value; }

            string _Updated;
            /// <summary>
            /// Gets and Sets the Updated date
            /// </summary>
            [JsonProperty(Order = -6)]
            public string RoomUpdated { get => _Updated; set => _Updated = value; }

            /// <summary>
            /// Updates this room as being recently updated
            /// </summary>
            /// <param name="text">Text for the CWLog describing this event</param>
            public void Update(string text = "Update()") {
                // Always rewrites RoomUpdated; the suppress flag is not consulted.
                RoomUpdated = ScreenAPI.FormatRunInfo(text);
            }

            /// <summary>
            /// Stores the message transfer latency in milliseconds for each ConnectionType,
            /// which determines the "current position of the image".
            /// </summary>
            [JsonProperty(Order = -5)]
            internal double[] MessageTransferLatency = new double[] { 50, 50, 50, 50, 50 };

            /// <summary>
            /// Gets and Sets the message transfer latency in milliseconds for ConnectionType 0
            /// </summary>
            [JsonIgnore]
            public double MessageTransferLatency_ms {
                get { return MessageTransferLatency[0]; }
                // Index 0 only. The same 5e-05 tolerance decides whether RoomUpdated is rewritten,
                // and the value is always stored.
                set { if (!GetSuppressUpdates() && !ScreenAPI.IsNearZero(MessageTransferLatency[0] - value, 5e-05)) RoomUpdated = ScreenAPI.FormatRunInfo(StringTable.GetString50()); MessageTransferLatency[0] = value; }
            }
            /// <summary>
            /// Gets the message transfer latency in milliseconds for the ConnectionType of the passed device
            /// </summary>
            public double GetMessageTransferLatency(Device device) {
                return GetMessageTransferLatency(device.ConnectionType);
            }

            /// <summary>
            /// Gets the message transfer latency in milliseconds for the passed connectionType
            /// </summary>
            public double GetMessageTransferLatency(ConnectionType connectionType) {
                // The cast to uint turns a negative enum value into a large number, so one check
                // rejects both negative and too-large values. An out-of-range type is logged and
                // reads index 0 instead of throwing.
                uint ctind = (uint)connectionType;
                if (ctind >= 5u) {
                    DeviceAPI.LogAlways(string.Format(CultureInfo.CurrentCulture, StringTable.GetString51(), ctind), false, false, false, StringTable.GetString6());
                    ctind = 0;
                }
                return MessageTransferLatency[ctind];
            }

            /// <summary>
            /// Sets the MessageTransferLatency[connectionType] to the passed value 
            /// </summary>
            /// <param name="connectionType">The ConnectionType/DeviceType/DeviceTypeName index of the MessageTransferLatency[] array to set</param>
            /// <param name="ms">The value to place in the MessageTransferLatency[connectionType] array</param>
            /// <returns>Whether connectionType is a valid device type</returns>
            public bool SetMessageTransferLatency(ConnectionType connectionType, double ms) {
                uint ctind = (uint)connectionType;
                // Same range check as the getter, but here an out-of-range type is logged, the
                // array is left untouched and false is returned.
                if (ctind >= 5u) {
                    DeviceAPI.LogAlways(string.Format(CultureInfo.CurrentCulture, StringTable.GetString52(), ctind, ctind, ms), false, false, false, StringTable.GetString6());
                    return false;
                }
                // A change counts only if it is at least 5e-05 ms. For example, 50 → 50.00001 is
                // not recorded, while 50 → 60 is. The value is stored either way.
                if (!GetSuppressUpdates() && !ScreenAPI.IsNearZero(MessageTransferLatency[ctind] - ms, 5e-05)) RoomUpdated = ScreenAPI.FormatRunInfo(string.Format(CultureInfo.CurrentCulture, StringTable.GetString53(), connectionType, MessageTransferLatency[ctind], ms));
                MessageTransferLatency[ctind] = ms;
                return true;
            }

            /// <summary>
            /// The default is 16 ft (16 × 0.3048 = 4.8768 m). Changes under 5e-05 m are stored
            /// without touching RoomUpdated.
            /// </summary>
            double _ScreenWidth_m = 4.876799999999999;
            /// <summary>
            /// Gets and Sets the Screen Width in meters, for Newtonsoft.Json serialization
            /// </summary>
            [JsonProperty(Order = -4)]
            public double ScreenWidth_m { get => _ScreenWidth_m; set { if (!GetSuppressUpdates() && !ScreenAPI.IsNearZero(_ScreenWidth_m - value, 5e-05)) RoomUpdated = ScreenAPI.FormatRunInfo(string.Format(CultureInfo.CurrentCulture, StringTable.GetString54(), _ScreenWidth_m, value)); _ScreenWidth_m = value; } }

            /// <summary>
            /// The default is 9 ft (9 × 0.3048 = 2.7432 m).
            /// </summary>
            double _ScreenHeight_m = 2.7432;
            /// <summary>
            /// Gets and Sets the Screen Height in meters, for Newtonsoft.Json serialization
            /// </summary>
            [JsonProperty(Order = -3)]
            public double ScreenHeight_m { get => _ScreenHeight_m; set { if (!GetSuppressUpdates() && !ScreenAPI.IsNearZero(_ScreenHeight_m - value, 5e-05)) RoomUpdated = ScreenAPI.FormatRunInfo(string.Format(CultureInfo.CurrentCulture, StringTable.GetString55(), _ScreenHeight_m, value)); _ScreenHeight_m = value; } }

            /// <summary>
            /// Unlike width and height, the eye-height setter has no tolerance check. Every
            /// assignment while updates are not suppressed rewrites RoomUpdated, even with an
            /// unchanged value. The default is 5.5 ft (5.5 × 0.3048 = 1.6764 m).
            /// </summary>
            double _GolferEyeHeight_m = 1.6763999999999997;
            /// <summary>
            /// Gets and Sets the Golfer Eye Height in Meters for Newtonsoft.Json serialization
            /// </summary>
            [JsonProperty(Order = -2)]
            public double GolferEyeHeight_m { get => _GolferEyeHeight_m; set { if (!GetSuppressUpdates()) RoomUpdated = ScreenAPI.FormatRunInfo(string.Format(CultureInfo.CurrentCulture, StringTable.GetString56(), _GolferEyeHeight_m, value)); _GolferEyeHeight_m = value; } }

            /// <summary>
            /// Stores connection type info for each type of device connection, for Newtonsoft.Json serialization
            /// </summary>
            [JsonProperty(Order = -1)]
            internal Dictionary<string, DeviceRoomConfig> Devices = new Dictionary<string, DeviceRoomConfig>();

            /// <summary>
            /// Gets a DeviceRoomConfig information object describing the passed device name
            /// </summary>
            public DeviceRoomConfig GetDeviceRoomConfig(string name) {
                // Only the lookup key is normalized. Stored keys are DeviceName exactly as added,
                // so a lookup hits only if that DeviceName is already in normalized form. A miss
                // returns null, so the GC2Config … LPiConfig getters can return null.
                name = ScreenAPI.NormalizeDeviceName(name);
                if (Devices.TryGetValue(name, out DeviceRoomConfig drc)) return drc;
                return null;
            }

            /// <summary>
            /// Sets the deviceRoomConfig object in this RoomConfig if name does not exist, 
            /// otherwise modifies the existing device with the name values from deviceRoomConfig
            /// </summary>
            /// <param name="deviceRoomConfig">DeviceRoomConfig to set</param>
            public void SetDeviceRoomConfig(DeviceRoomConfig deviceRoomConfig) {
                // deviceRoomConfig must not be null; its DeviceName is read without a check, and
                // it is used as the key without normalization.
                string name = deviceRoomConfig.DeviceName;
                if (Devices.ContainsKey(name)) {
                    DeviceAPI.LogAlways(StringTable.GetString57() + name + StringTable.GetString58(), false, false, false, StringTable.GetString6());
                    // Updates the stored object in place, so existing references to it see the new
                    // values.
                    Devices[name].Set(deviceRoomConfig);
                } else {
                    DeviceAPI.LogAlways(StringTable.GetString59() + name + StringTable.GetString60(), false, false, false, StringTable.GetString6());
                    // Stores a copy, so later changes to the caller's object do not reach this
                    // room.
                    Devices.Add(name, new DeviceRoomConfig(deviceRoomConfig));
                }
            }

            /// <summary>
            /// Removes the existing DeviceRoomConfig object in this RoomConfig with the same DeviceName as the
            /// passed DeviceRoomConfig - if no device with that name exists, returns false
            /// </summary>
            /// <param name="deviceRoomConfig">DeviceRoomConfig whose DeviceName is removed from this RoomConfig</param>
            /// <returns>Whether there was an existing DeviceRoomConfig in this RoomConfig object with a DeviceName matching the
            /// DeviceName of the passed DeviceRoomConfig</returns>
            public bool RemoveDeviceRoomConfig(DeviceRoomConfig deviceRoomConfig) {
                // A null argument is logged and treated as "not found".
                if (deviceRoomConfig == null) {
                    DeviceAPI.LogAlways(StringTable.GetString61(), false, false, false, StringTable.GetString6());
                    return false;
                }
                return RemoveDeviceRoomConfig(deviceRoomConfig.DeviceName);
            }
            /// <summary>
            /// Removes the existing DeviceRoomConfig object in this RoomConfig with the same DeviceName as the
            /// passed name
            /// </summary>
            /// <param name="name">DeviceName in this RoomConfig to remove</param>
            /// <returns>Whether there was an existing DeviceRoomConfig in this RoomConfig object with a DeviceName matching the
            /// passed name</returns>
            public bool RemoveDeviceRoomConfig(string name) {
                if (name == null) {
                    DeviceAPI.LogAlways(StringTable.GetString62(), false, false, false, StringTable.GetString6());
                    return false;
                }
                // Dictionary.Remove matches the exact key; the name is not normalized first.
                bool foundExisting = Devices.Remove(name);
                if (foundExisting) {
                    DeviceAPI.LogAlways(StringTable.GetString63() + name + StringTable.GetString64(), false, false, false, StringTable.GetString6());
                    return foundExisting;
                }
                // A miss is logged for every name except this one, whose removal stays silent when
                // absent.
                if (name != StringTable.GetString65()) DeviceAPI.LogAlways(StringTable.GetString63() + name + StringTable.GetString66(), false, false, false, StringTable.GetString6());
                return foundExisting;
            }

            /// <summary>
            /// Gets room configuration info on Connect GC2
            /// </summary>
            [JsonIgnore]
            public DeviceRoomConfig GC2Config { get => GetDeviceRoomConfig(StringTable.GetString21()); }

            /// <summary>
            /// Gets room configuration info on Connect GC Quad
            /// </summary>
            [JsonIgnore]
            public DeviceRoomConfig GCQConfig { get => GetDeviceRoomConfig(StringTable.GetString23()); }

            /// <summary>
            /// Gets room configuration info on Connect GC Hawk
            /// </summary>
            [JsonIgnore]
            public DeviceRoomConfig GCHConfig { get => GetDeviceRoomConfig(StringTable.GetString24()); }

            /// <summary>
            /// Gets room configuration info on Connect GC3
            /// </summary>
            [JsonIgnore]
            public DeviceRoomConfig GC3Config { get => GetDeviceRoomConfig(StringTable.GetString25()); }

            /// <summary>
            /// Gets room configuration info on Falcon
            /// </summary>
            [JsonIgnore]
            public DeviceRoomConfig FalconConfig { get => GetDeviceRoomConfig(StringTable.GetString26()); }

            /// <summary>
            /// Gets room configuration info on QuadMAX
            /// </summary>
            [JsonIgnore]
            public DeviceRoomConfig QuadMAXConfig { get => GetDeviceRoomConfig(StringTable.GetString27()); }

            /// <summary>
            /// Gets room configuration info on LPi
            /// </summary>
            [JsonIgnore]
            public DeviceRoomConfig LPiConfig { get => GetDeviceRoomConfig(StringTable.GetString28()); }

            /// <summary>
            /// Creates a new room configuration dictionary holding only the internal default RoomConfig
            /// </summary>
            internal static RoomConfigDictionary CreateDefaultRoomDictionary() {
                DeviceAPI.LogAlways(StringTable.GetString67(), false, false, false, StringTable.GetString6());
                RoomConfigDictionary rcd = new RoomConfigDictionary();
                RoomConfig defaultRoomConfig = GetRoomConfigInternalDefault();
                DeviceAPI.LogAlways(string.Format(CultureInfo.CurrentCulture, StringTable.GetString68(), defaultRoomConfig.RoomName, defaultRoomConfig), false, false, false, StringTable.GetString6());
                // Rooms is keyed by RoomName. Add throws if a room with that name is already
                // present, which cannot happen on this new dictionary.
                rcd.Rooms.Add(defaultRoomConfig.RoomName, defaultRoomConfig);
                DeviceAPI.LogAlways(StringTable.GetString69(), false, false, false, StringTable.GetString6());
                return rcd;
            }

            public static RoomConfig GetRoomConfigInternalDefault() {
                DeviceAPI.LogAlways(StringTable.GetString70(), false, false, false, StringTable.GetString6());
                RoomConfig defaultRoomConfig = new RoomConfig();
                DeviceAPI.LogAlways(StringTable.GetString71(), false, false, false, StringTable.GetString6());
                return defaultRoomConfig;
            }

            /// <summary>
            /// Makes a a new RoomConfig object containing the same properties as this RoomConfig object
            /// </summary>
            /// <returns>The new RoomConfig object</returns>
            internal RoomConfig Clone() {
                // The new RoomConfig runs the constructor, which builds and logs the seven default
                // devices. DeepCopyTo then replaces that whole dictionary.
                return DeepCopyTo(new RoomConfig());
            }

            /// <summary>
            /// Writes the backing fields directly, so none of the property setters run. That means
            /// no RoomName refusal, no suppress check and no per-field RoomUpdated entries, and
            /// dest may be any existing room.
            /// </summary>
            public RoomConfig DeepCopyTo(RoomConfig dest) {
                dest._RoomName = _RoomName;
                dest._Description = _Description;
                dest._Created = _Created;
                dest._Updated = _Updated;
                // Copies by the source's length into dest's array. Both arrays are created with 5
                // entries, so dest must not hold a shorter array.
                for (int dtype = 0; dtype < MessageTransferLatency.Length; dtype++) dest.MessageTransferLatency[dtype] = MessageTransferLatency[dtype];
                dest._ScreenWidth_m = _ScreenWidth_m; dest._ScreenHeight_m = _ScreenHeight_m;
                dest._GolferEyeHeight_m = _GolferEyeHeight_m;
                // A fresh dictionary of deep copies, so edits to dest's devices never reach this
                // room's devices, and the reverse.
                dest.Devices = new Dictionary<string, DeviceRoomConfig>();
                foreach (KeyValuePair<string, DeviceRoomConfig> device in Devices) {
                    DeviceRoomConfig newDevice = device.Value.DeepCopy();
                    // The copied rotation objects still point at this room until re-pointed here,
                    // so each copy refers to the room that holds it.
                    newDevice.RightHandRotation_deg.roomConfig = dest;
                    newDevice.LeftHandRotation_deg.roomConfig = dest;
                    dest.Devices.Add(device.Key, newDevice);
                }
                // Runs after _Updated was copied, so the copy always ends with this copy record as
                // its RoomUpdated. The flag is not checked.
                dest.RoomUpdated = ScreenAPI.FormatRunInfo(StringTable.GetString72());
                return dest;
            }

            /// <summary>
            /// Copies a RoomConfig object from the RoomConfigDictionary to a new RoomConfigDictionary
            /// object. This is done in order to prevent the GCDevice and other RoomConfig objects
            /// derived from the return RoomConfigDictionary from changing if the original RoomConfig
            /// from the original RoomConfigDictionary is modified.
            /// </summary>
            internal static RoomConfigDictionary CloneRooms(RoomConfigDictionary rCD) {
                RoomConfigDictionary rCD_Copy = new RoomConfigDictionary();
                // Keys are copied unchanged and each room is cloned, so editing the copy never
                // changes the source dictionary.
                foreach (KeyValuePair<string, RoomConfig> room in rCD.Rooms) {
                    DeviceAPI.LogAlways(StringTable.GetString73() + room.Key, false, false, false, StringTable.GetString6());
                    rCD_Copy.Rooms.Add(room.Key, room.Value.Clone());
                }
                return rCD_Copy;
            }
            /// <summary>
            /// Gets a multi-line string representation of this object. The object
            /// contains many properties, each on a different line.
            /// </summary>
            /// <returns>A multi-line string representation of this object</returns>
            public override string ToString() {
                string latencys = StringTable.GetString74();
                // Five entries, matching the array length and the 0–4 range accepted by
                // Get/SetMessageTransferLatency.
                for (int i = 0; i < 5; i++) {
                    ConnectionType ct = (ConnectionType)i;
                    latencys += string.Format(CultureInfo.CurrentCulture, StringTable.GetString75(), ct, MessageTransferLatency[i]);
                }
                // The arguments fill the format string's placeholders by position, so reordering
                // them changes the output. Device configs that were removed print as empty.
                return string.Format(CultureInfo.CurrentCulture,
StringTable.GetString76(),

    /* Description Settings */
    RoomName,
    RoomDescription,
    RoomCreated,
    RoomUpdated,

    /* Room Settings */
    latencys,
    ScreenWidth_m,
    ScreenHeight_m,
    ScreenWidth_m * UnitConversion.FeetPerMeter,
    ScreenHeight_m * UnitConversion.FeetPerMeter,
    ScreenWidth_m * UnitConversion.InchesPerMeter,
    ScreenHeight_m * UnitConversion.InchesPerMeter,
    GolferEyeHeight_m,
    GolferEyeHeight_m * UnitConversion.FeetPerMeter,
    GolferEyeHeight_m * UnitConversion.InchesPerMeter,
    GC2Config,
    GCQConfig,
    GCHConfig,
    GC3Config,
    FalconConfig,
    QuadMAXConfig,
    LPiConfig);
            }

            /// <summary>
            /// Gets an old RoomConfigOld1 object holding the values of this RoomConfig
            /// </summary>
            public RoomConfigOld1 GetRoomConfigOld1() {
                // Carries only latency index 0 and the GC2, GCQuad, GCHawk and GC3 entries. Each
                // of those four devices must be present, since a missing one yields null here.
                return new RoomConfigOld1() {
                    MessageTransferLatency_ms = MessageTransferLatency_ms,
                    ScreenWidth_m = ScreenWidth_m,
                    ScreenHeight_m = ScreenHeight_m,
                    GolferEyeHeight_m = GolferEyeHeight_m,
                    GC2Config = GC2Config.GetDeviceRoomConfigOld(),
                    GCQConfig = GCQConfig.GetDeviceRoomConfigOld(),
                    GCHConfig = GCHConfig.GetDeviceRoomConfigOld(),
                    GC3Config = GC3Config.GetDeviceRoomConfigOld()
                };
            }

            /// <summary>
            /// Gets an old RoomConfigOld2 object holding the values of this RoomConfig
            /// </summary>
            public RoomConfigOld2 GetRoomConfigOld2() {
                // As above, plus the Falcon entry. QuadMAX, LPi and latency indices 1–4 are not
                // carried.
                return new RoomConfigOld2() {
                    MessageTransferLatency_ms = MessageTransferLatency_ms,
                    ScreenWidth_m = ScreenWidth_m,
                    ScreenHeight_m = ScreenHeight_m,
                    GolferEyeHeight_m = GolferEyeHeight_m,
                    GC2Config = GC2Config.GetDeviceRoomConfigOld(),
                    GCQConfig = GCQConfig.GetDeviceRoomConfigOld(),
                    GCHConfig = GCHConfig.GetDeviceRoomConfigOld(),
                    GC3Config = GC3Config.GetDeviceRoomConfigOld(),
                    FalconConfig = FalconConfig.GetDeviceRoomConfigOld()
                };
            }

            /// <summary>
            /// Loads from an old RoomConfigOld1 object
            /// </summary>
            /// <param name="rOld"></param>
            public void FillFromRoomConfigOld1(RoomConfigOld1 rOld) {
                // These go through the setters, so each may rewrite RoomUpdated unless updates are
                // suppressed, and only latency index 0 is set.
                MessageTransferLatency_ms = rOld.MessageTransferLatency_ms;
                ScreenWidth_m = rOld.ScreenWidth_m;
                ScreenHeight_m = rOld.ScreenHeight_m;
                GolferEyeHeight_m = rOld.GolferEyeHeight_m;

                // Fills the existing device entries in place, so those devices must already be
                // present in this room. Entries for other devices are left as they are.
                GC2Config.FillFromOld(rOld.GC2Config);
                GCQConfig.FillFromOld(rOld.GCQConfig);
                GCHConfig.FillFromOld(rOld.GCHConfig);
                GC3Config.FillFromOld(rOld.GC3Config);
            }

            /// <summary>
            /// Loads from an old RoomConfigOld2 object
            /// </summary>
            /// <param name="rOld"></param>
            public void FillFromRoomConfigOld2(RoomConfigOld2 rOld) {
                // Same path as FillFromRoomConfigOld1, with the setters recording changes unless
                // suppressed.
                MessageTransferLatency_ms = rOld.MessageTransferLatency_ms;
                ScreenWidth_m = rOld.ScreenWidth_m;
                ScreenHeight_m = rOld.ScreenHeight_m;
                GolferEyeHeight_m = rOld.GolferEyeHeight_m;

                GC2Config.FillFromOld(rOld.GC2Config);
                GCQConfig.FillFromOld(rOld.GCQConfig);
                GCHConfig.FillFromOld(rOld.GCHConfig);
                GC3Config.FillFromOld(rOld.GC3Config);
                // The only extra step over the Old1 form. QuadMAX and LPi keep their current
                // values.
                FalconConfig.FillFromOld(rOld.FalconConfig);
            }
        }

        /// <summary>
        /// Stores a collection of RoomConfig objects which define the room in
        /// which CW is being used, as well as metadata on when and who
        /// created these RoomConfigs
        /// </summary>
        public class RoomConfigDictionary {
            /// <summary>
            /// Gets and store the dictionary of RoomConfigs along with their
            /// DB info, where the key is the RoomName of the RoomConfig type
            /// </summary>
            public Dictionary<string/*RoomName*/, RoomConfig> Rooms = new Dictionary<string, RoomConfig>();

            /// <summary>
            /// Gets a multi-line string representation of this object. The object
            /// contains many properties, each on a different line.
            /// </summary>
            /// <returns>A multi-line string representation of this object</returns>
            public override string ToString() {
                // Both the key and RoomName are printed. The key is fixed when the room is added,
                // while RoomName is read from the room itself.
                string str = string.Format(CultureInfo.CurrentCulture, StringTable.GetString77(), Rooms.Count);
                foreach (KeyValuePair<string, RoomConfig> room in Rooms) {
                    str += string.Format(CultureInfo.CurrentCulture, StringTable.GetString78(), room.Value.RoomName, room.Key, room.Value);
                }
                return str;
            }
        }
    }
