using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class CallbackTests
{
    static string Read(std.NativeString* s) => new string(s->Text);

    static IntPtr Pointer(Delegate handler, System.Collections.Generic.List<Delegate> alive)
    {
        alive.Add(handler);
        return Marshal.GetFunctionPointerForDelegate(handler);
    }

    [Fact]
    public void EngineCallsReachEachHandler()
    {
        var alive = new System.Collections.Generic.List<Delegate>();
        int status = 0, frame = 0;
        string snapshot = null, error = null, errorPath = null, completionPath = null;
        nlohmann.CompletionData* received = null;

        var onStatus = (delegate* unmanaged<int, void>)Pointer(new InternalStatusCallbackDelegate(s => status = s), alive);
        var onFrame = (delegate* unmanaged<int, void>)Pointer(new InternalFrameNumberCallbackDelegate(n => frame = n), alive);
        var onSnapshot = (delegate* unmanaged<std.NativeString*, void>)Pointer(new InternalSnapshotCallbackDelegate(p => snapshot = Read(p)), alive);
        var onError = (delegate* unmanaged<std.NativeString*, std.NativeString*, void>)Pointer(
            new InternalErrorCallbackDelegate((e, p) => { error = Read(e); errorPath = Read(p); }), alive);
        var onCompletion = (delegate* unmanaged<std.NativeString*, nlohmann.CompletionData*, void>)Pointer(
            new InternalCompletionCallbackDelegate((p, d) => { completionPath = Read(p); received = d; }), alive);

        var data = new nlohmann.CompletionData();
        fixed (char* shot = "C:\\rec\\shot.png", message = "device lost", video = "C:\\rec\\video.mp4")
        {
            var shotString = new std.NativeString { Text = shot };
            var messageString = new std.NativeString { Text = message };
            var videoString = new std.NativeString { Text = video };
            onStatus(2);
            onFrame(1234);
            onSnapshot(&shotString);
            onError(&messageString, &videoString);
            onCompletion(&videoString, &data);
        }
        GC.KeepAlive(alive);

        Assert.Equal(2, status);
        Assert.Equal(1234, frame);
        Assert.Equal("C:\\rec\\shot.png", snapshot);
        Assert.Equal("device lost", error);
        Assert.Equal("C:\\rec\\video.mp4", errorPath);
        Assert.Equal("C:\\rec\\video.mp4", completionPath);
        Assert.True(&data == received);
    }
}
