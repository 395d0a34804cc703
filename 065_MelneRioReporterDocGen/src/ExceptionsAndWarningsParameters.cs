/*
 * Identifies an exceptions and warnings section by Guid and gives its title.
 */
using System;

namespace MelneRio.Reporter.DocGen;

public class ExceptionsAndWarningsParameters
{
    public Guid Id { get; set; }
    public string Title { get; set; }
}
