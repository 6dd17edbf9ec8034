/*
 * Presents a Types.VFO as a flat row of display strings for a grid. Each property reads the bound
 * VFO at call time, and the Label and Role setters write straight back into it. The constructor
 * hooks the VFO's Changed and Removed callbacks. Changed is turned into PropertyChanged events by
 * onChanged. Removed is forwarded to this row's Removed callback, after which Dissolve unhooks
 * both handlers and drops the VFO. Choose maps a column name to a VFO comparison for sorting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevAge.Drawing;
using DevAge.Text.FixedLength;
using Types;

namespace Format;

public class VFOFlat : INotifyPropertyChanged
{
	/// <summary>
	/// Backing store for the explicitly implemented INotifyPropertyChanged.PropertyChanged; it is
	/// raised only from onChanged.
	/// </summary>
	private event PropertyChangedEventHandler? _PropertyChanged;

	private Types.VFO _Bind;

	/// <summary>
	/// Called by onRemoved with this row and the column name the VFO passed, before the row
	/// dissolves; Dissolve sets it back to null.
	/// </summary>
	public Action<VFOFlat, string>? Removed;

	[Browsable(false)]
	public Types.VFO Bind
	{
		get
		{
			return _Bind;
		}
		set
		{
			_Bind = value;
		}
	}

	[DevAge.Text.FixedLength.Width(96)]
	[DisplayName("Label")]
	[Description("VFO Label")]
	public string Label
	{
		get
		{
			return _Bind.Label;
		}
		set
		{
			_Bind.Label = value;
			// fireChanged runs after the assignment, so whatever it notifies sees the new value.
			_Bind.fireChanged("Label");
		}
	}

	[DevAge.Text.FixedLength.Width(48)]
	[Description("Role")]
	[DisplayName("Role")]
	[Alignment(ContentAlignment.MiddleCenter)]
	[TypeConverter(typeof(RoleConverter))]
	public Roles Role
	{
		get
		{
			return _Bind.Role;
		}
		set
		{
			_Bind.Role = value;
			_Bind.fireChanged("Role");
		}
	}

	[Description("Current Frequency")]
	[DevAge.Text.FixedLength.Width(96)]
	[ReadOnly(true)]
	[DisplayName("Current")]
	[Alignment(ContentAlignment.MiddleRight)]
	public string Current
	{
		get
		{
			// The frequency is formatted with the Protocols.Nothing formatter for the radio's
			// store. A VFO with no current channel shows an empty cell.
			Types.Channel current = _Bind.Current;
			if (current != null)
			{
				return Factory.Format(Protocols.Nothing, _Bind.Radio.Store).Hertz(current.Hertz);
			}
			return string.Empty;
		}
	}

	[Description("Protocol or Service")]
	[Alignment(ContentAlignment.MiddleCenter)]
	[DevAge.Text.FixedLength.Width(96)]
	[ReadOnly(true)]
	[DisplayName("Protocol")]
	public string Protocol
	{
		get
		{
			// An inactive radio blanks the cell. Signal VFOs show their own protocol. Voice VFOs
			// show the service only while the current channel is active. Any other role shows
			// nothing.
			if (!_Bind.Radio.Active)
			{
				return string.Empty;
			}
			if (Role == Roles.Signal)
			{
				Protocols protocol = _Bind.Protocol;
				return protocol.ToString();
			}
			if (Role == Roles.Voice)
			{
				Types.Channel current = _Bind.Current;
				if (current != null && current.Active)
				{
					Services pServices = current.Service;
					return pServices.ToString();
				}
			}
			return string.Empty;
		}
	}

	[DisplayName("RSSI")]
	[Alignment(ContentAlignment.MiddleRight)]
	[ReadOnly(true)]
	[Description("Signal strength in decibels dBFS")]
	[DevAge.Text.FixedLength.Width(96)]
	public string RSSI
	{
		get
		{
			if (_Bind.Radio.Active)
			{
				// The int cast drops any fraction toward zero, so a reading of -42.7 shows as -42.
				int num = (int)_Bind.RSSI;
				return num.ToString();
			}
			return string.Empty;
		}
	}

	[DevAge.Text.FixedLength.Width(96)]
	[ReadOnly(true)]
	[DisplayName("Window")]
	[Description("Fine tuning estimate")]
	[Alignment(ContentAlignment.MiddleRight)]
	[Hidden(true)]
	public string Window
	{
		get
		{
			if (_Bind.Radio.Active)
			{
				int num = (int)_Bind.Window;
				return num.ToString();
			}
			return string.Empty;
		}
	}

	[Description("Decode health")]
	[Alignment(ContentAlignment.MiddleRight)]
	[ReadOnly(true)]
	[DisplayName("Health")]
	[DevAge.Text.FixedLength.Width(96)]
	public string Health
	{
		get
		{
			if (_Bind.Radio.Active)
			{
				// "F0" rounds to a whole number with no decimals, so 87.6 shows as "88".
				return _Bind.Health.ToString("F0");
			}
			return string.Empty;
		}
	}

	[DevAge.Text.FixedLength.Width(128)]
	[Description("Source or system")]
	[DisplayName("Source / System")]
	public string Source
	{
		get
		{
			// For Signal, the system comes from the current channel's site first. Otherwise, when
			// the VFO is not discovering and SiteRef is nonzero, it comes from the store's site
			// lookup by log ID. A label is preferred over the formatted system ID.
			if (Role == Roles.Signal)
			{
				Types.System pSystem = null;
				Types.Site pSite;
				if (_Bind.Current != null && _Bind.Current.Site != null)
				{
					pSystem = _Bind.Current.Site.System;
				}
				else if (!_Bind.Discover && _Bind.SiteRef != 0 && _Bind.Radio.Store.GetSiteByLogID(_Bind.SiteRef, out pSite))
				{
					pSystem = pSite.System;
				}
				if (pSystem == null)
				{
					return string.Empty;
				}
				if (!string.IsNullOrEmpty(pSystem.Label))
				{
					return pSystem.Label;
				}
				return Factory.Format(pSystem.Protocol, _Bind.Radio.Store).System(pSystem.ID);
			}
			if (Role == Roles.Voice)
			{
				if (_Bind.Current == null || _Bind.Current.Source == null)
				{
					return string.Empty;
				}
				Address source = _Bind.Current.Source;
				// A label is used only when the source is a Types.User with a non-empty label.
				// Every other source, including non-user addresses, falls back to its formatted
				// user ID.
				Types.User user = source as Types.User;
				string pName = user?.Label;
				if (string.IsNullOrEmpty(pName))
				{
					return Factory.Format(source.System.Protocol, _Bind.Radio.Store).User(source.ID);
				}
				return user.Label;
			}
			return string.Empty;
		}
	}

	[ReadOnly(true)]
	[Description("Target or site")]
	[DevAge.Text.FixedLength.Width(128)]
	[DisplayName("Target / Site")]
	public string Target
	{
		get
		{
			if (Role == Roles.Signal)
			{
				Types.Site site = _Bind.Current?.Site;
				// Uses the same fallback order as Source: the current channel's site first, then
				// the store lookup when not discovering and SiteRef is nonzero.
				if (site == null && !_Bind.Discover && _Bind.SiteRef != 0)
				{
					_Bind.Radio.Store.GetSiteByLogID(_Bind.SiteRef, out site);
				}
				if (site == null)
				{
					return string.Empty;
				}
				if (!string.IsNullOrEmpty(site.Label))
				{
					return site.Label;
				}
				return Factory.Format(site.System.Protocol, _Bind.Radio.Store).Site(site.ID);
			}
			if (Role == Roles.Voice)
			{
				if (_Bind.Current == null)
				{
					return string.Empty;
				}
				SynchronizedCollection<Address> targets = _Bind.Current.Targets;
				// Only the first target is shown. The runtime type picks the Group or User
				// formatter when the target has no label.
				if (targets.Count > 0)
				{
					Address address = targets[0];
					if (!string.IsNullOrEmpty(address.Label))
					{
						return address.Label;
					}
					IFormat format = Factory.Format(address.System.Protocol, _Bind.Radio.Store);
					if (address is Types.Group)
					{
						return format.Group(address.ID);
					}
					return format.User(address.ID);
				}
			}
			return string.Empty;
		}
	}

	[Description("VFO Status")]
	[DisplayName("Status")]
	[ReadOnly(true)]
	[DevAge.Text.FixedLength.Width(128)]
	public string Status => _Bind.Status;

	public VFOFlat(Types.VFO bind)
	{
		Bind = bind;
		// Delegate.Combine appends these handlers, so any existing subscribers on the VFO keep
		// being called.
		Bind.Changed = (Action<Types.VFO, string>)Delegate.Combine(Bind.Changed, new Action<Types.VFO, string>(onChanged));
		Bind.Removed = (Action<Types.VFO, string>)Delegate.Combine(Bind.Removed, new Action<Types.VFO, string>(onRemoved));
	}

	event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
	{
		add
		{
			_PropertyChanged += value;
		}
		remove
		{
			_PropertyChanged -= value;
		}
	}

	public void Dissolve()
	{
		if (_Bind == null)
		{
			return;
		}
		// Delegate.Remove matches on target and method, so these new delegates remove the ones the
		// constructor added for this same instance.
		_Bind.Changed = (Action<Types.VFO, string>)Delegate.Remove(_Bind.Changed, new Action<Types.VFO, string>(onChanged));
		_Bind.Removed = (Action<Types.VFO, string>)Delegate.Remove(_Bind.Removed, new Action<Types.VFO, string>(onRemoved));
		Removed = null;
		_Bind = null;
	}

	private void onChanged(Types.VFO vfo, string column)
	{
		_PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(column));
		// The changed column is always reported first. A "Bind" change additionally refreshes
		// Protocol, Current, Role and Label.
		if (column == "Bind")
		{
			_PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Protocol"));
			_PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Current"));
			_PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Role"));
			_PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Label"));
		}
	}

	private void onRemoved(Types.VFO bind, string column)
	{
		// The handler runs before Dissolve, because Dissolve clears Removed and the bound VFO.
		Action<VFOFlat, string>? removed = Removed;
		if (removed != null)
		{
			removed(this, column);
		}
		Dissolve();
	}

	public static Comparison<Types.VFO> Choose(string column)
	{
		// Unrecognised columns fall back to the label order, just as "Label" does, so "RSSI" sorts
		// with CompareLabel.
		if (!(column == "Label"))
		{
			if (!(column == "Role"))
			{
				if (!(column == "Current"))
				{
					if (!(column == "Status"))
					{
						return Types.VFO.CompareLabel;
					}
					return Types.VFO.CompareStatus;
				}
				return Types.VFO.CompareCurrent;
			}
			return Types.VFO.CompareRole;
		}
		return Types.VFO.CompareLabel;
	}
}
