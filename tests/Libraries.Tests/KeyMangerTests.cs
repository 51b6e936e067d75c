using System;
using DAM2PlugsKeyLib;
using Xunit;

/// <summary>
/// The hardware-key check with no key on this machine (the DAM2PAppApis stand-in finds none).
/// </summary>
public class KeyMangerTests
{
    [Fact]
    public void With_no_key_every_page_is_refused_and_nothing_is_read_or_written()
    {
        new KeyManger();
        KeyManger.RefreshKeyData();
        Assert.False(KeyManger.IsPower(Guid.NewGuid()));
        Assert.False(KeyManger.IsPower(Guid.Empty));
        // Find holds no check of its own.
        Assert.True(KeyManger.Find());

        Dam2Plus key = new Dam2Plus();
        byte[] buffer = { 1, 2 };
        Assert.False(key.ReadDataFromKey(0, 2048, ref buffer));
        Assert.Equal(new byte[] { 1, 2 }, buffer);
        Assert.False(key.WriteDataToKey(0, new byte[] { 1 }));
        Assert.False(key.IsEnableWriteData());
        Assert.Throws<Exception>(() => key.ReadDataFromKey(0, 2049, ref buffer));
    }
}
