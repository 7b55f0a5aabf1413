/*
 * Checks that each of the five engine callback delegate types, once turned into a native function
 * pointer and called through a matching unmanaged signature, delivers its arguments to a managed
 * handler. The handlers write what they receive into captured locals, and the asserts then compare
 * those with what was passed in.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class CallbackTests
{
    /// <summary>
    /// Copies the NUL-terminated UTF-16 text into a managed string, so the pointer only has to stay
    /// valid while this call runs.
    /// </summary>
    static string Read(std.NativeString* s) => new string(s->Text);

    [Fact]
    public void EngineCallsReachEachHandler()
    {
        int status = 0, frame = 0;
        string snapshot = null, error = null, errorPath = null, completionPath = null;
        nlohmann.CompletionData* received = null;
        Delegate[] handlers =
        {
            new InternalStatusCallbackDelegate(s => status = s),
            new InternalFrameNumberCallbackDelegate(n => frame = n),
            new InternalSnapshotCallbackDelegate(p => snapshot = Read(p)),
            new InternalErrorCallbackDelegate((e, p) => { error = Read(e); errorPath = Read(p); }),
            new InternalCompletionCallbackDelegate((p, d) => { completionPath = Read(p); received = d; }),
        };
        // The pointer order follows the handlers array, so f[0] is the status handler and f[4] is
        // the completion handler, and each cast below must use that handler's signature.
        var f = Array.ConvertAll(handlers, Marshal.GetFunctionPointerForDelegate);

        var data = new nlohmann.CompletionData();
        // Pinning the literals keeps their char pointers valid while the handlers read them, and
        // every Read happens inside this block.
        fixed (char* shot = "C:\\rec\\shot.png", message = "device lost", video = "C:\\rec\\video.mp4")
        {
            var shotString = new std.NativeString { Text = shot };
            var messageString = new std.NativeString { Text = message };
            var videoString = new std.NativeString { Text = video };
            ((delegate* unmanaged<int, void>)f[0])(2);
            ((delegate* unmanaged<int, void>)f[1])(1234);
            ((delegate* unmanaged<std.NativeString*, void>)f[2])(&shotString);
            ((delegate* unmanaged<std.NativeString*, std.NativeString*, void>)f[3])(&messageString, &videoString);
            ((delegate* unmanaged<std.NativeString*, nlohmann.CompletionData*, void>)f[4])(&videoString, &data);
        }
        // A function pointer does not keep its delegate alive, so this keeps the delegates
        // reachable until all five calls are done.
        GC.KeepAlive(handlers);

        Assert.Equal(2, status);
        Assert.Equal(1234, frame);
        Assert.Equal("C:\\rec\\shot.png", snapshot);
        Assert.Equal("device lost", error);
        Assert.Equal("C:\\rec\\video.mp4", errorPath);
        Assert.Equal("C:\\rec\\video.mp4", completionPath);
        // Compares addresses, so the completion handler must receive the very pointer passed in.
        Assert.True(&data == received);
    }
}
