/*
 * Database connection string plus the timeout applied to commands.
 */
using System;

namespace MelneRio.Agent.Interface.Models;

public class DbConfig
{
    public string ConnectionString { get; set; }
    public TimeSpan CommandTimeout { get; set; }
}
