/*
 * Keeps the name InvocationOptionConsts as an obsolete subclass bound to the same Java class,
 * inheriting every constant.
 */
using System;

namespace Com.Dravavex.Bug.Invocation
{
	[global::Android.Runtime.Register ("com/dravavex/bug/invocation/InvocationOption", DoNotGenerateAcw=true)]
	[Obsolete ("Use the 'InvocationOption' type. This type will be removed in a future release.")]
	public abstract class InvocationOptionConsts : InvocationOption
	{
		InvocationOptionConsts ()
		{
		}
	}
}
