/*
 * Holds one record as a numeric ID plus a description, with a shallow copy through Clone and a
 * one-line display string.
 */
using System;

namespace evveVio.Carinarnica
{
	public class CCarinarnica : ICloneable
	{
		#region Private Variables
		
		
		private int m_CarinarnicaID;
		private String m_CarinarnicaOpis = String.Empty;

		
		
		#endregion

		#region Constructors and destructor

		public CCarinarnica()
		{
		}

		#endregion

		#region Public Properties
		
		public int CarinarnicaID
		{
			get {return m_CarinarnicaID; }
			set	{m_CarinarnicaID = value; }
		}
		
		public String CarinarnicaOpis
		{
			get {return m_CarinarnicaOpis; }
			set	{m_CarinarnicaOpis = value; }
		}

		
		
		#endregion

		#region Public Methods

		public object Clone()
		{
			// MemberwiseClone copies both fields, so the clone shares the same description string
			// reference.
			return this.MemberwiseClone();
		}

		public override String ToString()
		{
			// Joins the ID and the trimmed description with one space, so ID 5 with description "
			// Main " gives "5 Main".
			return String.Format("{0} {1}", this.m_CarinarnicaID, this.m_CarinarnicaOpis.Trim());
		}

		#endregion
	}
}
