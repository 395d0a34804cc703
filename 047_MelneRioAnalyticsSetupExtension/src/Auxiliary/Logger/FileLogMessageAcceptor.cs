using System;
using System.IO;

namespace MelneRio.Analytics.SetupExtension.Auxiliary.Logger;

/// <summary>
/// Appends each message, with its local time, to "name.log" in the setup log folder (Constants.LogPath).
/// </summary>
internal sealed class FileLogMessageAcceptor : ILogMessageAcceptor {
  private readonly string _path;
  private readonly object _lock = new();

  public FileLogMessageAcceptor(string name) {
    _path = Path.Combine(Constants.LogPath, name + ".log");
  }

  public void Accept(string message) {
    lock (_lock) {
      Directory.CreateDirectory(Constants.LogPath);
      File.AppendAllText(_path, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {message}{Environment.NewLine}");
    }
  }
}
