using System.Drawing;
using Activatar;
using CalneVik.Properties;
using Xunit;

namespace CalneVik.Tests
{
    public class StartTests
    {
        [Fact]
        public void SettingsSurviveSaveAndReload()
        {
            Settings.Default.lineSize = 7;
            Settings.Default.penColor = Color.Blue;
            Settings.Default.Save();
            Settings.Default.Reload();
            Assert.Equal(7, Settings.Default.lineSize);
            Assert.Equal(Color.Blue.ToArgb(), Settings.Default.penColor.ToArgb());
            Assert.Equal(".png", Settings.Default.saveAs);
        }

        [Fact]
        public void LicenceStandInRefuses()
        {
            var product = new CalneVik.Classes.Get();
            ProductLicense license = new ProductLicenseManager(product.RSAPublicKey()).LoadLicense(product.ID().ToString() + product.Title());
            Assert.NotEqual(LicenseStatus.Valid, license.Status);
            Assert.NotEqual(LicenseStatus.ValidIrrevocable, license.Status);
            Assert.NotEqual(LicenseStatus.Lifetime, license.Status);
            Assert.NotEqual(LicenseStatus.Genuine, license.Status);
            Assert.NotEqual(LicenseStatus.Activated, license.Status);
            Assert.NotEqual(LicenseStatus.Trial, license.Status);
            Assert.NotEqual((LicenseStatus)0, license.Status);
        }
    }
}
