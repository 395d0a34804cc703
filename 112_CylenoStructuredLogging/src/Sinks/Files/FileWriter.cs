using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Serilog.Events;
using Serilog.Formatting;
using Cyleno.StructuredLogging.Utils;

namespace Cyleno.StructuredLogging.Sinks.Files
{
    internal sealed partial class FileWriter : IDisposable
    {
		#region Constants & Statics

		/// <summary>
		/// Formatted with the time skipping began; dd.MM.yyyy HH:mm:ss gives e.g. "05.03.2024
		/// 14:07:09" for that moment.
		/// </summary>
		private const string LogSkippedText = "Partial log data was skipped due to write queue overload from {0:dd.MM.yyyy HH:mm:ss}";
		/// <summary>
		/// Queue limit of 100 000 items; at or above it new events are dropped.
		/// </summary>
		private const int MaxQueueLength = 1000*100;

		#endregion


		#region Fields

		private readonly string _path;
		private readonly ITextFormatter _textFormatter;
		private readonly TimeSpan _fileClosingInterval = TimeSpan.FromSeconds(10);
		private readonly int _bufferSize;
		private readonly AsyncBlockingCollection<WriteItem> _eventsQueue = new AsyncBlockingCollection<WriteItem>();
		private readonly CancellationTokenSource _disposeCts = new CancellationTokenSource();
		private readonly Action _onLogBegin;
		private readonly Encoding _encoding;
		private volatile int _disposed;
		private bool _directoryChecked;
		private FileStream _writeStream;
		private DateTimeOffset _lastClosedFileOn = DateTimeOffset.MinValue;
        private int _skippingLog;
        private DateTimeOffset _skippingLogFrom;
		#endregion


		#region Properties & Indexers

		/// <summary> Размер Файла, в который записывается лог </summary>
		public long FileSize { get; private set; }


		/// <summary> Кол-во записей в очереди на запись </summary>
		public int QueueCount => _eventsQueue.Count;

		#endregion


		#region Constructor

		public FileWriter(string path, ITextFormatter textFormatter, Encoding encoding = null, int? bufferSize = null, Action onLogBegin = null)
		{
			_path = path ?? throw new ArgumentNullException(nameof(path));
			_textFormatter = textFormatter ?? throw new ArgumentNullException(nameof(textFormatter));
			_bufferSize = bufferSize ?? 1024 * 4;
			_onLogBegin = onLogBegin;
			_encoding = encoding ?? new UTF8Encoding(false);
		}

		#endregion


		#region Methods

		public bool TryEnqueueLog(LogEvent logEvent)
		{
			if (_disposed != 0)
				return false;

            // «Если текущая очередь больше, чем разрешенный лимит или включен флаг "ПропускатьЛогиИзЗаПереполненийОчереди", то установим логи
            // в режим *пропуска сообщений*, если он еще не включен»
			if (_eventsQueue.Count >= MaxQueueLength || _skippingLog != 0)
            {
                // Only the caller that flips the flag from 0 to 1 records the start time and
                // queues the single marker item; later callers just drop their event.
                if (Interlocked.CompareExchange(ref _skippingLog, 1, 0) == 0)
                {
                    _skippingLogFrom = DateTimeOffset.Now;
                    _eventsQueue.Enqueue(new WriteItem { Data = Array.Empty<byte>(), LogSkippingEvent = true });
                }

                return false;
			}

			//Почему здесь EventToBytes(logEvent); а не в том потоке, где мы вычитываем из Квеуе? Потому что тогда мы не сможем проверять Квеуе.Каунт

			var logBytes = EventToBytes(logEvent);
            _eventsQueue.Enqueue(new WriteItem { Data = logBytes});
            
            return true;
		}

		/// <summary>
		/// Completes when the queue has data, the timeout elapses, or cancel fires; -1 means no
		/// timeout.
		/// </summary>
		public async Task<bool> WaitDataAsync(int timeout = -1, CancellationToken cancel = default)
		{
			return await _eventsQueue.WaitDataAsync(timeout, cancel);
		}

		/// <summary>
		/// With writeForOneBufferSize true, at most one buffer-sized batch is written per call,
		/// unless a skip marker was seen, in which case the whole snapshot is drained. Returns
		/// false after any exception, having closed the file.
		/// </summary>
		public async Task<bool> TryWriteSomeDataAsync(bool writeForOneBufferSize, CancellationToken cancel)
		{
			var eventsWrittenCount = 0;

			try
			{
				var logEvents = _eventsQueue.PeekAll();

				if (logEvents.Length == 0)
					return true;

				async Task WriteMessageAsync(FileStream stream, string msg)
				{
                    // The notice goes through the same formatter and encoding as normal events, at
                    // Warning level.
                    var data = EventToBytes(MakeLogEvent(msg, LogEventLevel.Warning, null));

					stream.Seek(0, SeekOrigin.End);
					await stream.WriteAsync(data, 0, data.Length, cancel);
					await stream.FlushAsync(cancel);
				}

				var fileStream = CheckOrCreateFileStream();
				using (var buf = new MemoryStream(_bufferSize))
				{
					var foundSkippingMessage = false;

					for (var i = 0; i < logEvents.Length;)
					{
						buf.SetLength(0L);
						var batchEventsCount = 0;

						for (; i < logEvents.Length; i++)
						{
							var queueItem = logEvents[i];

                            // The marker carries no bytes; it is counted so DequeueTail removes it
                            // together with the surrounding batch.
                            if (queueItem.LogSkippingEvent)
							{
								foundSkippingMessage = true;
								batchEventsCount++;
								continue;
							}

							// The buf.Length != 0 guard lets the first item of each batch be written
							// even when it alone exceeds _bufferSize, so an oversized event can never
							// stall the queue.
							if (buf.Length + queueItem.Data.Length > _bufferSize && buf.Length != 0)
								break;

							buf.Write(queueItem.Data, 0, queueItem.Data.Length);
							batchEventsCount++;
						}

                      // Seeks to the end before every write because the file is shared for writing
                      // with other processes.
                      fileStream.Seek(0, SeekOrigin.End);
                      await fileStream.WriteAsync(buf.GetBuffer(), 0, (int)buf.Length, cancel);
                      await fileStream.FlushAsync(cancel);
                      eventsWrittenCount += batchEventsCount;

						//если записали только один буффер --- больше писать пока не надо, выходим. 
						if (writeForOneBufferSize && !foundSkippingMessage) break;
					}

                    // The notice is written after all events up to and including the marker, and
                    // clearing the flag re-enables enqueueing only once the notice is on disk.
                    if (foundSkippingMessage)
					{
                        await WriteMessageAsync(fileStream, string.Format(LogSkippedText, _skippingLogFrom));
                        _skippingLog = 0;
					}

					// Reads _writeStream rather than the local, which is the same stream here
					// because nothing between the open and this line replaces it.
					FileSize = _writeStream.Length;

					// The file is held open between writes and closed at most about once per
					// _fileClosingInterval (10 s), so it can be copied, replaced or deleted in
					// between; the next write reopens it.
					if (DateTimeOffset.Now - _lastClosedFileOn > _fileClosingInterval)
					{
						//файл держится открытым и закрывается только периодически, примерно раз в 10 сек,
						//для отдачи в снепшот
						CloseFileSafe();
					}

					return true;
                }
			}
			catch (Exception)
			{
                CloseFileSafe();
				return false;
			}
			finally
			{
                // Runs on success and on failure: only the counted items leave the queue, so
                // anything not yet written is retried on the next call. Because items are peeked
                // first and removed after writing, a failed write keeps them queued.
                _eventsQueue.DequeueTail(eventsWrittenCount);
			}
		}

		/// <summary>
		/// Every line after the first is prefixed with a tab, so a multi-line event such as a stack
		/// trace stays visually attached to its first line. With the default encoding, UTF-8
		/// without BOM, nothing is written ahead of the text.
		/// </summary>
		private byte[] EventToBytes(LogEvent logEvent)
		{
			var sb = new StringBuilder();

			using (var sw = new StringWriter(sb))
			{
				_textFormatter.Format(logEvent, sw);
				sw.Flush();
			}

			var resultStream = new MemoryStream();
			using (var streamWriter = new StreamWriter(resultStream, _encoding))
			{
				using var sr = new StringReader(sb.ToString());

				bool first = true;
				string line = sr.ReadLine();
				while (line != null)
				{
					if (first == false)
						streamWriter.Write('\t');

					streamWriter.WriteLine(line);

					line = sr.ReadLine();
					first = false;
				}

				streamWriter.Flush();
			}

			return resultStream.ToArray();
		}

		/// <summary> Гарантирует, что есть файл для записи логов, создает или возвращает, если получилось </summary>
		/// <exception cref="SystemException">можно попробовать еще раз</exception>
		private FileStream CheckOrCreateFileStream()
		{
			// Length throws if the handle has gone bad; in that case the stream is dropped and
			// reopened below.
			if (_writeStream != null)
			{
				try
				{
					FileSize = _writeStream.Length;
					return _writeStream;
				}
				catch (SystemException)
				{
					//пусть будет пересоздан поток.
				}
			}

			CloseFileSafe();

			// The directory is created only once per instance; if it is removed later, the open
			// below will fail on each attempt.
			if (_directoryChecked == false)
			{
				_directoryChecked = true;
				var directory = Path.GetDirectoryName(_path);
				if (string.IsNullOrWhiteSpace(directory) == false)
					Directory.CreateDirectory(directory);
			}

			// _onLogBegin fires only when a new file is about to be created at _path, not when
			// reopening an existing one.
			if (_writeStream == null && _onLogBegin != null)
			{
				if (File.Exists(_path) == false)
					_onLogBegin();
			}

			// Append mode with Delete and ReadWrite sharing lets the rolling code rename or delete
			// the file while it is open. WriteThrough bypasses the OS cache.
			var resultStream = new FileStream(_path, FileMode.Append, FileAccess.Write, FileShare.Delete | FileShare.ReadWrite,
				_bufferSize, FileOptions.WriteThrough);

			FileSize = resultStream.Length;
			_writeStream = resultStream;
			return resultStream;
		}

		/// <summary> Закрывает файл для записи логов, что бы можно было подменить или удалить файл (не навсегда, при следущем добавлении в лог, файл будет создан)
		/// Ставит время закрытия, что бы записи не копились в очереди, пока закрыт файл </summary>
		public void CloseFileSafe()
		{
			try
			{
				_writeStream?.Flush();
				_writeStream?.Dispose();
			}
            catch (Exception)
            {
                // ignored
            }

            // Cleared even when Flush or Dispose threw, so the next write always opens a fresh
            // stream.
            _writeStream = null;
			_lastClosedFileOn = DateTimeOffset.Now;
		}

		public void Dispose()
		{
			// Only the first call performs disposal; after it TryEnqueueLog returns false.
			if (Interlocked.CompareExchange(ref _disposed, 1, 0) != 0)
				return;

			_disposeCts.Cancel();

			CloseFileSafe();

			_eventsQueue.Dispose();
			_disposeCts.Dispose();
		}

	#endregion Methods

		#region Support Types

		/// <summary>
		/// Either a pre-encoded event or a payload-free marker meaning events were dropped from
		/// this point.
		/// </summary>
		private struct WriteItem
		{
			public byte[] Data;
			public bool LogSkippingEvent;
		}

		#endregion
	}
}
