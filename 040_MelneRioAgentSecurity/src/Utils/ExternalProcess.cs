/*
 * Runs an external program synchronously with redirected stdin, stdout and stderr, optionally
 * writing text to stdin. It then logs the program's output and turns a failing exit code into an
 * exception. The caller receives stdout through the out parameter, while stderr only reaches the
 * log and the exception message.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Security.Utils;

public static class ExternalProcess
{
    public static void StartProcess(string fileName, string[] arguments, string input, out string output, bool loggingOutput, ILogger logger, int successExitCode = 0)
    {
        logger.LogInformation($"Starting {fileName} with \"{string.Join(" ", arguments)}\".");
        ProcessStartInfo processStartInfo = new ProcessStartInfo(fileName)
        {
            RedirectStandardError = true,
            RedirectStandardOutput = true,
            RedirectStandardInput = true,
            UseShellExecute = false,
            CreateNoWindow = true
        };
        string[] array = arguments;
        foreach (string item in array)
        {
            // ArgumentList passes each entry as its own argument, so spaces inside an entry do not
            // split it. The log line above joins the entries with spaces only for display.
            processStartInfo.ArgumentList.Add(item);
        }

        using (Process process = Process.Start(processStartInfo))
        {
            if (!string.IsNullOrEmpty(input))
            {
                process.StandardInput.Write(input);
                process.StandardInput.Close();
            }

            Task<string> errorTask = process.StandardError.ReadToEndAsync();
            output = process.StandardOutput.ReadToEnd();
            if (!string.IsNullOrWhiteSpace(output) && loggingOutput)
            {
                logger.LogInformation(output);
            }

            // Stderr is read concurrently with stdout, so neither pipe can fill and block the child.
            string text = errorTask.Result;
            if (!string.IsNullOrWhiteSpace(text))
            {
                logger.LogInformation(text);
            }

            process.WaitForExit();
            // Exit code 0 is always accepted alongside successExitCode. For example, with
            // successExitCode 1, both 0 and 1 pass and 2 throws with stderr as the message.
            if (process.ExitCode != 0 && process.ExitCode != successExitCode)
            {
                throw new Exception(text);
            }
        }
    }
}
