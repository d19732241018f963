// Stand-in for the mail sender (ZalmeDor.SendMail): there is no mail server, so the user's
// comment is written as a timestamped .txt file to <program folder>/Outbox/.
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZalmeDor.SendMail
{
    public static class EMail
    {
        /// <summary>
        /// Asks for a comment; "Испрати" with some text leaves it in the outbox.
        /// </summary>
        public static void SendMail()
        {
            string komentar;
            using (frmKomentar frm = new frmKomentar())
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return;
                komentar = frm.Komentar;
            }
            try
            {
                string folder = Path.Combine(Application.StartupPath, "Outbox");
                Directory.CreateDirectory(folder);
                DateTime now = DateTime.Now;
                string file = Path.Combine(folder, "Komentar_" + now.ToString("yyyyMMdd_HHmmss_fff") + ".txt");
                string text = string.Format("Датум: {0:yyyy-MM-dd HH:mm:ss}\r\nКорисник: {1}\r\nКомпјутер: {2}\r\n\r\n{3}\r\n",
                    now, Environment.UserName, Environment.MachineName, komentar);
                File.WriteAllText(file, text, Encoding.UTF8);
                MessageBox.Show("Нема сервер за пошта; коментарот е зачуван во\n" + file, "Забелешки и коментари", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Коментарот не е зачуван: " + ex.Message, "Предупредување!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
