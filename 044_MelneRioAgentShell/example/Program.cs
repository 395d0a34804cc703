using System;
using MelneRio.Agent.Shell;

// What the server product does with the COM-visible shell: creates it (which builds the agent host from the settings
// beside the program), starts the host, and stops it when it closes (here: at the end of standard input).
var shell = new AgentShell();
shell.OnAgentConnected += args => Console.WriteLine($"Agent {args.AgentId} connected from \"{args.Hostname}\"");
shell.Start();
Console.WriteLine($"Agent host started. Master agent ID: {shell.GetMasterId()}");
Console.In.ReadToEnd();
shell.Stop();
Console.WriteLine("Agent host stopped");
