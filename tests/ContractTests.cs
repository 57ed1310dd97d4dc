using System.IO;
using pb_message;
using ProtoBuf;
using Xunit;

/// <summary>pb_message contracts on the wire.</summary>
public class ContractTests
{
    /// <summary>
    /// Writes a message to a fresh stream and returns all of its bytes.
    /// </summary>
    static byte[] Bytes<T>(T message)
    {
        MemoryStream stream = new MemoryStream();
        Serializer.Serialize(stream, message);
        return stream.ToArray();
    }

    static T Read<T>(byte[] bytes) { return Serializer.Deserialize<T>(new MemoryStream(bytes)); }

    [Fact]
    public void RegisterReqUsesItsTagsNotItsOrder()
    {
        // The initializer sets fields out of declaration order, but the wire follows tags:
        // app_channel comes first as field 1 (key 0x0A), then account_id as field 2 (key 0x12).
        RegisterReq req = new RegisterReq { app_channel = "a", account_id = "b", id = 7, channel = "c" };
        byte[] bytes = Bytes(req);
        Assert.Equal(new byte[] { 0x0A, 1, (byte)'a', 0x12, 1, (byte)'b' }, bytes[..6]);
        // Fields arrive out of tag order and still land by tag. 0xC8 1 is the two-byte varint key
        // 200, which is field 25 with wire type 0.
        RegisterReq back = Read<RegisterReq>(new byte[] { 0xC8, 1, 7, 0x12, 1, (byte)'b', 0x0A, 1, (byte)'a' });
        Assert.Equal(("a", "b", 7L), (back.app_channel, back.account_id, back.id));
        Assert.Equal("c", Read<RegisterReq>(bytes).channel);
    }

    [Fact]
    public void DefaultsStayOffTheWire()
    {
        // Empty strings and zeros are not written at all. A message holding only defaults is zero
        // bytes and reads back as defaults.
        Assert.Empty(Bytes(new PointReq { point_dict = "", re_point = 0 }));
        Assert.Equal(new byte[] { 0x08, 3 }, Bytes(new PrepaidMsg { status = 3 }));
        Assert.Equal("", Read<PointReq>(new byte[0]).account_id);
    }

    [Fact]
    public void RepeatedFieldsAppendWhenRead()
    {
        PlayerItemList list = new PlayerItemList();
        list.player_item.Add(new PlayerItemMsg { item_id = 1, num = 2 });
        byte[] bytes = Bytes(list);
        // Merge appends repeated entries instead of replacing the list, so reading into a filled
        // object doubles it.
        Serializer.Merge(new MemoryStream(bytes), list);
        Assert.Equal(2, list.player_item.Count);
        Assert.Equal(2, list.player_item[1].num);
    }

    [Fact]
    public void UnknownFieldsAreKept()
    {
        byte[] newer = { 0x08, 5, 0x7A, 2, (byte)'h', (byte)'i' };
        // Bytes the contract does not declare must survive a read and a write unchanged.
        Assert.Equal(newer, Bytes(Read<ResourceChangeMsg>(newer)));
        RegisterMsg register = Read<RegisterMsg>(new byte[] { 0x12, 2, 0x08, 9 });
        Assert.Equal(new byte[] { 0x12, 2, 0x08, 9 }, Bytes(register));
        Assert.Equal(new byte[] { 0x0A, 2, 0x10, 4 }, Bytes(Read<PlayerHerosMsg>(new byte[] { 0x0A, 2, 0x10, 4 })));
    }
}
