// Stand-in for Activatar (licensing library, not served): a licence server that always refuses; machine hash from this machine.
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace Activatar
{
    /// <summary>
    /// Every status name the callers compare. No member is 0 (Upload.cs:288 treats 0 apart);
    /// Invalid is the refused state and the only one this stand-in gives.
    /// </summary>
    public enum LicenseStatus
    {
        Invalid = 1,
        Activated,
        Genuine,
        GenuineAdvantage,
        Licensed,
        Lifetime,
        Limited,
        Monthly,
        Suspended,
        Trial,
        Valid,
        ValidIrrevocable
    }

    public class ProductLicense
    {
        /// <summary>Always refused: nothing can make this licence valid.</summary>
        public LicenseStatus Status => LicenseStatus.Invalid;
    }

    public class ProductLicenseManager
    {
        /// <summary>The key is not needed: no licence is ever verified as valid.</summary>
        public ProductLicenseManager(string publicKey)
        {
        }

        /// <summary>Stands in for the licence server: every licence it loads is refused.</summary>
        public ProductLicense LoadLicense(string product)
        {
            return new ProductLicense();
        }

        /// <summary>Stands in for the licence server's activation: every key is refused.</summary>
        public ProductLicense ActivateLicense(string product, string key)
        {
            return new ProductLicense();
        }
    }

    public interface IMachineIdentifier
    {
        string GetValue();
    }
}

namespace Activatar.Providers
{
    public class MachineIdentifierProvider
    {
        private readonly IMachineIdentifier[] identifiers;

        public MachineIdentifierProvider(IMachineIdentifier[] identifiers)
        {
            this.identifiers = identifiers;
        }

        /// <summary>SHA-256 over the identifiers' values, in the given order.</summary>
        public byte[] MachineHash
        {
            get
            {
                using (SHA256 sha = SHA256.Create())
                    return sha.ComputeHash(Encoding.UTF8.GetBytes(string.Join("|", identifiers.Select(i => i.GetValue()))));
            }
        }
    }
}

namespace Activatar.MachineIdentifiers
{
    public class MachineNameIdentifier : IMachineIdentifier
    {
        public string GetValue() => Environment.MachineName;
    }

    public class NetworkAdapterIdentifier : IMachineIdentifier
    {
        public string GetValue() => string.Join(",", NetworkInterface.GetAllNetworkInterfaces()
            .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
            .Select(n => n.GetPhysicalAddress().ToString()).OrderBy(m => m));
    }

    public class VolumeInfoIdentifier : IMachineIdentifier
    {
        public string GetValue() => string.Join(",", DriveInfo.GetDrives()
            .Where(d => d.IsReady && d.DriveType == DriveType.Fixed)
            .Select(d => d.Name + ":" + d.TotalSize).OrderBy(v => v));
    }
}
