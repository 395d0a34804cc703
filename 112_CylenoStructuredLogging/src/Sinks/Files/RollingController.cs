using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Serilog.Events;

namespace Cyleno.StructuredLogging.Sinks.Files
{
    internal class RollingController
    {
        private const double MinRotatePeriodOnFailMinutes = 1;
        private const string LogNameDateFormat = "yyMMdd"; //формат даты, которую подставлять в логи. 

        #region Fields

        private readonly Action<string, LogEventLevel, Exception> _logMessageFunc;
        private readonly string _logPath;
        private readonly long? _fileSizeLimit;
        private readonly string _directory; // C:\Temp\logs
        private readonly string _filenamePrefix; // Logs_yyMMdd_HHmmss
        private readonly string _filenameSuffix; // .log
        private readonly int? _filesLimit;
        private readonly int? _archivesLimit;
        private DateTimeOffset? _rotateFailedTime;

        private readonly Regex _regexFindIndexInLogName;
        private readonly Regex _regexFindIndexInZipName;

        #endregion

        #region Constructor

        public RollingController(
            string path,
            long? fileSizeLimit,
            int? filesLimit,
            int? archivesLimit,
            Action<string, LogEventLevel, Exception> logMessageFunc)
        {
            _logPath = path ?? throw new ArgumentNullException(nameof(path));
            _fileSizeLimit = fileSizeLimit;

            _directory = Path.GetDirectoryName(path);
            _filenamePrefix = Path.GetFileNameWithoutExtension(path);
            _filenameSuffix = Path.GetExtension(path);

            _filesLimit = filesLimit;
            _archivesLimit = archivesLimit;
            _logMessageFunc = logMessageFunc;

            // Matches rolled logs such as "app.240305.log" or "app.240305#3.log" for a path
            // "app.log"; the date is 6 to 14 digits, and a missing index counts as 1.
            _regexFindIndexInLogName = new Regex(
                "^" + Regex.Escape(_filenamePrefix) + @"\.(?<date>\d{6,14})(#(?<index>\d{1,}))?" + Regex.Escape(_filenameSuffix)
                + "$", RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
            // Matches archives such as "app.log.240305#2.zip"; the full original file name
            // precedes the date.
            _regexFindIndexInZipName = new Regex(
                "^" + Regex.Escape(_filenamePrefix) + Regex.Escape(_filenameSuffix)
                + @"\.(?<date>\d{6,14})(#(?<index>\d{1,}))?\.zip$", RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);

        }

        #endregion



        public bool CheckNeedToRotate(long logFileSize)
        {
            //Если ротация в последний раз упала с ошибкой, проверяем не слишком ли рано пытаться ее запускать
            if (_rotateFailedTime != null)
            {
                // подождем минутку и попробуем снова
                if (_rotateFailedTime.Value.AddMinutes(MinRotatePeriodOnFailMinutes) > DateTimeOffset.Now) return false;
            }

            // A null _fileSizeLimit makes this comparison false, so rotation is never triggered.
            // After a failure, rotation is blocked for one minute.
            return logFileSize > _fileSizeLimit;
        }


        public async Task<bool> RotateLogsSafeAsync(CancellationToken cancel)
        {
            try
            {
                var logFile = new FileInfo(_logPath);


                //Переносим текущий файл на его новое имя

                //Если в тот же день есть более древний файл (при той же структуре, что и в Структурлоге), заберем его индекс и добавим 1,
                //более старые в любом случае не переписываем.
                //если индекс не был, то ставим индекс 2 и наименование старого файла меняем на индекс 1.
                var sourceFileName = logFile.FullName;
                // The date part comes from the file's last write time in local time, formatted
                // yyMMdd.
                var destinationFileName = GetNextFileName(_directory, _filenamePrefix, _filenameSuffix, logFile.LastWriteTime,
                    _regexFindIndexInLogName);

                logFile.MoveTo(destinationFileName);

                //Восстановим целевой файл, чтобы логгер смог в него еще писать


                var file = new FileInfo(_logPath);
                // Recreates an empty file at the original path right away, so the writer's next
                // open appends to a fresh file.
                file.Open(FileMode.OpenOrCreate).Dispose();

                //Переносим дату создания файла в текущую, что бы новая ротация не убила его сама.
                file.CreationTimeUtc = DateTime.UtcNow;
                _rotateFailedTime = null;


                // Archiving runs before deletion, so files over the limit are zipped first and
                // deletion only trims what is still left.
                TryAutoArchive();

                //Удаление старых.
                TryAutoDelete();

                return true;

            }
            catch (Exception ex)
            {
                _rotateFailedTime = DateTimeOffset.Now;
                _logMessageFunc?.Invoke("Unable to rotate this log file. " + ex.Message, LogEventLevel.Warning, ex);
                return false;
            }
        }

        private bool TryAutoArchive()
        {
            // A null or negative _filesLimit disables archiving.
            if (_filesLimit == null || _filesLimit<0) return true;
                
            

            try
            {
                var di = new DirectoryInfo(_directory);
                var logFiles =
                    di.GetFiles(_filenamePrefix + ".*" + _filenameSuffix)
                        .Where(f => _regexFindIndexInLogName.IsMatch(f.Name))
                        .ToArray();

                //Если файлов меньше указанного, то архивить нечего, покидаем.
                if (logFiles.Length <= _filesLimit)
                    return true;


                //Сортируем по дате и индексу
                Array.Sort(logFiles, (f1, f2) => LogNamesComparison(f1, f2, _regexFindIndexInLogName));


                if (logFiles.Length > 0)
                {
                    //Проверим самый возможно свежий файл. Если он сегодняшний, его не будут архивировать - иначе на каждую минуту будет создаваться свой архив, если логи
                    //пишутся каждую минуту.
                    var mostRecentLogDateStr = _regexFindIndexInLogName.Match(logFiles.Last().Name).Groups["date"].Value;
                    // A rolled file dated today is kept out of the archive; otherwise frequent
                    // rotation would create a new archive every time.
                    if (string.Equals(mostRecentLogDateStr, DateTime.Now.ToString(LogNameDateFormat)))
                        logFiles = logFiles.Take(logFiles.Length - 1).ToArray();
                }

                //Если после этого не осталось файлов, покидаем
                if (logFiles.Length == 0) return true;


                //Возьмем время ласт врайта от последнего в элементе файла и будем по ней создавать архив
                var lastFileDateTime = logFiles.Last().LastWriteTime;
                var logArchivePath = GetNextFileName(_directory, _filenamePrefix + _filenameSuffix, ".zip", lastFileDateTime,
                    _regexFindIndexInZipName);


                //Создаем архив.
                try
                {
                    // CreateNew fails if the name already exists instead of overwriting an earlier
                    // archive.
                    using var cs = File.Open(logArchivePath, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None);
                    using var archive = new ZipArchive(cs, ZipArchiveMode.Create);
                    foreach (var logFile in logFiles)
                        archive.CreateEntryFromFile(logFile.FullName, logFile.Name);
                }
                catch (IOException)
                {
                    //Попытаемся убить несозданный файл (если почему - то создался и стал недоступен)
                    if (File.Exists(logArchivePath))
                    {
                        try
                        {
                            File.Delete(logArchivePath);
                        }
                        catch (IOException)
                        {
                            //богом проклятый файл торчит. Не убить. Сделать только ниче нельзя. Оставляем.
                        }
                    }

                    // The exception is rethrown to the outer catch, which logs it and returns
                    // false; the source logs are left undeleted.
                    throw; //Выйти наверх - пусть по временным параметрам опрашивают, т.к. текущее выполнение ломать не нужно (может уже перезажало файл).
                }

                //Проходим по всем и отдаём на удаление.
                foreach (var logFile in logFiles)
                {
                    try
                    {
                        logFile.Delete();
                    }
                    catch (IOException)
                    {
                        //Значит кого - то мы с кем то не захотим поделиться. Удаляем что получилось.
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                _logMessageFunc?.Invoke("Unable to archive log files. " + ex.Message, LogEventLevel.Warning, ex);
                return false;
            }
        }

        private bool TryAutoDelete()
        {
            var di = new DirectoryInfo(_directory);

            //Проверяем архивы.

            //Если предельное количество архивов меньше нуля, не удаляем.
            if (_archivesLimit != null && _archivesLimit > -1)
            {
                try
                {
                    var archiveFilesToDelete = di
                        .GetFiles(_filenamePrefix + _filenameSuffix + ".*.zip")
                        .Where(f => _regexFindIndexInZipName.IsMatch(f.Name))
                        .ToArray();

                    //Если файлов меньше указанного, то удалять нечего, покидаем.
                    if (archiveFilesToDelete.Length > _archivesLimit)
                    {
                        Array.Sort(archiveFilesToDelete, (f1, f2) => LogNamesComparison(f1, f2, _regexFindIndexInZipName));

                        //Удаляем самые старые, оставляя не больше лимита.
                        for (var i = 0; i < archiveFilesToDelete.Length && i < archiveFilesToDelete.Length - _archivesLimit; i++)
                        {
                            try
                            {
                                archiveFilesToDelete[i].Delete();
                            }
                            catch (IOException ex)
                            {
                                //Значит кого то мы с кем то не захотим поделиться. Удаляем что получилось.
                                _logMessageFunc?.Invoke(
                                    $"Unable to delete archive file \"{archiveFilesToDelete[i].Name}\". " + ex.Message,
                                    LogEventLevel.Warning, ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logMessageFunc?.Invoke("Unable to delete archive files. " + ex.Message, LogEventLevel.Warning, ex);
                    return false;
                }
            }


            //Аналогично проверяем основные логи

            //Если предельное количество логов меньше нуля, не удаляем.
            if (_filesLimit != null && _filesLimit > -1)
            {
                try
                {
                    var logFilesToDelete = di
                        .GetFiles(_filenamePrefix + ".*" + _filenameSuffix)
                        .Where(f => _regexFindIndexInLogName.IsMatch(f.Name))
                        .ToArray();


                    //Если файлов меньше указанного, то удалять нечего, покидаем.
                    if (logFilesToDelete.Length > _filesLimit)
                    {
                        Array.Sort(logFilesToDelete, (x, y) => LogNamesComparison(x, y, _regexFindIndexInLogName));

                        //Удаляем самые старые, оставляя не больше лимита.
                        for (var i = 0; i < logFilesToDelete.Length && i < logFilesToDelete.Length - _filesLimit; i++)
                        {
                            try
                            {
                                logFilesToDelete[i].Delete();
                            }
                            catch (IOException ex)
                            {
                                //Значит кого то мы с кем то не захотим поделиться. Удаляем что получилось.
                                _logMessageFunc?.Invoke(
                                    $"Unable to delete log file \"{logFilesToDelete[i].Name}\". " + ex.Message,
                                    LogEventLevel.Warning, ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logMessageFunc?.Invoke("Unable to delete log files. " + ex.Message, LogEventLevel.Warning, ex);
                    return false;
                }
            }


            //Закончили зачистку файлов
            return true;
        }


        /// <summary>
        /// Dates are compared as strings, so mixed lengths such as yyMMdd and longer timestamps do
        /// not compare chronologically. A missing index sorts as 1, which places "x.240305.log"
        /// before "x.240305#2.log".
        /// </summary>
        private static int LogNamesComparison(FileSystemInfo f1, FileSystemInfo f2, Regex regex)
        {
            var m1 = regex.Match(f1.Name);
            var m2 = regex.Match(f2.Name);

            var res = StringComparer.InvariantCultureIgnoreCase.Compare(m1.Groups["date"].Value, m2.Groups["date"].Value);
            if (res != 0)
                return res;

            var s1Index = int.TryParse(m1.Groups["index"].Value, out var n1) ? n1 : 1;
            var s2Index = int.TryParse(m2.Groups["index"].Value, out var n2) ? n2 : 1;
            return Comparer<int>.Default.Compare(s1Index, s2Index);
        }

        private string GetNextFileName(string folder, string namePrefix, string nameSuffix, DateTime fileDate,
            Regex indexSearch)
        {
            var di = new DirectoryInfo(folder);

            //Ищем в папке все файлы, начинающиеся на префикс и заканчивающиеся суффиксом. Достаем все номера.
            //Возможно номеров нет, это нормально.
            var result = new {name = string.Empty, index = 0};
            var datePart = fileDate.ToString(LogNameDateFormat);
            // The file mask can also return other files; the regex filters out names that merely
            // share the prefix.
            foreach (var existedFile in di.GetFiles(namePrefix + "." + datePart + "*" + nameSuffix))
            {
                var m = indexSearch.Match(existedFile.Name);
                if (!m.Success) continue;


                if (!int.TryParse(m.Groups["index"].Value, out var index)) index = 1;
                if (result.index >= index) continue;
                result = new {name = existedFile.Name, index};
            }


            //Если при достаче всех файлов мы нашли, что есть файл с максимальным индексом 1, значит ставим индекс 2 и переименовываем предыдущий на индекс 1.
            if (result.index == 1)
            {
                try
                {
                    var newName = Path.Combine(folder, namePrefix + "." + datePart + "#1" + nameSuffix);
                    if (!File.Exists(newName))
                        File.Move(Path.Combine(folder, result.name), newName);
                }
                catch (Exception ex)
                {
                    _logMessageFunc?.Invoke("Unable to rename old rotated log without index. " + ex.Message, LogEventLevel.Warning, ex);
                }
            }


            // With no file for that date, the index is 0 and the name carries no index, e.g.
            // "app.240305.log"; if the highest existing index is 3, the next is "#4".
            var newFileIndex = result.index + 1;
            var indexStr = newFileIndex == 1 ? "" : string.Format("#{0}", newFileIndex);


            //Это выборка нового имени.
            return Path.Combine(folder, namePrefix + "." + datePart + indexStr + nameSuffix);
        }
    }
}
