/*
 * Bridges .NET event subscriptions on a chart to a COM connection point. Each handler added
 * through ChartEvents_Event gets its own ChartEvents_SinkHelper, which is advised on the
 * connection point and kept in a list together with its cookie. The connection point is looked up
 * lazily by the first add, through the container passed to the constructor. It is released when
 * the last helper is removed, or when Dispose or the finalizer runs, and a later add looks it up
 * again. Every add, remove and release runs under a Monitor lock on the instance, so the list and
 * the connection point change together.
 */
namespace Microsoft.Office.Interop.Excel
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Threading;

	[ClassInterface(ClassInterfaceType.None), ComVisible(false)]
	internal sealed partial class ChartEvents_EventProvider : ChartEvents_Event, IDisposable
	{
		/// <summary>
		/// Set by the constructor and read only by Init to find the connection point.
		/// </summary>
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One ChartEvents_SinkHelper per subscription, holding its cookie and the one delegate its
		/// add method assigned. Init creates it, and the last remove or Release sets it to null
		/// together with m_ConnectionPoint.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null until the first add, and null again after the last remove or after Release. The add
		/// methods test it to decide whether Init must run first.
		/// </summary>
		private UCOMIConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Every add_ method follows this pattern: under the lock, connect on first use, then
		/// advise a fresh sink helper so that each handler has its own connection and cookie.
		/// Adding the same handler twice therefore creates two helpers and two connections.
		/// </summary>
		public void add_Calculate(ChartEvents_CalculateEventHandler param0)
		{
			// Locking on the instance serializes this method with the remove methods and Release,
			// which read and rewrite the same fields.
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					// Init also creates the helper list, so it must run before the Add below.
					Init();
				}
				ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
				int cookie = 0;
				// Advise registers the helper with the COM source and returns the cookie that
				// Unadvise needs later. If it throws, the helper is never stored, and the finally
				// block still releases the lock.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				// Only the Calculate slot is filled, so the remove methods for other events never
				// match this helper.
				helper.m_CalculateDelegate = param0;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same steps as add_Calculate, with the handler stored in the SeriesChange slot of a new
		/// helper.
		/// </summary>
		public void add_SeriesChange(ChartEvents_SeriesChangeEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_SeriesChangeDelegate = param0;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same steps as add_Calculate; the new helper carries only the Select delegate.
		/// </summary>
		public void add_Select(ChartEvents_SelectEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_SelectDelegate = param0;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same steps as add_Calculate, filling the BeforeDoubleClick slot.
		/// </summary>
		public void add_BeforeDoubleClick(ChartEvents_BeforeDoubleClickEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_BeforeDoubleClickDelegate = param0;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same steps as add_Calculate; only remove_DragOver can later match this helper.
		/// </summary>
		public void add_DragOver(ChartEvents_DragOverEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_DragOverDelegate = param0;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same steps as add_Calculate, filling the DragPlot slot of its own helper.
		/// </summary>
		public void add_DragPlot(ChartEvents_DragPlotEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_DragPlotDelegate = param0;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same steps as add_Calculate, filling the BeforeRightClick slot.
		/// </summary>
		public void add_BeforeRightClick(ChartEvents_BeforeRightClickEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_BeforeRightClickDelegate = param0;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same steps as add_Calculate; each MouseMove handler gets a separate connection and
		/// cookie.
		/// </summary>
		public void add_MouseMove(ChartEvents_MouseMoveEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_MouseMoveDelegate = param0;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same steps as add_Calculate, filling the MouseUp slot.
		/// </summary>
		public void add_MouseUp(ChartEvents_MouseUpEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_MouseUpDelegate = param0;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same steps as add_Calculate, filling the MouseDown slot.
		/// </summary>
		public void add_MouseDown(ChartEvents_MouseDownEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_MouseDownDelegate = param0;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same steps as add_Calculate, filling the Resize slot.
		/// </summary>
		public void add_Resize(ChartEvents_ResizeEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_ResizeDelegate = param0;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same steps as add_Calculate, filling the Deactivate slot.
		/// </summary>
		public void add_Deactivate(ChartEvents_DeactivateEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_DeactivateDelegate = param0;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same steps as add_Calculate, filling the Activate slot.
		/// </summary>
		public void add_Activate(ChartEvents_ActivateEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ChartEvents_SinkHelper helper = new ChartEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_ActivateDelegate = param0;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Runs only while m_ConnectionPoint is null and under the caller's lock. It asks the
		/// container for the connection point matching the fixed GUID and starts an empty helper
		/// list.
		/// </summary>
		private void Init()
		{
			UCOMIConnectionPoint point = null;
			// The GUID, built from its sixteen bytes, is the ID of the outgoing interface whose
			// connection point is wanted. If FindConnectionPoint throws, m_ConnectionPoint stays
			// null and the next add tries again.
			Guid guid = new Guid(new byte[] { 15, 0x44, 2, 0, 0, 0, 0, 0, 0xc0, 0, 0, 0, 0, 0, 0, 0x46 });
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out point);
			m_ConnectionPoint = (UCOMIConnectionPoint) point;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Every remove_ method follows this pattern: under the lock, find the first helper whose
		/// Calculate delegate equals param0, unadvise it and drop it from the list. When it was the
		/// only helper, the connection point is released too. A handler that was never added, or a
		/// call made after everything was released, does nothing.
		/// </summary>
		public void remove_Calculate(ChartEvents_CalculateEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				// A null list means no connection exists, so there is nothing to unadvise.
				if (m_aEventSinkHelpers != null)
				{
					// count is read before RemoveAt, so it still includes the match; that is why
					// the test below uses count <= 1.
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper) m_aEventSinkHelpers[index];
							// Delegate.Equals compares target and method, so a new delegate for
							// the same method on the same object still finds the helper. Helpers
							// made for other events hold null here and are skipped.
							if ((helper.m_CalculateDelegate != null) && helper.m_CalculateDelegate.Equals(param0))
							{
								// The helper is removed before Unadvise, so it is already out of
								// the list even if Unadvise throws.
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								// Example: with one helper for Calculate and one for Select, count
								// is 2, so removing Calculate keeps the connection point. A later
								// remove_Select then sees count 1 and releases it.
								if (count <= 1)
								{
									// Releasing the connection point and nulling both fields
									// returns the object to its unconnected state, so the next add
									// runs Init again.
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								// Only the first match is removed, so a handler added twice needs
								// two removes. Breaking here also stops the loop before it indexes
								// the shortened list with the old count.
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same search and teardown as remove_Calculate, matching the SeriesChange slot.
		/// </summary>
		public void remove_SeriesChange(ChartEvents_SeriesChangeEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((helper.m_SeriesChangeDelegate != null) && helper.m_SeriesChangeDelegate.Equals(param0))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same as remove_Calculate; helpers without a Select delegate are skipped.
		/// </summary>
		public void remove_Select(ChartEvents_SelectEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((helper.m_SelectDelegate != null) && helper.m_SelectDelegate.Equals(param0))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same as remove_Calculate, matching the BeforeDoubleClick slot.
		/// </summary>
		public void remove_BeforeDoubleClick(ChartEvents_BeforeDoubleClickEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((helper.m_BeforeDoubleClickDelegate != null) && helper.m_BeforeDoubleClickDelegate.Equals(param0))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same as remove_Calculate, matching the DragOver slot; only the first equal helper goes.
		/// </summary>
		public void remove_DragOver(ChartEvents_DragOverEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((helper.m_DragOverDelegate != null) && helper.m_DragOverDelegate.Equals(param0))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same as remove_Calculate, matching the DragPlot slot.
		/// </summary>
		public void remove_DragPlot(ChartEvents_DragPlotEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((helper.m_DragPlotDelegate != null) && helper.m_DragPlotDelegate.Equals(param0))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same as remove_Calculate, matching the BeforeRightClick slot.
		/// </summary>
		public void remove_BeforeRightClick(ChartEvents_BeforeRightClickEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((helper.m_BeforeRightClickDelegate != null) && helper.m_BeforeRightClickDelegate.Equals(param0))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same as remove_Calculate, matching the MouseMove slot.
		/// </summary>
		public void remove_MouseMove(ChartEvents_MouseMoveEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((helper.m_MouseMoveDelegate != null) && helper.m_MouseMoveDelegate.Equals(param0))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same as remove_Calculate, matching the MouseUp slot.
		/// </summary>
		public void remove_MouseUp(ChartEvents_MouseUpEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((helper.m_MouseUpDelegate != null) && helper.m_MouseUpDelegate.Equals(param0))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same as remove_Calculate, matching the MouseDown slot.
		/// </summary>
		public void remove_MouseDown(ChartEvents_MouseDownEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((helper.m_MouseDownDelegate != null) && helper.m_MouseDownDelegate.Equals(param0))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same as remove_Calculate, matching the Resize slot.
		/// </summary>
		public void remove_Resize(ChartEvents_ResizeEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((helper.m_ResizeDelegate != null) && helper.m_ResizeDelegate.Equals(param0))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same as remove_Calculate, matching the Deactivate slot.
		/// </summary>
		public void remove_Deactivate(ChartEvents_DeactivateEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((helper.m_DeactivateDelegate != null) && helper.m_DeactivateDelegate.Equals(param0))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same as remove_Calculate, matching the Activate slot; removing the last helper of any
		/// kind releases the connection.
		/// </summary>
		public void remove_Activate(ChartEvents_ActivateEventHandler param0)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper) m_aEventSinkHelpers[index];
							if ((helper.m_ActivateDelegate != null) && helper.m_ActivateDelegate.Equals(param0))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		// The events of ChartEvents_Event, each handed to its add_/remove_ method above.
		event ChartEvents_ActivateEventHandler ChartEvents_Event.Activate { add { add_Activate(value); } remove { remove_Activate(value); } }
		event ChartEvents_BeforeDoubleClickEventHandler ChartEvents_Event.BeforeDoubleClick { add { add_BeforeDoubleClick(value); } remove { remove_BeforeDoubleClick(value); } }
		event ChartEvents_BeforeRightClickEventHandler ChartEvents_Event.BeforeRightClick { add { add_BeforeRightClick(value); } remove { remove_BeforeRightClick(value); } }
		event ChartEvents_CalculateEventHandler ChartEvents_Event.Calculate { add { add_Calculate(value); } remove { remove_Calculate(value); } }
		event ChartEvents_DeactivateEventHandler ChartEvents_Event.Deactivate { add { add_Deactivate(value); } remove { remove_Deactivate(value); } }
		event ChartEvents_DragOverEventHandler ChartEvents_Event.DragOver { add { add_DragOver(value); } remove { remove_DragOver(value); } }
		event ChartEvents_DragPlotEventHandler ChartEvents_Event.DragPlot { add { add_DragPlot(value); } remove { remove_DragPlot(value); } }
		event ChartEvents_MouseDownEventHandler ChartEvents_Event.MouseDown { add { add_MouseDown(value); } remove { remove_MouseDown(value); } }
		event ChartEvents_MouseMoveEventHandler ChartEvents_Event.MouseMove { add { add_MouseMove(value); } remove { remove_MouseMove(value); } }
		event ChartEvents_MouseUpEventHandler ChartEvents_Event.MouseUp { add { add_MouseUp(value); } remove { remove_MouseUp(value); } }
		event ChartEvents_ResizeEventHandler ChartEvents_Event.Resize { add { add_Resize(value); } remove { remove_Resize(value); } }
		event ChartEvents_SelectEventHandler ChartEvents_Event.Select { add { add_Select(value); } remove { remove_Select(value); } }
		event ChartEvents_SeriesChangeEventHandler ChartEvents_Event.SeriesChange { add { add_SeriesChange(value); } remove { remove_SeriesChange(value); } }

		/// <summary>
		/// Only stores the container, so no COM connection is made until the first add. The cast
		/// throws InvalidCastException if param0 does not implement UCOMIConnectionPointContainer.
		/// </summary>
		public ChartEvents_EventProvider(object param0)
		{
			m_ConnectionPointContainer = (UCOMIConnectionPointContainer) param0;
		}

		public void Dispose()
		{
			// Release disconnects every remaining helper. Suppressing finalization afterwards
			// stops the finalizer from calling Release again, although that second call would find
			// m_ConnectionPoint null and do nothing.
			this.Release();
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Runs Release on the finalizer thread when Dispose was never called, so connections that
		/// are still open get unadvised then.
		/// </summary>
		~ChartEvents_EventProvider()
		{
			Release();
		}

		/// <summary>
		/// The finalizer's cleanup: unadvises every sink still connected and releases the connection
		/// point, as the last remove does.
		/// </summary>
		private void Release()
		{
			Monitor.Enter(this);
			try
			{
				// This test makes Release a no-op after Dispose, after the last remove, or when no
				// add ever ran. When the connection point is non-null the list is too, since Init
				// sets both.
				if (m_ConnectionPoint != null)
				{
					int count = m_aEventSinkHelpers.Count;
					// Each remaining helper is unadvised with its own cookie before the shared
					// connection point is released.
					for (int index = 0; index < count; index++)
					{
						ChartEvents_SinkHelper helper = (ChartEvents_SinkHelper) m_aEventSinkHelpers[index];
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
	}
}
