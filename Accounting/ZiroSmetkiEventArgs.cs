using System;

namespace Accounting
{
	// The event arguments SmetkoPlan.cs's delegates name; like NewZiroSmetkiEventArgs they carry no data.
	public class MoveInAllZiroSmetkiEventArgs : EventArgs { }
	public class SelectFromAllZiroSmetkiEventArgs : EventArgs { }
	public class EscapeFromZiroSmetkiEventArgs : EventArgs { }
	public class EscapeZiroSmetkiEventArgs : EventArgs { }
	public class StatusBarInfEventArgs : EventArgs { }
}
