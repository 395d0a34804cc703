/*
 * Holds alarm actions for COM callers, who add them through AddAction since the list property is
 * hidden from COM.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MelneRio.ServiceNow.Client
{
    [ComVisible(true)]
    [Guid("1B1A2545-2AF5-4659-B76C-E502E39C317B")]
    [ClassInterface(ClassInterfaceType.None)]
    public class AlarmActions: IAlarmActions
    {
        public AlarmActions()
        {
            Actions = new List<IAlarmAction>();
        }

        /// <summary>
        /// Recreates the list if Actions was set to null; null and duplicate actions are kept as
        /// given.
        /// </summary>
        public void AddAction(IAlarmAction action)
        {
            if (Actions == null)
            {
                Actions = new List<IAlarmAction>();
            }

            Actions.Add(action);
        }

        [ComVisible(false)]
        public IList<IAlarmAction> Actions { get; set; }
    }
}
