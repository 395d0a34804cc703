using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Cyleno.Reporter.Shared.Audit
{
    /// <summary>
    /// Where an audited action was reported from: the module (assembly file) and the type and
    /// method of the code that called GetSource.
    /// </summary>
    public class AuditSource
    {
        public AuditSource()
        {
        }

        public AuditSource(string moduleName, string location)
        {
            ModuleName = moduleName;
            Location = location;
        }

        public string ModuleName { get; set; }

        public string Location { get; set; }

        /// <summary>
        /// Takes the caller's frame, so it must be called directly by the code that reports the
        /// action (for example _auditService.ReportAdminAction(AuditSource.GetSource(), ...)).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AuditSource GetSource()
        {
            var method = new StackFrame(1, false).GetMethod();

            return new AuditSource
            {
                ModuleName = method?.Module.FullyQualifiedName,
                Location = method == null ? null : method.DeclaringType?.FullName + "." + method.Name,
            };
        }
    }
}
