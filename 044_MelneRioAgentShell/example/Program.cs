using System;
using MelneRio.Agent.Shell;

// What the server product does with the COM-visible shell: creates it (which builds the agent host from the settings
// beside the program), starts the host, and stops it when it closes (here: at the end of standard input).
var shell = new AgentShell();
shell.OnAgentConnected += args => Console.WriteLine($"Agent {args.AgentId} connected from \"{args.Hostname}\"");
shell.Start();
Console.WriteLine($"Agent host started. Master agent ID: {shell.GetMasterId()}");
// Each line "AGENT_ID ENTITY_TYPE UID" asks for the runtime state of a backup server's component, as the product's
// monitoring does through the runtime service controller (ENTITY_TYPE: a MelneRio.Enums.EntityType number).
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length != 3)
        continue;
    try
    {
        Console.WriteLine("Runtime state: " + shell.GetVbrRuntimeServiceController()
            .GetRuntimeServiceState(Guid.Parse(words[0]), int.Parse(words[1]), Guid.Parse(words[2])));
    }
    catch (Exception e)
    {
        Console.WriteLine("Runtime state failed: " + e.Message);
    }
}
shell.Stop();
Console.WriteLine("Agent host stopped");
