namespace Daldatec.Internal.Engine
{
	using System;
	using System.Collections.Generic;
	
	/// <summary>
	/// Static-only holder for clean-up callbacks; the private constructor throws so no instance can
	/// be made.
	/// </summary>
	public sealed partial class Api
	{
		private Api()
		{
			throw new System.InvalidOperationException( "This class can not be instantiated." );
		}
		
		private static object syncObject_;
		private static List<CleanUpHandler> registeredCallbacks_;
		private static bool registerCalled_;
		
		static Api()
		{
			init_Class();
		}
		
		private static void init_Class()
		{
			syncObject_ = new object();
			registeredCallbacks_ = new List<CleanUpHandler>();
			registerCalled_ = false;
		}
		
		/// <summary>
		/// A null callback is ignored without error. Adding to the list is serialized on
		/// syncObject_, so registrations from several threads are allowed.
		/// </summary>
		public static void RegisterForCleanUp(CleanUpHandler callback)
		{
			if ( (object)callback == null )
				return;
			try
			{
				System.Threading.Monitor.Enter(syncObject_);
				registeredCallbacks_.Add(callback);
			}
			finally
			{
				System.Threading.Monitor.Exit(syncObject_);
			}
		}

		/// <summary>
		/// Called once by Loader before any assembly is registered; later calls change nothing.
		/// </summary>
		public static void Register()
		{
			lock (syncObject_)
			{
				registerCalled_ = true;
			}
		}

		/// <summary>
		/// Runs every registered clean-up callback, in the order of registration. The callbacks
		/// stay registered, so a later CleanUp runs them again.
		/// </summary>
		public static void CleanUp()
		{
			CleanUpHandler[] callbacks;
			lock (syncObject_)
			{
				callbacks = registeredCallbacks_.ToArray();
			}
			foreach (CleanUpHandler callback in callbacks)
			{
				callback();
			}
		}
	}
}
