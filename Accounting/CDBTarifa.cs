/*
 * Upserts one VAT rate into tblTarifa on the inherited connection m_conn, all on one SqlCommand:
 * it counts rows with the rate's code, then reuses the command for an UPDATE or an INSERT.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using evveVio.SQLConnection;

namespace Accounting
{
	/// <summary>
	/// Writes tblTarifa.
	/// </summary>
	public class CDBTarifa : CSQLConnection
	{
		/// <summary>
		/// Updates the row of the rate's code, or inserts it when there is none.
		/// </summary>
		public bool SaveTarifa(ITarifa Tarifa)
		{
			try
			{
				SqlCommand cmd = new SqlCommand("SELECT count(*) FROM tblTarifa WHERE Tarifa = @Tarifa", m_conn);
				// Added before the count runs and kept when CommandText changes, so the UPDATE's
				// WHERE and the INSERT's values both use this same code.
				cmd.Parameters.AddWithValue("@Tarifa", Tarifa.Tarifa);
				if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
					cmd.CommandText = "UPDATE tblTarifa SET TarifaIme = @TarifaIme, Procent = @Procent, Aktivna = @Aktivna WHERE Tarifa = @Tarifa";
				else
					cmd.CommandText = "INSERT INTO tblTarifa (Tarifa, TarifaIme, Procent, Aktivna) VALUES (@Tarifa, @TarifaIme, @Procent, @Aktivna)";
				cmd.Parameters.AddWithValue("@TarifaIme", Tarifa.TarifaIme);
				// Typed as Float so the percent is stored as a number rather than a string.
				cmd.Parameters.Add("@Procent", SqlDbType.Float).Value = Tarifa.Procent;
				cmd.Parameters.AddWithValue("@Aktivna", Tarifa.Aktivna);
				cmd.ExecuteNonQuery();
				return true;
			}
			catch (Exception ex)
			{
				// The error text is shown here, so callers only get false and show nothing more.
				MessageBox.Show(ex.Message);
				return false;
			}
		}
	}
}
