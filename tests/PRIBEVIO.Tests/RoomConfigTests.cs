/*
 * xUnit tests for the room and device configs, the rotations, the owned vectors and ImpactArgs.
 * Logged captures whatever the library writes through Trace while an action runs. Values flattens
 * a device config's type, name, offsets and rotations to one string, so configs can be compared by
 * content. Devices lists a room's seven device configs in DeviceInfo.DeviceTypes order, with
 * removed ones as null. Every test that turns on a static suppress switch turns it off again in a
 * finally block, so later tests still see stamps.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PRIBEVIO.ScreenAPIMath;
using Strings;
using Xunit;

namespace PRIBEVIO.Tests
{
    // One class: the suppress switches and the trace listeners are static, so these tests run one at a time.
    public class RoomConfigTests
    {
        /// <summary>
        /// Fixes the thread culture so the numbers in reports and run info lines use a '.' decimal
        /// point and match the expected strings and patterns.
        /// </summary>
        public RoomConfigTests()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// DeviceAPI.LogAlways writes through Trace.WriteLine, so a listener added here catches the
        /// library's log text. It is removed in finally even if the action throws, so the global
        /// Trace.Listeners collection does not grow across tests.
        /// </summary>
        static string Logged(Action action)
        {
            StringWriter log = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(log);
            Trace.Listeners.Add(listener);
            try { action(); } finally { Trace.Listeners.Remove(listener); }
            return log.ToString();
        }

        /// <summary>
        /// Vectors and rotations enter the string through their ToString, so two configs match on
        /// content even when they are different instances. Hit zone values are left out, so tests
        /// check those on their own.
        /// </summary>
        static string Values(DeviceRoomConfig d)
        {
            return $"{d.DeviceType} {d.DeviceName} {d.RightHandRoomOffset_m} {d.LeftHandRoomOffset_m} {d.RightTeeOffset_m} {d.LeftTeeOffset_m} {d.RightHandRotation_deg} {d.LeftHandRotation_deg}";
        }

        static DeviceRoomConfig[] Devices(RoomConfig room)
        {
            return new[] { room.GC2Config, room.GCQConfig, room.GCHConfig, room.GC3Config, room.FalconConfig, room.QuadMAXConfig, room.LPiConfig };
        }

        /// <summary>
        /// Checks the defaults, the device lookup and the default room dictionary.
        /// </summary>
        [Fact]
        public void DefaultRoomHoldsTheDefaultSettingsAndDevices()
        {
            RoomConfig room = RoomConfig.GetRoomConfigInternalDefault();

            Assert.False(string.IsNullOrEmpty(room.RoomName));
            Assert.False(string.IsNullOrEmpty(room.RoomDescription));
            Assert.Contains(Environment.MachineName, room.RoomCreated);
            // The last argument is a precision, so the values only need to agree to 9 decimal
            // places.
            Assert.Equal(4.8768, room.ScreenWidth_m, 9);
            Assert.Equal(2.7432, room.ScreenHeight_m, 9);
            Assert.Equal(1.6764, room.GolferEyeHeight_m, 9);
            // Each of the five ConnectionType values starts at 50 ms.
            Assert.All(Enum.GetValues(typeof(ConnectionType)).Cast<ConnectionType>(), ct => Assert.Equal(50, room.GetMessageTransferLatency(ct)));
            DeviceRoomConfig[] defaults =
            {
                DeviceRoomConfig.GetDeviceRoomConfigDefaultGC2(), DeviceRoomConfig.GetDeviceRoomConfigDefaultGCQuad(),
                DeviceRoomConfig.GetDeviceRoomConfigDefaultGCHawk(), DeviceRoomConfig.GetDeviceRoomConfigDefaultGC3(),
                DeviceRoomConfig.GetDeviceRoomConfigDefaultFalcon(), DeviceRoomConfig.GetDeviceRoomConfigDefaultQuadMAX(),
                DeviceRoomConfig.GetDeviceRoomConfigDefaultLPi(),
            };
            Assert.Equal(defaults.Select(Values), Devices(room).Select(Values));
            // The seven device configs come in the same order as the DeviceTypes members, each
            // holding its own type.
            Assert.Equal(Enum.GetValues(typeof(DeviceInfo.DeviceTypes)).Cast<DeviceInfo.DeviceTypes>(), Devices(room).Select(d => d.DeviceType));
            // The expected text carries the full double digits that ToString gives, so the check
            // is exact.
            Assert.Equal("(0.4572, 0, -3.3527999999999993)", room.GC2Config.RightHandRoomOffset_m.ToString());
            // Lookup by name ignores case, and a name matching no device gives null.
            Assert.Same(room.GCQConfig, room.GetDeviceRoomConfig("gcquad"));
            Assert.Null(room.GetDeviceRoomConfig("GC4"));

            RoomConfigDictionary rooms = RoomConfig.CreateDefaultRoomDictionary();
            // The default dictionary holds exactly one room, keyed by that room's name.
            Assert.Equal(room.RoomName, rooms.Rooms.Single().Key);
            Assert.Equal(room.RoomName, rooms.Rooms.Single().Value.RoomName);
        }

        [Fact]
        public void RoomSettingChangesStampRoomUpdated()
        {
            RoomConfig room = RoomConfig.GetRoomConfigInternalDefault();
            Action[] changes =
            {
                () => room.ScreenWidth_m = 5.5, () => room.ScreenHeight_m = 3, () => room.GolferEyeHeight_m = 1.8,
                () => room.RoomDescription = "Bay 2", () => room.MessageTransferLatency_ms = 80,
            };
            // RoomUpdated is cleared before each change, so a non-null stamp afterwards can only
            // come from that change; the user name is in it because the run info line includes it.
            foreach (Action change in changes)
            {
                room.RoomUpdated = null;
                change();
                Assert.Contains(Environment.UserName, room.RoomUpdated);
            }
            // Update stamps a run info line that ends with the given text.
            room.Update("Projector moved");
            Assert.EndsWith("Projector moved", room.RoomUpdated);
            Assert.Equal(new[] { 5.5, 3, 1.8, 80 }, new[] { room.ScreenWidth_m, room.ScreenHeight_m, room.GolferEyeHeight_m, room.MessageTransferLatency_ms });
            Assert.Equal("Bay 2", room.RoomDescription);
        }

        [Fact]
        public void SmallOrSuppressedChangesAndRenamesLeaveRoomUpdated()
        {
            RoomConfig room = RoomConfig.GetRoomConfigInternalDefault();
            room.RoomUpdated = null;
            // A change of 4e-05 is below the tolerance, so none of these four writes stamps
            // RoomUpdated.
            room.ScreenWidth_m += 4e-05;
            room.ScreenHeight_m -= 4e-05;
            room.MessageTransferLatency_ms += 4e-05;
            room.SetMessageTransferLatency(ConnectionType.GC3, 50.00004);
            Assert.Null(room.RoomUpdated);

            // With room updates suppressed the values still change, but no stamp is written.
            RoomConfig.SetSuppressUpdates(true);
            try
            {
                room.ScreenWidth_m = 6;
                room.GolferEyeHeight_m = 2;
                room.SetMessageTransferLatency(ConnectionType.GC3, 70);
            }
            finally
            {
                RoomConfig.SetSuppressUpdates(false);
            }
            Assert.Null(room.RoomUpdated);
            Assert.Equal(6, room.ScreenWidth_m);
            Assert.Equal(70, room.GetMessageTransferLatency(ConnectionType.GC3));

            // A rename away from the default name stamps the room and survives a JSON round trip.
            room.RoomName = "Bay 1";
            Assert.Equal("Bay 1", room.RoomName);
            Assert.NotNull(room.RoomUpdated);
            Assert.Equal("Bay 1", JsonConvert.DeserializeObject<RoomConfig>(JsonConvert.SerializeObject(room)).RoomName);
            room.RoomUpdated = null;
            // The next rename is not applied: the name and RoomUpdated stay as they were, and the
            // rejected name appears in the log.
            string log = Logged(() => room.RoomName = "Bay 2");
            Assert.Equal("Bay 1", room.RoomName);
            Assert.Null(room.RoomUpdated);
            Assert.Contains("Bay 2", log);
        }

        [Fact]
        public void LatencyIsKeptPerConnectionType()
        {
            RoomConfig room = RoomConfig.GetRoomConfigInternalDefault();
            room.RoomUpdated = null;

            // The setter answers true when it stores the value, and a Device resolves to the slot
            // of its ConnectionType.
            Assert.True(room.SetMessageTransferLatency(ConnectionType.GC3, 75));
            Assert.NotNull(room.RoomUpdated);
            Assert.Equal(75, room.GetMessageTransferLatency(new Device { ConnectionType = ConnectionType.GC3 }));
            // The array is indexed by ConnectionType, so the GC3 value 75 sits at index 3.
            Assert.Equal(new double[] { 50, 50, 50, 75, 50 }, room.MessageTransferLatency);
        }

        [Fact]
        public void InvalidConnectionTypeIndexSetsNothingAndGetsIndexZero()
        {
            RoomConfig room = RoomConfig.GetRoomConfigInternalDefault();
            // MessageTransferLatency_ms writes index 0, as the array check below shows.
            room.MessageTransferLatency_ms = 30;
            room.RoomUpdated = null;

            // Index 5 is past the five ConnectionType members, so nothing is stored, false is
            // returned and no stamp is made.
            Assert.False(room.SetMessageTransferLatency((ConnectionType)5, 99));
            Assert.Equal(new double[] { 30, 50, 50, 50, 50 }, room.MessageTransferLatency);
            Assert.Null(room.RoomUpdated);
            double ms = 0;
            // Reading index 7 logs the bad index and falls back to index 0, giving 30.
            string log = Logged(() => ms = room.GetMessageTransferLatency((ConnectionType)7));
            Assert.Equal(30, ms);
            Assert.Contains("7", log);
        }

        [Fact]
        public void SetDeviceRoomConfigAddsACopyOrUpdatesTheNamedDevice()
        {
            RoomConfig room = RoomConfig.GetRoomConfigInternalDefault();
            DeviceRoomConfig bay = new DeviceRoomConfig(DeviceInfo.DeviceTypes.GC3, "Bay GC3");

            // A device whose name is new is added as a copy, so later edits to bay do not reach
            // the room.
            room.SetDeviceRoomConfig(bay);
            DeviceRoomConfig added = room.GetDeviceRoomConfig("Bay GC3");
            Assert.NotSame(bay, added);
            Assert.Equal(DeviceInfo.DeviceTypes.GC3, added.DeviceType);

            bay.DeviceHitZoneWidth_p = 640;
            Assert.Equal(0, added.DeviceHitZoneWidth_p);
            // Passing the same name again copies the values into the device already held, keeping
            // that instance.
            room.SetDeviceRoomConfig(bay);
            Assert.Same(added, room.GetDeviceRoomConfig("Bay GC3"));
            Assert.Equal(640, added.DeviceHitZoneWidth_p);
        }

        [Fact]
        public void RemoveDeviceRoomConfigAnswersWhetherItWasThere()
        {
            RoomConfig room = RoomConfig.GetRoomConfigInternalDefault();

            // Removing by instance clears the matching property; a later removal of the same name
            // answers false.
            Assert.True(room.RemoveDeviceRoomConfig(room.GC2Config));
            Assert.Null(room.GC2Config);
            Assert.False(room.RemoveDeviceRoomConfig("GC2"));
            Assert.True(room.RemoveDeviceRoomConfig("LPi"));
            Assert.Null(room.LPiConfig);

            // Null by instance or by name answers false and writes a different log message for
            // each.
            string log = Logged(() =>
            {
                Assert.False(room.RemoveDeviceRoomConfig((DeviceRoomConfig)null));
                Assert.False(room.RemoveDeviceRoomConfig((string)null));
            });
            Assert.Contains(StringTable.GetString61(), log);
            Assert.Contains(StringTable.GetString62(), log);
            // Two of the seven devices were removed, leaving five.
            Assert.Equal(5, Devices(room).Count(d => d != null));
        }

        [Fact]
        public void DeviceChangesStampDeviceUpdated()
        {
            DeviceRoomConfig device = new DeviceRoomConfig(DeviceInfo.DeviceTypes.GCQuad, "Bay Quad");
            // Each change goes through a different path: a whole-vector set, a scalar set, a
            // rotation set, and a write into a vector the device owns.
            Action[] changes =
            {
                () => device.RightHandRoomOffset_m = new Vector(0.5, 0, -3),
                () => device.RightDeviceHitZoneOffset_m = new Vector(-0.5, 0, -0.25),
                () => device.DeviceHitZoneWidth_m = 0.4,
                () => device.LeftHandRotation_deg = new DeviceRoomRotations { AzimuthAdjust_deg = 2 },
                () => device.LeftHandRoomOffset_m.Y = 0.1,
            };
            foreach (Action change in changes)
            {
                device.DeviceUpdated = null;
                change();
                Assert.NotNull(device.DeviceUpdated);
            }
            // The last change came through the owned vector, so the stamp ends with the vector's
            // change text.
            Assert.EndsWith(StringTable.GetString2(), device.DeviceUpdated);
            // The tee offset is the room offset plus the hit zone offset: (0.5, 0, -3) + (-0.5, 0,
            // -0.25) = (0, 0, -3.25).
            Assert.Equal("(0, 0, -3.25)", device.RightTeeOffset_m.ToString());
            Assert.Equal(2, device.LeftHandRotation_deg.AzimuthAdjust_deg);

            // Device suppression also covers writes through owned vectors, since Vector checks the
            // same switch.
            DeviceRoomConfig.SetSuppressUpdates(true);
            try
            {
                device.DeviceUpdated = null;
                device.RightHandRoomOffset_m.X = 0.6;
                device.DeviceHitZoneHeight_p = 480;
            }
            finally
            {
                DeviceRoomConfig.SetSuppressUpdates(false);
            }
            Assert.Null(device.DeviceUpdated);
            Assert.Equal(0.6, device.RightHandRoomOffset_m.X);
        }

        [Fact]
        public void HandRoomOffsetsKeepZNotAboveZeroAndTypeAndNameStay()
        {
            DeviceRoomConfig device = new DeviceRoomConfig(DeviceInfo.DeviceTypes.GCQuad, "Bay Quad");

            // A Z of 3 comes back as -3, and a Z of -3 stays -3.
            device.RightHandRoomOffset_m = new Vector(1, 2, 3);
            device.LeftHandRoomOffset_m = new Vector(-1, 2, -3);
            Assert.Equal(-3, device.RightHandRoomOffset_m.Z);
            Assert.Equal(-3, device.LeftHandRoomOffset_m.Z);

            // Type and name are fixed once the device is built, so these writes are not applied.
            device.DeviceType = DeviceInfo.DeviceTypes.GC2;
            device.DeviceName = "Bay GC2";
            Assert.Equal(DeviceInfo.DeviceTypes.GCQuad, device.DeviceType);
            Assert.Equal("Bay Quad", device.DeviceName);
        }

        [Fact]
        public void SetCopiesValuesAndThrowsForAnotherDevice()
        {
            DeviceRoomConfig source = DeviceRoomConfig.GetDeviceRoomConfigDefaultGC3();
            source.RightHandRotation_deg.RotationAdjust_deg = 1.5;
            source.DeviceHitZoneWidth_p = 640;
            DeviceRoomConfig target = new DeviceRoomConfig(DeviceInfo.DeviceTypes.GC3, "GC3");

            // Set copies values between devices only when type and name both match; otherwise it
            // throws and leaves the target's name as it was.
            target.Set(source);
            Assert.Equal(Values(source), Values(target));
            Assert.Equal(640, target.DeviceHitZoneWidth_p);
            Assert.Throws<Exception>(() => target.Set(DeviceRoomConfig.GetDeviceRoomConfigDefaultGC2()));
            Assert.Throws<Exception>(() => target.Set(new DeviceRoomConfig(DeviceInfo.DeviceTypes.GC3, "Bay GC3")));
            Assert.Equal("GC3", target.DeviceName);

            // DeepCopy gives the copy its own vectors and rotations, so writes to the copy leave
            // the source unchanged.
            DeviceRoomConfig copy = source.DeepCopy();
            Assert.Equal(Values(source), Values(copy));
            copy.RightHandRoomOffset_m.X = 9;
            copy.RightHandRotation_deg.RotationAdjust_deg = 3;
            Assert.Equal(0.49529999999999996, source.RightHandRoomOffset_m.X);
            Assert.Equal(1.5, source.RightHandRotation_deg.RotationAdjust_deg);
        }

        [Fact]
        public void RotationsAdjustAndIgnoreChangesUnder5e05()
        {
            // Each write moves a value by 4e-05, which is under the 5e-05 threshold, so the first
            // values stay.
            DeviceRoomRotations rotations = new DeviceRoomRotations { RotationAdjust_deg = 1.5, ElevationAdjust_deg = 2, AzimuthAdjust_deg = -3 };
            rotations.RotationAdjust_deg = 1.50004;
            rotations.ElevationAdjust_deg = 1.99996;
            rotations.AzimuthAdjust_deg = -3.00004;
            Assert.Equal(new[] { 1.5, 2, -3 }, new[] { rotations.RotationAdjust_deg, rotations.ElevationAdjust_deg, rotations.AzimuthAdjust_deg });

            // Clone and CopyFrom give the same text, and the clone is a separate object.
            DeviceRoomRotations clone = rotations.Clone();
            DeviceRoomRotations copy = new DeviceRoomRotations().CopyFrom(rotations);
            Assert.Equal(rotations.ToString(), clone.ToString());
            Assert.Equal(rotations.ToString(), copy.ToString());
            clone.AzimuthAdjust_deg = 4;
            Assert.Equal(-3, rotations.AzimuthAdjust_deg);
        }

        [Fact]
        public void RotationChangeInACopiedRoomStampsThatRoomUnlessSuppressed()
        {
            RoomConfig source = RoomConfig.GetRoomConfigInternalDefault();
            RoomConfig copy = source.Clone();
            source.RoomUpdated = null;
            copy.RoomUpdated = null;

            // A rotation inside a copied room's device reaches that room's RoomUpdated, but room
            // suppression blocks it.
            RoomConfig.SetSuppressUpdates(true);
            try { copy.GC2Config.RightHandRotation_deg.ElevationAdjust_deg = 1; } finally { RoomConfig.SetSuppressUpdates(false); }
            Assert.Null(copy.RoomUpdated);

            copy.GC2Config.RightHandRotation_deg.AzimuthAdjust_deg = 2;
            // The stamp lands on the copy only; the source's devices are separate objects, so its
            // stamp stays null.
            Assert.EndsWith(StringTable.GetString34(), copy.RoomUpdated);
            Assert.Null(source.RoomUpdated);
        }

        [Fact]
        public void CopiesAreIndependentOfTheSource()
        {
            RoomConfig source = RoomConfig.GetRoomConfigInternalDefault();
            source.ScreenWidth_m = 5.5;
            source.SetMessageTransferLatency(ConnectionType.Falcon, 90);

            // DeepCopyTo fills the given room, returns it and stamps it with a fixed text.
            RoomConfig dest = source.DeepCopyTo(RoomConfig.GetRoomConfigInternalDefault());
            Assert.Equal(5.5, dest.ScreenWidth_m);
            Assert.Equal(90, dest.GetMessageTransferLatency(ConnectionType.Falcon));
            Assert.Equal(Devices(source).Select(Values), Devices(dest).Select(Values));
            Assert.EndsWith(StringTable.GetString72(), dest.RoomUpdated);
            // Writes to the copy's settings, latency and device vectors leave the source as it
            // was.
            dest.ScreenWidth_m = 6;
            dest.SetMessageTransferLatency(ConnectionType.Falcon, 20);
            dest.GC2Config.RightHandRoomOffset_m.X = 9;
            Assert.Equal(5.5, source.ScreenWidth_m);
            Assert.Equal(90, source.GetMessageTransferLatency(ConnectionType.Falcon));
            Assert.Equal(0.4572, source.GC2Config.RightHandRoomOffset_m.X);

            RoomConfig clone = source.Clone();
            Assert.Equal(5.5, clone.ScreenWidth_m);
            Assert.NotSame(source.GC2Config, clone.GC2Config);

            RoomConfigDictionary rooms = RoomConfig.CreateDefaultRoomDictionary();
            // CloneRooms keeps the keys but gives each key a new room instance.
            RoomConfigDictionary copies = RoomConfig.CloneRooms(rooms);
            Assert.Equal(rooms.Rooms.Keys, copies.Rooms.Keys);
            Assert.NotSame(rooms.Rooms.Single().Value, copies.Rooms.Single().Value);
        }

        [Fact]
        public void ReportsShowEveryValueInMFtAndIn()
        {
            RoomConfig room = RoomConfig.GetRoomConfigInternalDefault();
            room.ScreenWidth_m = 5.5;
            room.ScreenHeight_m = 3;
            room.GC3Config.RightHandRotation_deg.RotationAdjust_deg = 1.5;
            // \d* allows the digits that follow, since 5.5 m is 18.044... ft and 216.535... in,
            // and 3 m is 9.8425... ft and 118.11... in.
            string widthLine = @"Screen Width:\t5\.5 m\t18\.04\d* ft\t216\.5\d* in";
            string heightLine = @"Screen Height:\t3 m\t9\.84\d* ft\t118\.1\d* in";

            string report = room.ToString();
            Assert.Matches(widthLine, report);
            Assert.Matches(heightLine, report);
            Assert.Matches(@"Golfer Eye Height: 1\.67\d* m\t5\.5 ft\t65\.9\d* in", report);
            Assert.Matches(@"GC3:\t50 ms", report);
            // The room report embeds each device's own report unchanged.
            Assert.All(Devices(room), d => Assert.Contains(d.ToString(), report));

            string device = room.GC2Config.ToString();
            // Each unit gives the full double digits: -3.6068 m divided by 0.0254 is about -142
            // in.
            Assert.Contains("Right Tee Offset:\n\t\t(0, 0, -3.6067999999999993) m    (0, 0, -11.833333333333334) ft    (0, 0, -141.99999999999997) in", device);
            Assert.Contains("Device Type:\t        GC2", device);
            Assert.Contains("Rotation=1.5deg Elevation=0deg Azimuth=0deg", room.GC3Config.RightHandRotation_deg.ToString());
            Assert.Matches(@"Room Config Dictionary: 1 rooms[\s\S]*Default Room", RoomConfig.CreateDefaultRoomDictionary().ToString());

            // The Old1 and Old2 conversions still report width and height in the same form as the
            // current room.
            RoomConfigOld2 old2 = room.GetRoomConfigOld2();
            foreach (string old in new[] { room.GetRoomConfigOld1().ToString(), old2.ToString() })
            {
                Assert.Matches(widthLine, old);
                Assert.Matches(heightLine, old);
            }
            Assert.Contains(old2.FalconConfig.ToString(false), old2.ToString());
            // The GC2 conversion's Left Tee Offset has the same value as the current Right Tee
            // Offset.
            Assert.Contains("Left Tee Offset:\n\t\t(0, 0, -3.6067999999999993) m", room.GC2Config.GetDeviceRoomConfigOld().ToString(false));
        }

        [Fact]
        public void OldFormatsCarryTheRoomThroughJson()
        {
            // Changes are spread over settings, latency, offsets and rotations so that each one
            // must survive the old formats.
            RoomConfig room = RoomConfig.GetRoomConfigInternalDefault();
            room.ScreenWidth_m = 5.5;
            room.MessageTransferLatency_ms = 70;
            room.GC3Config.RightHandRoomOffset_m.X = 0.7;
            room.FalconConfig.RightHandRoomOffset_m.X = 0.2;
            room.FalconConfig.LeftHandRotation_deg.ElevationAdjust_deg = 1.25;
            room.GC2Config.RightHandRotation_deg.AzimuthAdjust_deg = -2;

            RoomConfig filled1 = RoomConfig.GetRoomConfigInternalDefault();
            filled1.FillFromRoomConfigOld1(JsonConvert.DeserializeObject<RoomConfigOld1>(JsonConvert.SerializeObject(room.GetRoomConfigOld1())));
            RoomConfig filled2 = RoomConfig.GetRoomConfigInternalDefault();
            filled2.FillFromRoomConfigOld2(JsonConvert.DeserializeObject<RoomConfigOld2>(JsonConvert.SerializeObject(room.GetRoomConfigOld2())));

            foreach (RoomConfig filled in new[] { filled1, filled2 })
            {
                Assert.Equal(5.5, filled.ScreenWidth_m);
                Assert.Equal(70, filled.MessageTransferLatency_ms);
            }
            // The device comparison covers the first four devices for Old1 and the first five for
            // Old2.
            Assert.Equal(Devices(room).Take(4).Select(Values), Devices(filled1).Take(4).Select(Values));
            Assert.Equal(Devices(room).Take(5).Select(Values), Devices(filled2).Take(5).Select(Values));
        }

        [Fact]
        public void JsonWritesTheRoomPropertiesInOrder()
        {
            RoomConfig room = RoomConfig.GetRoomConfigInternalDefault();

            JObject json = JObject.Parse(JsonConvert.SerializeObject(room));
            // JSON puts the room properties in this order and the devices under one object keyed
            // by type name.
            Assert.Equal(new[] { "RoomName", "RoomDescription", "RoomCreated", "RoomUpdated", "MessageTransferLatency", "ScreenWidth_m", "ScreenHeight_m", "GolferEyeHeight_m", "Devices" },
                json.Properties().Select(p => p.Name));
            Assert.Equal(new[] { "GC2", "GCQuad", "GCHawk", "GC3", "Falcon", "QuadMAX", "LPi" }, ((JObject)json["Devices"]).Properties().Select(p => p.Name));
            JObject offset = (JObject)json["Devices"]["GC2"]["RightHandRoomOffset_m"];
            Assert.Equal(new[] { "X", "Y", "Z" }, offset.Properties().Select(p => p.Name));
            Assert.Equal(0.4572, (double)offset["X"]);
            // Latency is written as an array; index 4 is the Falcon slot.
            Assert.Equal(50, (double)json["MessageTransferLatency"][4]);
        }

        [Fact]
        public void ImpactArgsHandsItsDataToHandlers()
        {
            ImpactData data = new ImpactData();
            ImpactData received = null;
            EventHandler<ImpactArgs> impact = (sender, e) => received = e.Data;

            // The handler receives the same ImpactData instance that was passed in.
            impact(this, new ImpactArgs(data));
            Assert.Same(data, received);
        }
    }
}
