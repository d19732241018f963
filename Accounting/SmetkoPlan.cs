/*
 * Declares an event-argument type, the delegate signatures and two interfaces for ZiroSmetka
 * records: IZiroSmetka holds a record's four string fields plus New and Save, and IDBZiroSmetka
 * saves such a record through one method.
 */
using System;
using System.Windows.Forms;
using evveVio.Controls;
using evveVio.SQLConnection;



namespace Accounting
{
	/// <summary>
	/// Carries no data, so handlers of NewZiroSmetkiEventHandler learn only that the event was
	/// raised.
	/// </summary>
	public class NewZiroSmetkiEventArgs:EventArgs
	{
		public NewZiroSmetkiEventArgs()
		{
		}

	}
public delegate void MoveInAllZiroSmetkiEventHandler(object sender,MoveInAllZiroSmetkiEventArgs arg);
	public delegate void SelectFromAllZiroSmetkiEventHandler(object sender,SelectFromAllZiroSmetkiEventArgs arg);
	public delegate void NewZiroSmetkiEventHandler(object sender,NewZiroSmetkiEventArgs arg);
	public delegate void EscapeFromZiroSmetkiEventHandler(object sender,EscapeFromZiroSmetkiEventArgs arg);
	public delegate void EscapeZiroSmetkiEventHandler(object sender,EscapeZiroSmetkiEventArgs arg);
public delegate void StatusBarInfEventHandler(object sender,StatusBarInfEventArgs arg);

	public interface IZiroSmetka
	{
		string  ZiroSmetkaID{get;set;}
		string  ZiroSmetka{get;set;}
		string  DeponentnaBanka{get;set;}
		string  Aktivna{get;set;}
		bool New();
		bool Save();
	}

	public interface IDBZiroSmetka
	{
		bool SaveZiroSmetka(IZiroSmetka ZiroSmetka);
	}
}
