/*
 * Reads an uploaded form file as text, line by line, and returns an empty string for a null or
 * empty file.
 */
using System.Text;

using Microsoft.AspNetCore.Http;

namespace Cyleno.Reporter.WebApiService.Extensions;

public static class FormFileExtensions
{
    public static async Task<string> ReadAsStringAsync(this IFormFile file)
    {
        var result = new StringBuilder();

        if (file is not null && file.Length > 0)
        {
            using var reader = new StreamReader(file.OpenReadStream());

            while (reader.Peek() >= 0)
            {
                // AppendLine ends each line with Environment.NewLine, after the last line as well.
                result.AppendLine(await reader.ReadLineAsync());
            }
        }

        return result.ToString();
    }
}
