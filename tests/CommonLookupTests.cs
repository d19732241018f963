/*
 * Checks two lookups against the test database. Configuration values saved through IConfigFunction
 * are read back by CVratiKorisnik, and a partner row inserted with a parameterized INSERT into
 * tblKomintent is read back through the static and instance lookups of CVratiFirma.
 */
using System.Data.SqlClient;
using evveVio.Base;
using evveVio.Common;
using ZalmeDor.IServices;
using ZalmeDor.Services;
using Xunit;

namespace evveVio.Tests
{
    [Collection("StandIn")]
    public class CommonLookupTests
    {
        public CommonLookupTests(StandInFixture fixture)
        {
        }

        [Fact]
        public void OwnCompanyComesFromTheConfigurationAndPartnersFromTheirCode()
        {
            IConfigFunction config = (IConfigFunction)oXServices.Services.GetService(typeof(IConfigFunction));
            config.SaveConfig(new CConfigObject { ImeID = "KORISNIK_IME", Vrednost = "Лон ДООЕЛ" });
            config.SaveConfig(new CConfigObject { ImeID = "KORISNIK_TELEFON", Vrednost = "02 123 456" });
            Accounting.CKorisnik korisnik = new CVratiKorisnik().FindKorisnik();
            Assert.Equal("Лон ДООЕЛ", korisnik.Ime);
            Assert.Equal("02 123 456", korisnik.Telefon);
            // Telefax was never saved above, yet it comes back as an empty string rather than
            // null.
            Assert.Equal("", korisnik.Telefax);

            SqlCommand insert = new SqlCommand("INSERT INTO tblKomintent (Firma, Ime, Oznaka, Mesto, OdZemjata) VALUES (@Firma, @Ime, @Oznaka, @Mesto, @OdZemjata)",
                ((ISqlConnectionService)oXServices.Services.GetService(typeof(ISqlConnectionService))).SQLConnection);
            insert.Parameters.AddWithValue("@Firma", "00007");
            insert.Parameters.AddWithValue("@Ime", "Текстил АД");
            insert.Parameters.AddWithValue("@Oznaka", "MK07");
            insert.Parameters.AddWithValue("@Mesto", "Штип");
            insert.Parameters.AddWithValue("@OdZemjata", "0");
            insert.ExecuteNonQuery();
            // The code is looked up with spaces around it and still finds the row inserted as
            // "00007". OdZemjata was inserted as the string "0" and reads back as false.
            Accounting.CKomintent firma = CVratiFirma.FindKomintent(" 00007 ");
            Assert.Equal("MK07", firma.Oznaka);
            Assert.Equal("", firma.Telefon);
            Assert.False(firma.OdZemjata);
            // For an unknown code FindKomintent gives null, while FindFirma below gives an object
            // whose Opis is empty.
            Assert.Null(CVratiFirma.FindKomintent("99999"));
            Assert.Equal("Текстил АД", new CVratiFirma().FindFirma("00007").Opis);
            Assert.Equal("", new CVratiFirma().FindFirma("99999").Opis);
        }
    }
}
