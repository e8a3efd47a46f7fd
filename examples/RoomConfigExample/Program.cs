using System;
using Newtonsoft.Json;
using PRIBEVIO;

// Plays a caller of the library: takes the default room, edits it, copies it and prints the copy.
RoomConfig room = RoomConfig.GetRoomConfigInternalDefault();
room.ScreenWidth_m = 5.5;
room.SetMessageTransferLatency(ConnectionType.GCQuad, 65);
Console.WriteLine("GCQuad latency: " + room.GetMessageTransferLatency(new Device { ConnectionType = ConnectionType.GCQuad }) + " ms");

room.SetDeviceRoomConfig(new DeviceRoomConfig(DeviceInfo.DeviceTypes.GC3, "Bay GC3"));
Console.WriteLine("LPi removed: " + room.RemoveDeviceRoomConfig("LPi"));

RoomConfig copy = room.DeepCopyTo(RoomConfig.GetRoomConfigInternalDefault());
Console.WriteLine(copy);
Console.WriteLine(JsonConvert.SerializeObject(copy, Formatting.Indented));
