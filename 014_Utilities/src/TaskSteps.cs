/*
 * Defines task step names as string constants, plus a lazily filled table that gives most steps a
 * percentage of the total run time and is checked to add up to 100.
 */
using System;
using System.Collections.Generic;

namespace Utilities
{
	public static class TaskSteps
	{
        /// <summary>
        /// Private prefix shared by the retrieval step names, so RETRIEVE_LICENSE reads "Retrieving
        /// license data". Because the joined strings are constants, they never change and can serve
        /// as dictionary keys.
        /// </summary>
        private const string GETTING = "Retrieving";
		public const string CONNECT					= "Initializing connection";
		public const string RETRIEVE_OBJECTCONTENT	= GETTING + " VI infrastructure";
		public const string RETRIEVE_LICENSE		= GETTING + " license data";
		public const string RETRIEVE_CUSTOMPROPS	= GETTING + " custom properties";
		public const string RETRIEVE_VPXSETTINGS	= GETTING + " VC client settings";
		public const string RETRIEVE_DVS			= GETTING + " distributed virtual network data";
		public const string RETRIEVE_PNICHINTS		= GETTING + " additional physical NICs data";
		public const string RETRIEVE_USERS			= GETTING + " domain users";
		public const string RETRIEVE_ROLES			= GETTING + " roles and privileges";
		public const string RETRIEVE_HOSTPROFILES	= GETTING + " host profiles";
		public const string RETRIEVE_COMPLIANCE		= GETTING + " host profiles compliance data";		
		public const string CREATE_FSEARCH_TASK		= "Creating file search tasks";
		public const string WAIT_FSEARCH_TASK		= "Waiting for file search tasks to complete";

		public const string EXPORT_GENERIC			= "Exporting infrastructure data";
		public const string EXPORT_VM_FILES			= "Exporting virtual machine files";

		public const string GATHERING_OBJECTS		= "Gathering and analyzing objects" ;
        public const string WRITING_OBJECTS			= "Writing changed objects";
		public const string WRITING_PROPERTIES		= "Writing properties";
		public const string UPDATING_APROPERTIES	= "Updating aggregated properties";

		/// <summary>
		/// PROCESS_LINKPROPERTIES, WRITE_LINK_PROPS and FILL_LOP get no percentage below, so
		/// looking them up with the indexer throws KeyNotFoundException; TryGetValue or ContainsKey
		/// avoids that.
		/// </summary>
		public const string PROCESS_LINKPROPERTIES	= "Processing link properties";
		public const string WRITE_LINK_PROPS		= "Writing link properties";

		public const string FILL_LOP				= "Fill actual object properties";
		
		private static Dictionary<string, int> taskStepTimePercentDictionary = new Dictionary<string, int>();

		public static Dictionary<string, int> TaskStepTimePercentDictionary
		{
			get
			{
				// The table is filled only while it is empty, normally on the first get. The same
				// instance is returned afterwards, so changes made by callers persist and are not
				// checked again.
				if ( taskStepTimePercentDictionary.Count == 0 )
				{
					// The values below add up to exactly 100
					// (5+12+8+8+2+6+6+1+4+4+6+4+14+1+2+1+4+4+8), so changing one value means
					// changing another to keep that total.
					taskStepTimePercentDictionary[TaskSteps.CONNECT]                 =    5;
					taskStepTimePercentDictionary[TaskSteps.RETRIEVE_OBJECTCONTENT]  =   12;
					taskStepTimePercentDictionary[TaskSteps.RETRIEVE_LICENSE]        =    8;
					taskStepTimePercentDictionary[TaskSteps.RETRIEVE_CUSTOMPROPS]    =    8;
					taskStepTimePercentDictionary[TaskSteps.RETRIEVE_VPXSETTINGS]    =    2;
					taskStepTimePercentDictionary[TaskSteps.RETRIEVE_DVS]            =    6;
					taskStepTimePercentDictionary[TaskSteps.RETRIEVE_PNICHINTS]      =    6;
					taskStepTimePercentDictionary[TaskSteps.RETRIEVE_USERS]          =    1;
					taskStepTimePercentDictionary[TaskSteps.RETRIEVE_ROLES]          =    4;
					taskStepTimePercentDictionary[TaskSteps.RETRIEVE_HOSTPROFILES]   =    4;
					taskStepTimePercentDictionary[TaskSteps.RETRIEVE_COMPLIANCE]     =    6;
					taskStepTimePercentDictionary[TaskSteps.CREATE_FSEARCH_TASK]     =    4;
					taskStepTimePercentDictionary[TaskSteps.WAIT_FSEARCH_TASK]       =   14;
					taskStepTimePercentDictionary[TaskSteps.EXPORT_GENERIC]          =    1;
					taskStepTimePercentDictionary[TaskSteps.EXPORT_VM_FILES]         =    2;
					taskStepTimePercentDictionary[TaskSteps.GATHERING_OBJECTS]       =    1;
					taskStepTimePercentDictionary[TaskSteps.WRITING_OBJECTS]         =    4;
					taskStepTimePercentDictionary[TaskSteps.WRITING_PROPERTIES]      =    4;
					taskStepTimePercentDictionary[TaskSteps.UPDATING_APROPERTIES]    =    8;

					int sumOfPercents = 0;
					foreach ( int percent in taskStepTimePercentDictionary.Values )
						sumOfPercents += percent;

					// Any total other than 100 throws ArgumentOutOfRangeException with the actual
					// sum in the message, e.g. 99.
					if ( sumOfPercents != 100 )
						throw new ArgumentOutOfRangeException( string.Format( "Sum of all step time percents must be equal 100 ({0})", sumOfPercents ) );
				}

				return taskStepTimePercentDictionary;
			}
		}
	}
}
