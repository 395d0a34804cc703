/*
 * Places callouts around an automatic layout pass in two ways. BaseCalloutManager exposes a before
 * step and an after step; both log the UseCallouts setting, do nothing when it is off, and
 * otherwise call the subclass step. The after step relies on state left by the before step.
 * CalManGCConToObj drops a callout for each object that needs one, groups it and ties it to the
 * object with a temporary connector; after layout it deletes the connectors, then ungroups and
 * initializes each callout. CalManCGrWithObj initializes each callout at once and groups it with
 * its object, then ungroups them after layout.
 */
using Microsoft.Office.Interop.Visio;
using System.Collections.Generic;
using static VisioReport.Stencils;
using System;
using Cyleno.Common;

namespace VisioReport
{
	public abstract class BaseCalloutManager : ICalloutManager
	{
		//constructors
        #region Constructors
		protected BaseCalloutManager(Page page, IEnumerable<VisioObject> visObjects)
		{
			this.m_Page = page;
			this.m_VisObjects = visObjects;
		}
        #endregion
		//protected data and functions
        #region protected
		protected Microsoft.Office.Interop.Visio.Page m_Page;
		protected IEnumerable<VisioObject> m_VisObjects;
		protected abstract void ActionBeforeLayoutImpl();
		protected abstract void ActionAfterLayoutImpl();
        #endregion protected

		#region ICalloutManager public
		//public data and methods
        #region public
		public void ActionBeforeLayout()
		{
			Log.Message("ActionBeforeLayout. UseCallouts: " + Shared.Instance.ReportsConfig.UseCallouts.ToString());
			if (!Shared.Instance.ReportsConfig.UseCallouts)
				return;
			ActionBeforeLayoutImpl();
		}
		public void ActionAfterLayout()
		{
			Log.Message("ActionAfterLayout. UseCallouts: " + Shared.Instance.ReportsConfig.UseCallouts.ToString());
			if (!Shared.Instance.ReportsConfig.UseCallouts)
				return;
			ActionAfterLayoutImpl();
		}
        #endregion public
		#endregion ICalloutManager public
	}

	class CalManGCConToObj : BaseCalloutManager
	{
		//constructors
        #region Constructors

		public CalManGCConToObj(Page page, IEnumerable<VisioObject> visObjects) : base(page, visObjects)
		{	}
        #endregion

		//protected data and functions
        #region protected
		protected override void ActionBeforeLayoutImpl()
		{
			DropAndConnectCallouts(this.m_Page, this.m_VisObjects);
		}
		protected override void ActionAfterLayoutImpl()
		{
			InitializeCallouts();
		}
        #endregion protected

		//private data and methods
        #region private

		List<Shape> m_TempCalloutsConnectors = new List<Shape>();
		/// <summary>
		/// Holds the groups made before layout until InitializeCallouts ungroups them; this list is
		/// not cleared.
		/// </summary>
		List<GroupedCalloutEl> m_GroupedCallouts = new List<GroupedCalloutEl>();

		void DropAndConnectCallouts(Page page, IEnumerable<VisioObject> visObjects)
		{
			foreach (VisioObject visObj in visObjects)
			{
				if (!visObj.NeedCallout)
					continue;
				//CreateCallout
				var callout = new CalloutEl(visObj);
				callout.Drop(page);

				var groupedCallout = new GroupedCalloutEl(callout);

				m_GroupedCallouts.Add(groupedCallout);
				// соединение каллаута с  объектом
				var calloutConnector = page.Drop(Stencils.CylenoStencil.GetConnector(), 0, 0);
				// The connector runs from the group's center to the object's center and is stored
				// so it can be deleted after layout.
				VisioUtils.ConnectConnectorFrom(calloutConnector, VisioUtils.CenterCell(groupedCallout.Shape));
				VisioUtils.ConnectConnectorTo(calloutConnector, VisioUtils.CenterCell(visObj.Shape));
				m_TempCalloutsConnectors.Add(calloutConnector);
			}
		}

		public void InitializeCallouts()
		{
			// Connectors are deleted before ungrouping; each callout then passes itself to its
			// object's SetCallout through Initialize.
			DestroyTempConnectors();
			foreach (GroupedCalloutEl groupedCallout in m_GroupedCallouts)
			{
				groupedCallout.Ungroup().Initialize();
			}
		}

		void DestroyTempConnectors()
		{
			foreach (Shape tempConnector in this.m_TempCalloutsConnectors)
			{
				tempConnector.Delete();
			}
			// Clearing the list stops a second call from deleting the same shapes again.
			this.m_TempCalloutsConnectors.Clear();
		}
        #endregion private
	}

	public class CalManCGrWithObj : BaseCalloutManager
	{
		//constructors
        #region Constructors

		public CalManCGrWithObj(Page page, IEnumerable<VisioObject> visObjects) : base(page, visObjects)
		{	}
        #endregion

		//protected data and functions
        #region protected
		protected override void ActionBeforeLayoutImpl()
		{
			DropCalloutsAndGroupWithObjects(this.m_Page, this.m_VisObjects);
		}
		protected override void ActionAfterLayoutImpl()
		{
			UngroupObjectsAndCallouts(this.m_VisObjects);
		}
        #endregion protected

		//private data and methods
        #region private
		void DropCalloutsAndGroupWithObjects(Page page, IEnumerable<VisioObject> visObjects)
		{
			foreach (VisioObject visObj in visObjects)
			{
				if (!visObj.NeedCallout)
					continue;
				//Create Callout
				var callout = new CalloutEl(visObj);
				callout.Drop(page);
				// Initialize hands the callout to its object before the two are grouped.
				callout.Initialize();
				visObj.GroupWithCallout(callout, page);
			}
		}

		void UngroupObjectsAndCallouts(IEnumerable<VisioObject> visObjects)
		{
			foreach (VisioObject visObj in visObjects)
			{
				if (!visObj.NeedCallout)
					continue;
				
				// A null result throws and leaves any later objects still grouped.
				var unGroupedCallout = visObj.UngroupCallout();
				if (unGroupedCallout == null)
					throw new System.InvalidOperationException("callout == null");

			}
		}
        #endregion private
		
	}

}
