// Stand-in for the native recording engine's types: the engine is a native Windows capture library
// that is not rebuilt here. It hands these to the callbacks as raw pointers, valid only during the call.
namespace std
{
    internal unsafe struct NativeString
    {
        /// <summary>
        /// The string's NUL-terminated UTF-16 text.
        /// </summary>
        public char* Text;
    }
}

namespace nlohmann
{
    /// <summary>
    /// Opaque: nothing in the project reads it; the callback only hands its pointer on.
    /// </summary>
    internal struct CompletionData
    {
    }
}
