/*
 * Exports each dataset of a CSV template to its own temporary CSV file, then packs the files that
 * received at least one data row into a zip archive at the configured path. Write drives the
 * export: WriteToStream walks a data source group, WriteDataset emits a header and rows for one
 * source, and WriteCsvLine quotes fields. Temporary files are deleted afterwards whether or not
 * writing succeeded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using MelneRio.Reporter.DocGen.Interfaces;

namespace MelneRio.Reporter.DocGen;

public static class CsvArchive
{
    private static readonly char[] SymbolsToEscape = ['"', ',', '\r', '\n'];

    public static void Write(CsvArchiveConfiguration config)
    {
        ArgumentNullException.ThrowIfNull(config.Path, nameof(config.Path));
        ArgumentNullException.ThrowIfNull(config.Template, nameof(config.Template));
        ArgumentNullException.ThrowIfNull(config.Template.Data, nameof(config.Template.Data));

        Dictionary<string, string> tmpCsvFiles = new Dictionary<string, string>();
        Dictionary<string, string> csvFiles = new Dictionary<string, string>();

        try
        {
            // write CSV tmp files (after all, zip it)
            foreach ((DatasetParameters parameters, IDataSourceGroup dataSourceGroup) in config.Template.Data)
            {
                ArgumentNullException.ThrowIfNull(parameters.Name, nameof(parameters.Name));

                string safeName = EscapeFileName(parameters.Name);
                string fileName = safeName + ".csv";
                // The path is concatenated rather than combined, so the temp file's path is the
                // archive path string with the CSV name appended.
                string tmpCsvPath = config.Path + fileName;
                int count = 1;
                // Registering the name both deduplicates it and schedules the file for deletion in
                // the finally block; three datasets named "Sales" become "Sales.csv", "Sales
                // (1).csv" and "Sales (2).csv".
                while (!tmpCsvFiles.TryAdd(fileName, tmpCsvPath))
                {
                    fileName = $"{safeName} ({count}).csv";
                    tmpCsvPath = config.Path + fileName;
                    ++count;
                }

                // These using declarations end with each loop iteration, which closes the file
                // before the zip step reads it.
                using var fileStream = new FileStream(tmpCsvPath, FileMode.OpenOrCreate, FileAccess.Write);
                using var fileWriter = new StreamWriter(fileStream, new UTF8Encoding(true));
                // A file with no data row is left out of the archive but is still deleted.
                if (WriteToStream(fileWriter, dataSourceGroup))
                {
                    csvFiles.Add(fileName, tmpCsvPath);
                }
            }

            using var zipStream = new FileStream(config.Path, FileMode.OpenOrCreate);
            // Update mode keeps any entries already in the archive and adds the new ones.
            using var zip = new ZipArchive(zipStream, ZipArchiveMode.Update);
            foreach ((string fileName, string tmpCsvPath) in csvFiles)
            {
                zip.CreateEntryFromFile(tmpCsvPath, fileName);
            }
        }
        finally
        {
            RemoveFilesSafe(tmpCsvFiles.Values);
        }
    }

    /// <summary>
    /// Writes every source-type item of the group into the same file, each with its own header
    /// line, and returns true if any of them wrote a data row; null items and items whose data is
    /// not an IDataSource are skipped.
    /// </summary>
    private static bool WriteToStream(StreamWriter writer, IDataSourceGroup dataSourceGroup)
    {
        var result = true;

        foreach (IGroupData item in dataSourceGroup.GetData())
        {
            if (item?.Type != GroupDataType.Source)
            {
                continue;
            }

            if (item.Data is not IDataSource dataSource)
            {
                continue;
            }

            if (WriteDataset(writer, dataSource))
            {
                result = false;
            }
        }

        return !result;
    }

    /// <summary>
    /// Writes the column display names as a header, then one line per row until Next returns false,
    /// and returns true only if at least one row followed the header.
    /// </summary>
    private static bool WriteDataset(StreamWriter writer, IDataSource dataSource)
    {
        var rowsWritten = true;

        WriteCsvLine(writer, dataSource.ColumnsDisplayName().ToArray());

        var cnt = 0;
        while (dataSource.Next())
        {
            if (cnt - 1024 == 0)
            {
                writer.Flush();
                cnt = 0;
            }

            WriteCsvLine(writer, dataSource.RowValues());

            rowsWritten = false;
        }

        return !rowsWritten;
    }

    /// <summary>
    /// Joins fields with commas and wraps a field in double quotes when it contains a quote, comma,
    /// CR or LF, doubling its inner quotes: say "hi", ok becomes "say ""hi"", ok".
    /// </summary>
    private static void WriteCsvLine(StreamWriter writer, IEnumerable<string> fields)
    {
        var line = new StringBuilder();
        var i = 0;

        foreach (string field in fields)
        {
            if (i > 0)
            {
                line.Append(',');
            }

            if (field.IndexOfAny(SymbolsToEscape) != -1)
            {
                line.Append('"');
                foreach (char symbol in field)
                {
                    if (symbol == '"')
                    {
                        line.Append("\"\"");
                    }
                    else
                    {
                        line.Append(symbol);
                    }
                }

                line.Append('"');
            }
            else
            {
                line.Append(field);
            }

            ++i;
        }

        writer.WriteLine(line.ToString());
    }
    
    /// <summary>
    /// Replaces each character that Path.GetInvalidFileNameChars reports for the current platform
    /// with an underscore, so "Q1/Q2" becomes "Q1_Q2"; null or empty input is returned unchanged.
    /// </summary>
    private static string EscapeFileName(string fileName)
    {
        if (string.IsNullOrEmpty(fileName))
        {
            return fileName;
        }

        char[] invalidPathChars = Path.GetInvalidFileNameChars();
        char[] fileNameChars = fileName.ToCharArray();
        for (var i = 0; i < fileNameChars.Length; ++i)
        {
            fileNameChars[i] = invalidPathChars.Contains(fileNameChars[i]) ? '_' : fileNameChars[i];
        }
        
        return new string(fileNameChars);
    }
    
    /// <summary>
    /// Swallows every exception from File.Delete, so cleanup cannot replace an error that is
    /// already propagating out of Write.
    /// </summary>
    private static void RemoveFilesSafe(IEnumerable<string> tmpFiles)
    {
        foreach (var tmpFile in tmpFiles)
        {
            try
            {
                File.Delete(tmpFile);
            }
            catch
            {
                // ignore
            }
        }
    }
}
