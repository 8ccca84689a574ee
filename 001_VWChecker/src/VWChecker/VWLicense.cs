/*
 * Decides whether the application may run, using a trial period or an activation record kept
 * through LicenseStorage, and shows the related warnings and purchase prompts. A single shared
 * VWLicense is created by License(applicationName, productName), and later calls reach it through
 * License(). checkProductLicense calls IsLicense, which sets the license type and the days left as
 * it runs, then reads both to choose the messages. ActivateLicense sends a key to an activation
 * service and stores either a new trial record or an activation record. VerifyOnline can send a
 * status request to a web service for licenses that are not Full.
 */
using System;
using System.Linq;
using System.Text;
using VMCommon;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;
using System.Net.NetworkInformation;
using System.Net;
using Microsoft.Win32;
using zsDUNyATHeAUcpLInj;
using iYMyUKShx3p2UdaFdR;
using System.Runtime.CompilerServices;



namespace VWChecker
{
    /// <summary>
    /// Fields filled by the constructor hold the local machine's identity; ltype and numberOfDays
    /// only become meaningful after IsLicense or ActivateLicense has run.
    /// </summary>
    public class VWLicense
    {
        /// <summary>
        /// Limited is only matched by name against an activation response and is then recorded as
        /// Trial.
        /// </summary>
        public enum licenseType { Unknown = 0, Trial = 1, Full = 2, Batch = 3, Limited = 4, Starter = 5 }
        /// <summary>
        /// Default trial length for a new trial record; IsLicense and ActivateLicense overwrite it
        /// with the day count read from the stored record.
        /// </summary>
        private int trialDays = 15;
        /// <summary>
        /// Can be zero or negative once a trial has run out; No_of_days_left reports such values as
        /// 0.
        /// </summary>
        private int numberOfDays;
        private licenseType ltype;

        private bool fromBatch = false;

        public static StringBuilder logStringBuilder = new StringBuilder();

        public bool FromBatch
        {
            get { return fromBatch; }
            set { fromBatch = value; }
        }
        /// <summary>
        /// The single shared instance; it stays null until the two-argument License call.
        /// </summary>
        private static VWLicense _tempLicense = null;

        private string deviceId;
        private string deviceProduct;
        private string appName;
        private string productName;
        private string productVersion;
        private string applicationProductName;
        private string key;

        public string ApplicationProductName
        {
            get { return applicationProductName; }
            set { applicationProductName = value; }
        }

        public int No_of_days_left
        {
            get
            {
                if (numberOfDays > 0)
                    return numberOfDays;
                else
                    return 0;
            }
        }
        public string AppliactionName
        {
            get { return appName; }
            set { appName = value; }
        }
        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

        public string ProductVersion
        {
            get { return productVersion; }
            set { productVersion = value; }
        }

        public licenseType LicenseType
        {
            get
            {
                return ltype;
            }

        }


        /// <summary>
        /// Only the first call builds the instance, so later calls return it and ignore their
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VWLicense License(string applicationName, string productName)
        {
            if (_tempLicense == null)
                return _tempLicense = new VWLicense(applicationName, productName);
            else
                return _tempLicense;
        }

        /// <summary>
        /// Returns null if the two-argument overload has not been called yet, and most members
        /// below call this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VWLicense License()
        {
            return _tempLicense;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceString(int index)
        {
            return (string)StringTable.kVaibuicPV(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private VWLicense(string applicationName, string productName)
        {
            try
            {
                this.appName = applicationName;
                this.productName = productName;
                this.applicationProductName = applicationName + GetResourceString(1686) + productName;
                productVersion = AppVersions.getVersion(applicationName + GetResourceString(1686) + productName);
                // The decrypted device string must have at least three parts separated by "|";
                // ValidateDeviceId later compares a stored copy part by part against these three
                // values.
                string[] finalEncStr = VMStringCipher.Decrypt(VMDeviceId.getDeviceId(("ZQY7CF8IDA5SFlcGOQ4FC1AE")), ("|")).Split(new string[] { ("|") },
                    StringSplitOptions.None);
                deviceId = finalEncStr[0];
                deviceProduct = finalEncStr[1];
                key = finalEncStr[2];
                this.ltype = licenseType.Unknown;
                FromBatch = false;
            }
            catch { }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool checkProductLicense()
        {
            return IsProductLicense();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool VerifyOnline()
        {
            // Read before the check, so it reflects whatever the last IsLicense or ActivateLicense
            // call set.
            licenseType type = License().LicenseType;
            try
            {
                // Full licenses skip the online check and always pass.
                if (type != licenseType.Full)
                {
                    Ping pingSender = new Ping();
                    string host = ("zDG0EsCLNk40rQSOC0JcXgXo5SajYFolUu4W68gKnDhpXvEyIXdsxb47FcghggBl");
                    byte[] buffer = new byte[32];
                    int timeout = 1000;
                    PingOptions options = new PingOptions();

                    // If the host cannot be reached within one second the check passes, so missing
                    // network access does not block the program.
                    if (pingSender.Send(host, timeout, buffer, options).Status != IPStatus.Success)
                    { return true; }

                    WebClient wcResult = new WebClient();
                    string appProduct = VWLicense.License().AppliactionName + GetResourceString(1686) + VWLicense.License().ProductName;
                    string machine = VMStringCipher.Decrypt(VMDeviceId.getDeviceId(("ZQY7CF8IDA5SFlcGOQ4FC1AE")), ("|"));
                    // The request carries the product pair, the license type name such as Trial,
                    // and the decrypted machine string.
                    string result = (wcResult.DownloadString("http://licensing.example/webapp/LHS.aspx?p="
                            + appProduct + "&li=" + type.ToString() + "&m=" + machine));
                    // Only a reply of "B", in any letter case, fails the check; any other reply,
                    // or an exception at any step, returns true.
                    if ((((result ?? "").Equals("B", StringComparison.OrdinalIgnoreCase))))
                    {
                        MessageBox.Show(GetResourceString(1964), GetResourceString(2096));
                        showPurchaseMessage();
                        return false;
                    }
                }
            }
            catch { }
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IsProductLicense()
        {
            try
            {
                if (VWLicense.License().IsLicense())
                {
                    licenseType type = License().LicenseType;
                    if (type == licenseType.Trial)
                    {
                        // With IsLicense true for a trial, the days left are at least 1, so the
                        // branches below warn at 3, 2 and 1 days and the purchase prompt appears
                        // for 1 to 3 days left.
                        int returnDays = VWLicense.License().No_of_days_left;
                        if (returnDays == 3)
                        {
                            MessageBox.Show(GetResourceString(2136), ("License error"),
                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else if (returnDays == 2)
                        {
                            MessageBox.Show(GetResourceString(2314), ("License error"),
                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else if (returnDays == 1)
                        {
                            MessageBox.Show(GetResourceString(2460), ("License error"),
                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        if (returnDays < 4)
                        {
                            showPurchaseMessage();
                        }
                        return true;
                    }
                    else if (type == licenseType.Full || type == licenseType.Batch)
                    {
                        return true;
                    }
                    else
                    {
                        MessageBox.Show(GetResourceString(2604), GetResourceString(2738));
                        return false;
                    }
                }
                else
                {
                    // IsLicense was false: the type tells whether a trial ran out or an activation
                    // record failed to match this machine or product.
                    licenseType type = License().LicenseType;
                    if (type == licenseType.Trial)
                    {
                        MessageBox.Show(("Sorry, Trial period for VW Checker has expired"), ("License error"),
                                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        showPurchaseMessage();
                        return false;
                    }
                    else if (type == licenseType.Full || type == licenseType.Batch)
                    {
                        MessageBox.Show(GetResourceString(2944), GetResourceString(3100));
                        return false;
                    }
                    else
                    {
                        MessageBox.Show(GetResourceString(2604), GetResourceString(3162));
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void showPurchaseMessage()
        {
            try
            {
                string appName = (License().ApplicationProductName);

                if (MessageBox.Show(GetResourceString(3202),
                                (("Do you want to purchase this product?.")),
                                   MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (appName == GetResourceString(16))
                    {
                        try
                        {
                            Process.Start(GetResourceString(3404));
                        }
                        catch { }
                    }
                    else if (appName == GetResourceString(88))
                    {
                    }
                    else if (appName == GetResourceString(392))
                    {
                        try
                        {
                            Process.Start(GetResourceString(3590));
                        }
                        catch { }
                    }

                    else if (appName == GetResourceString(472))
                    {
                        try
                        {
                            Process.Start(GetResourceString(3774));
                        }
                        catch { }
                    }

                    else if (appName == GetResourceString(240))
                    {
                        try
                        {
                            Process.Start(GetResourceString(3958));
                        }
                        catch { }
                    }

                    else if (appName == GetResourceString(982))
                    {
                    }
                    else if (appName == GetResourceString(642))
                    {
                        try
                        {
                            Process.Start(GetResourceString(4144));
                        }
                        catch { }
                    }
                    else
                    {
                        try
                        {
                            Process.Start(GetResourceString(4328));
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsLicense()
        {
            try
            {

                if (getDeviceId() != null)
                {
                    // The record is split into two parts: element 0 identifies the device and
                    // element 1 holds the license payload checked by ValidateBatchLicense.
                    string[] deviceInfo = VMStringCipher.Decrypt(getDeviceId(), GetResourceString(4476)).Split(new string[] { GetResourceString(4476) },
                        StringSplitOptions.None);
                    return ValidateBatchLicense(deviceInfo);
                }
                else
                {

                    LicenseStorage val = new LicenseStorage();
                    // The trial record is stored under a key derived from the application and
                    // product names, separate from the activation record.
                    String key = CommonFiles.productNameForReg.getstring(License().AppliactionName + GetResourceString(1686) + License().ProductName);
                    string licensekey = null;
                    string[] info;
                    DateTime expiryDate;
                    licensekey = val.iQBCMXigN(key);
                    // First run with no trial record: one is written with the current time and the
                    // trial length, and a full trial is granted.
                    if (licensekey == null)
                    {
                        DateTime today = DateTime.Now;
                        // Written as "time$days" using the current culture's date format, which
                        // the read below parses back with Convert.ToDateTime.
                        string value = today.ToString() + ("$") + trialDays;
                        val.cVAD6XIcU(key, VMStringCipher.Encrypt(value, ("$")));
                        numberOfDays = trialDays;
                        ltype = licenseType.Trial;
                        return true;
                    }
                    else
                    {
                        info = VMStringCipher.Decrypt(licensekey, ("$")).Split(new string[] { "$" }, StringSplitOptions.None);
                        // Despite the name, this is the time the trial record was written, not its
                        // end.
                        expiryDate = Convert.ToDateTime(info[0]);

                        TimeSpan diff = DateTime.Now - expiryDate;
                        // Convert.ToInt32 rounds to the nearest whole day; for a 15-day record
                        // written 10.6 days ago, dayCount is 11 and numberOfDays is 4.
                        int dayCount = Convert.ToInt32(diff.TotalDays);
                        this.trialDays = Convert.ToInt32(info[1]);

                        numberOfDays = trialDays - dayCount;
                        ltype = licenseType.Trial;
                        // A trial lasts while at least one day is left, so day count 15 of a
                        // 15-day record returns false.
                        if (numberOfDays > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        string getDeviceId()
        {
            try
            {
                string key = License().AppliactionName + GetResourceString(1686) + License().ProductName;
                LicenseStorage val = new LicenseStorage();
                return val.Dpv4edK06(key);
            }
            catch
            {
                // On an exception a fixed string is returned, so IsLicense takes the activation
                // path instead of the trial path.
                return ("sao8ekJRX0Div2eTB7GSU8IMKBhJji3XV9JNz3jlZ1sGX5CCWyAtcnWtgHQiU53y4");
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        bool ValidateBatchLicense(string[] deviceInfo)
        {
            // The && means validateProductLicense, and so the type update, only runs when the
            // device part matches; otherwise ltype keeps its previous value.
            return ValidateDeviceId(deviceInfo[0]) && validateProductLicense(deviceInfo[1]);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ValidateDeviceId(string deviceInfo)
        {
            string[] deviceId;
            // The stored device string must decrypt to at least three "|" parts, matching the
            // three values read in the constructor.
            deviceId = VMStringCipher.Decrypt(deviceInfo, ("|")).Split(new string[] { ("|") },
                      StringSplitOptions.None);
            if (deviceId[0] == this.deviceId)
            {
                if (deviceId[1] == this.deviceProduct)
                {
                    // All three parts, device id, device product and key, must match for the
                    // record to count as this machine's.
                    return deviceId[2] == this.key ? true : false;
                }
            }

            return false;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        bool validateProductLicense(string licenseKey)
        {
            String[] data = null;
            String licType = null;

            // Payload layout is application name, product name, then the license type token at
            // index 2.
            data = VMStringCipher.Decrypt(licenseKey, ("|")).Split(new string[] { ("|") }, StringSplitOptions.None);
            licType = data[2];

            // The type is set from the token before the names are checked, so a record for another
            // product can still change ltype.
            if (licType == GetResourceString(4608))
            {
                ltype = licenseType.Full;
            }
            else if (licType == GetResourceString(4620))
            {
                ltype = licenseType.Batch;
            }
            else
            {
                ltype = licenseType.Unknown;
            }

            // Passes only when both names match this instance and the token is one of the two
            // accepted values.
            if (data[0] == appName)
            {
                if (data[1] == productName)
                {
                    if (data[2] == GetResourceString(4608))
                    {
                        return true;
                    }
                    return data[2] == GetResourceString(4620);
                }
                return false;
            }
            return false;
        }

        string decodeLine(string key)
        {
            // Returns the third "|" field of the decrypted activation payload, which
            // ActivateLicense compares against license type names.
            String data = VMStringCipher.Decrypt(key, ("|")).Split(new string[] { ("|") }, StringSplitOptions.None)[2];
            return data;
        }



        string decodeProd(string key)
        {
            // Returns the fourth "|" field, which ActivateLicense reads as a day count for Limited
            // keys.
            String data = VMStringCipher.Decrypt(key, ("|")).Split(new string[] { ("|") }, StringSplitOptions.None)[3];
            return data;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ActivateLicense(string licenseKey)
        {
            try
            {
                String inKey = VMDeviceId.getDeviceId(("ZQY7CF8IDA5SFlcGOQ4FC1AE"));
                string machine = VMStringCipher.Decrypt(inKey, ("|"));
                string appProduct = License().AppliactionName + GetResourceString(1686) + License().ProductName;
                string response = new WebClient().DownloadString(GetResourceString(4634) + appProduct + GetResourceString(4778) + licenseKey + ("&m=") + machine);

                if (response.Contains(GetResourceString(4806)))
                {
                    // A reply holding the success marker but 29 characters or fewer is shown as an
                    // error.
                    if (response.Length <= 29)
                    {
                        MessageBox.Show(GetResourceString(2944), GetResourceString(3100) + response);
                        return false;
                    }
                    // The payload is the second piece after the separator; a reply with no
                    // separator throws here and is caught as a failure.
                    response = response.Split(new string[] { GetResourceString(4868) }, StringSplitOptions.None)[1];
                    string licType = decodeLine(response);
                    // Joins the raw device string and the payload with the same separator that
                    // IsLicense splits on, so element 0 goes to ValidateDeviceId and element 1 to
                    // validateProductLicense.
                    string storedKey = VMStringCipher.Encrypt(inKey + GetResourceString(4476) + response, GetResourceString(4476));
                    LicenseStorage val = new LicenseStorage();

                    // A Limited key becomes a fresh trial: the trial record is overwritten with
                    // the current time and the payload's day count, and no activation record is
                    // stored.
                    if (licType == licenseType.Limited.ToString())
                    {
                        trialDays = 0;
                        string regKey = CommonFiles.productNameForReg.getstring(appProduct);
                        trialDays = Convert.ToInt32(decodeProd(response));
                        String today = DateTime.Now.ToString() + "$" + trialDays;
                        val.cVAD6XIcU(regKey, VMStringCipher.Encrypt(today, ("$")));
                        ltype = licenseType.Trial;
                        return true;
                    }
                    else if (licType == licenseType.Full.ToString() || licType == licenseType.Batch.ToString())
                    {
                        // Full and Batch keys store the activation record, and the result of that
                        // storage call is returned.
                        return val.EMHfvaTJQ(storedKey, appProduct);
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (response == GetResourceString(4894))
                {
                    MessageBox.Show(GetResourceString(2944), GetResourceString(4940));
                    return false;
                }
                else if (response == GetResourceString(5020))
                {
                    MessageBox.Show(GetResourceString(2944), GetResourceString(5058));
                    return false;
                }
                else
                {
                    MessageBox.Show(GetResourceString(2944), GetResourceString(3100) + response);
                    return false;
                }
            }
            catch
            {
                return false;

            }
        }

    }
}
