/*
 * Data collection task that keeps an ordered list of task containers on top of its inherited email
 * settings. Its constructor sets the DataCollection type, and subclass constructors run after it
 * and overwrite that value. The list exists from construction on, and the Containers setter
 * refills that same list in place, so a reference taken from the getter keeps seeing the current
 * contents.
 */
using System.Collections.Generic;
using System.Linq;
using MelneRio.Enums;

namespace DBCommon
{
    public class EnumeratingTask : TaskWithEmailMessageSettings
    {
        public EnumeratingTask()
        {
            this.taskType = ReporterTaskType.DataCollection;
        }

        public override string TaskTypeString
        {
            get
            {
                return "Data collection";
            }
        }


        /// <summary>
        /// Task containers
        /// </summary>
        public List<ITaskContainer> Containers
        {
            get
            {
                return listContainer;
            }
            // A null value makes AddRange throw ArgumentNullException after the list has already
            // been cleared.
            set
            {
                if (listContainer != null)
                {
                    listContainer.Clear();
                    listContainer.AddRange(value);
                }
                else
                {
                    listContainer = new List<ITaskContainer>();
                    listContainer.AddRange(value);
                }
            }
        }


        /// <summary>
        /// Ignores a container whose ID is already present, so IDs stay unique for additions made
        /// here; the setter and the list returned by the getter do no such check.
        /// </summary>
        public void AddVIContainer(ITaskContainer VIContainer)
        {
            if (listContainer.Any(a => a.ID == VIContainer.ID))
            {
                return;
            }
            listContainer.Add(VIContainer);
        }

        /// <summary>
        /// List.Remove drops the first element equal to the argument and returns false when none
        /// matches.
        /// </summary>
        public bool RemoveVIContainer(ITaskContainer VIContainer)
        {
            return listContainer.Remove(VIContainer);
        }

        /// <summary>
        /// An index outside 0 to Count - 1 throws ArgumentOutOfRangeException.
        /// </summary>
        public void RemoveVIContainerAt(int index)
        {
            listContainer.RemoveAt(index);
        }

        private List<ITaskContainer> listContainer = new List<ITaskContainer>();
    }
}
