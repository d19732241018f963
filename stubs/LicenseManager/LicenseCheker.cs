// Stand-in for the licence manager (ZalmeDor.LicenseManager): there is no licence server, so the
// answer is always "no licence" and the program runs as its demo version.
using System.Windows.Forms;

namespace ZalmeDor.LicenseManager
{
    public static class LicenseCheker
    {
        public static bool IsLicensed()
        {
            return false;
        }

        public static void ShowLicenseManager()
        {
            MessageBox.Show("Немате лиценца за овој програм.\nПрограмот работи како демо верзија.", "Лиценци", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
