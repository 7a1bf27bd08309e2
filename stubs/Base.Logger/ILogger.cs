// Stand-in for the maker's Base.Logger package, which no registry serves: only what this module calls.
namespace Base.Logger.Log {
    /// <summary>
    /// Logger handed in by the host
    /// </summary>
    public interface ILogger {
        /// <summary>
        /// Writes a debug message
        /// </summary>
        void Debug(string message);
    }
}
