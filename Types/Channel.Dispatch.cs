using System;

namespace Types
{
	public partial class Channel
	{
		/// <summary>
		/// Applies a channel event: a grant or continuation makes the channel active with its
		/// service, source and targets, logs it, and on a new call asks the store for a voice VFO
		/// to follow it; a release ends the call; BSI and alternate-control events mark the
		/// channel. Returns this channel.
		/// </summary>
		public Channel Dispatch(VFO vfo, History history)
		{
			System system = Site.System;
			bool fresh = !Active;
			TimeSpan elapsed = history.Stamp - LRU;
			switch (history.Verb)
			{
				case Verbs.GrantGroup:
				case Verbs.GrantPatch:
				case Verbs.GrantUser:
				case Verbs.ContinueGroup:
				case Verbs.ContinuePatch:
				case Verbs.ContinueUser:
				case Verbs.Upload:
				case Verbs.Download:
					Active = true;
					Service = history.Service;
					Type = history.Type;
					if (fresh) Starts = history.Stamp;
					LRU = Last = history.Stamp;
					bool patch = history.Verb == Verbs.GrantPatch || history.Verb == Verbs.ContinuePatch;
					// Grants name their source and start a call afresh; continuations keep the
					// source and keep the targets of a call followed closely enough.
					switch (history.Verb)
					{
						case Verbs.GrantGroup:
						case Verbs.GrantPatch:
							Source = system.userByPrototype(history.Source);
							Targeted(system.groupByPrototype(history.Target), patch);
							break;
						case Verbs.GrantUser:
							Source = system.userByPrototype(history.Source);
							Targeted(system.userByPrototype(history.Target), false);
							break;
						case Verbs.ContinueGroup:
						case Verbs.ContinuePatch:
							Targeted(system.groupByPrototype(history.Target), elapsed, patch);
							break;
						case Verbs.ContinueUser:
							Targeted(system.userByPrototype(history.Target), elapsed, false);
							break;
						case Verbs.Upload:
							Source = system.userByPrototype(history.Source);
							break;
					}
					system.Store.Past.WriteAsync(vfo, history);
					fireChanged("Granted");
					if (fresh) system.Store.Follow(this);
					break;
				case Verbs.Release:
					Last = history.Stamp;
					system.Store.Past.WriteAsync(vfo, history);
					Active = false;
					break;
				case Verbs.BSI:
				case Verbs.BSICallsign:
				case Verbs.BSIAddress:
					Last = history.Stamp;
					system.Store.Past.WriteAsync(vfo, history);
					break;
				case Verbs.SiteAlternate:
					Last = history.Stamp;
					if (!Control)
					{
						Control = true;
						fireChanged("Alternate");
					}
					break;
			}
			return this;
		}
	}
}
