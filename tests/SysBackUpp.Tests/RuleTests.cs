/*
 * Unit tests pin down the rules of Form1's static helpers: encrypting and decrypting settings
 * values, masking passwords in connection strings, and converting byte counts to gigabytes.
 */
using System;
using System.Data.SqlClient;
using Xunit;

namespace SysBackUpp.Tests
{
    public class RuleTests
    {
        [Theory]
        [InlineData("", "Data Source=db;Password=ş;")]
        [InlineData("anahtar", "")]
        public void SettingsValuesSurviveEncryption(string key, string value)
        {
            // Round trips both an empty key and an empty value, and a non-ASCII character in the
            // value, so none of these may break EncryptString or DecryptString.
            Assert.Equal(value, Form1.DecryptString(Form1.EncryptString(value, key), key));
        }

        [Fact]
        public void DecryptRefusesTextThatItDidNotProduce()
        {
            Assert.ThrowsAny<Exception>(() => Form1.DecryptString("Yol", ""));
            byte[] altered = Convert.FromBase64String(Form1.EncryptString("değer", ""));
            // Flipping one bit of the last byte of valid output must make decryption throw rather
            // than return altered text.
            altered[altered.Length - 1] ^= 1;
            Assert.ThrowsAny<Exception>(() => Form1.DecryptString(Convert.ToBase64String(altered), ""));
            // A value encrypted under one key must not decrypt under another.
            Assert.ThrowsAny<Exception>(() => Form1.DecryptString(Form1.EncryptString("değer", "bir"), "iki"));
        }

        [Fact]
        public void MaskConnectionStringHidesOnlyThePassword()
        {
            SqlConnectionStringBuilder masked = new SqlConnectionStringBuilder(Form1.MaskConnectionString("Data Source=db;Initial Catalog=Stok;User ID=sa;Password=gizli"));
            // Only the password becomes five asterisks; data source, catalog and user stay as they
            // were.
            Assert.Equal(new[] { "db", "Stok", "sa", "*****" }, new[] { masked.DataSource, masked.InitialCatalog, masked.UserID, masked.Password });

            SqlConnectionStringBuilder integrated = new SqlConnectionStringBuilder(Form1.MaskConnectionString("Data Source=db;Integrated Security=True"));
            Assert.True(integrated.IntegratedSecurity);
            // When there is no password, none is added, and integrated security is kept.
            Assert.Equal("", integrated.Password);
        }

        [Fact]
        public void ToGigabytesRoundsToTwoDecimals()
        {
            Assert.Equal(1.5m, Form1.ToGigabytes(1610612736));
            // 1234567890 / 1073741824 is about 1.1498, which rounds to 1.15.
            Assert.Equal(1.15m, Form1.ToGigabytes(1234567890));
        }
    }
}
