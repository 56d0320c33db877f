/*
 * Wraps a surface context as a FrameHandler and, in DEBUG builds only, drains or collects native
 * error codes while the handler is dirty. A static dictionary guarded by syncRoot keeps one
 * reusable error list per handler, created on first construction. Dispose does nothing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

internal struct ObjectLifetimeScope : IDisposable
{
	private static readonly object syncRoot = new object();
	private static readonly Dictionary<FrameHandler, List<GlErrorCode>> pendingErrors = new Dictionary<FrameHandler, List<GlErrorCode>>();
	private readonly FrameHandler handler;

	public ObjectLifetimeScope(ISurfaceContext context)
	{
		if (context == null)
		{
			throw new InvalidComObjectException();
		}
		// A context that is not a FrameHandler fails this cast with InvalidCastException.
		handler = (FrameHandler)context;
		lock (syncRoot)
		{
			if (!pendingErrors.ContainsKey(handler))
			{
				pendingErrors.Add(handler, new List<GlErrorCode>());
			}
		}
	}

	[Conditional("DEBUG")]
	internal void DrainPendingCalls()
	{
		if (handler.IsDirty())
		{
			while (NativeBindings.GetError() != 0)
			{
			}
		}
	}

	[Conditional("DEBUG")]
	internal void VerifyQueueResults()
	{
		if (handler.IsDirty())
		{
			List<GlErrorCode> errors = pendingErrors[handler];
			errors.Clear();
			GlErrorCode error;
			do
			{
				error = NativeBindings.GetError();
				errors.Add(error);
			}
			while (error != 0);
			// The loop always stores the terminating zero, so a count of one means nothing was
			// pending, and more means at least one real code.
			if (errors.Count != 1)
			{
				StringBuilder message = new StringBuilder();
				foreach (GlErrorCode item in errors)
				{
					if (item == 0)
					{
						break;
					}
					message.Append(item.ToString());
					message.Append(StringTable.Get(1491411775));
				}
				message.Remove(message.Length - 2, 2);
				throw new RegistrationException(message.ToString());
			}
		}
	}

	public void Dispose()
	{
	}
}
