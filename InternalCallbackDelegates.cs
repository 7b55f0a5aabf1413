/// <summary>
/// Delegate signatures for callbacks that receive raw pointers to native strings and completion
/// data, or plain integers.
/// </summary>
internal unsafe delegate void InternalCompletionCallbackDelegate(std.NativeString* path, nlohmann.CompletionData* completionData);
/// <summary>
/// The error text comes before the path.
/// </summary>
internal unsafe delegate void InternalErrorCallbackDelegate(std.NativeString* error, std.NativeString* path);
internal delegate void InternalFrameNumberCallbackDelegate(int newFrameNumber);
internal unsafe delegate void InternalSnapshotCallbackDelegate(std.NativeString* path);
internal delegate void InternalStatusCallbackDelegate(int status);
