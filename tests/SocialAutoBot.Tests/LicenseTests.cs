using System;
using System.Data;
using System.IO;
using System.Text;
using Xunit;

namespace SocialAutoBot.Tests
{
    public class LicenseTests
    {
        [Fact]
        public void LicenseRowIsReadBackFromTheEncryptedLicenseFile()
        {
            string licenseFile = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\SocialAutoBot\\SocialAutoBot_Lic.db";
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            File.Delete(licenseFile);

            // The Windows branch of checkOperatingSystem points CONstrLicDB at the main database.
            string operatingSystem = FBGlobals.typeOfOperatingSystem;
            FBGlobals.typeOfOperatingSystem = "Microsoft Windows NT 10.0.19045.0";
            try
            {
                DataBaseHandler.inserintoLicenseTable("CREATE TABLE IF NOT EXISTS tbl_License (LicenseKey TEXT)", "tbl_License");
                DataBaseHandler.inserintoLicenseTable("INSERT INTO tbl_License (LicenseKey) VALUES ('KEY-1')", "tbl_License");

                DataTable table = DataBaseHandler.SelectForLicense("SELECT * FROM tbl_License", "tbl_License").Tables["tbl_License"];
                Assert.Equal("KEY-1", table.Rows[0]["LicenseKey"]);
            }
            finally
            {
                FBGlobals.typeOfOperatingSystem = operatingSystem;
            }
            byte[] head = new byte[15];
            using (FileStream stream = File.OpenRead(licenseFile))
            {
                stream.Read(head, 0, head.Length);
            }
            Assert.NotEqual("SQLite format 3", Encoding.ASCII.GetString(head));
        }
    }
}
