/*
 * Decides whether a product is licensed on this machine and drives activation when it is not.
 * CheckLicense validates a license saved under the roaming application-data folder. If none
 * passes, it opens ActivationDialog, whose buttons call ActivateFromToken or ActivateFromFile, and
 * then it checks the saved file again. Every path goes through TryValidate, which checks the
 * layout, product, machine code from GetMachineId, expiry and an RSA signature. Only a passing
 * license is written by Save, and it is written in normalized form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Localization;
using Microsoft.Win32;

namespace LicenseCheck;

internal static class LicenseValidator
{
    /// <summary>
    /// One license file per product lives in this folder. Save and IsActive both build their paths
    /// from it, and it is a subfolder of the folder LanguageSettings uses.
    /// </summary>
    private static readonly string StateDirectory = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
        StringPool.GetString67(),
        StringPool.GetString68(),
        StringPool.GetString69());
    /// <summary>
    /// A true dialog result is not enough on its own: the saved file must also validate afterwards.
    /// Cancel leaves the dialog result false, so this returns false.
    /// </summary>
    internal static bool CheckLicense(string productCode, string productName)
    {
        if (IsActive(productCode, out _))
        {
            return true;
        }

        ActivationDialog window = new ActivationDialog(productCode, productName, GetMachineId());
        return window.ShowDialog() == true && IsActive(productCode, out _);
    }
    /// <summary>
    /// Hashes a registry value after trimming and upper-casing it, so case and spacing do not
    /// change the code; if that value is missing or blank, it hashes the machine name plus the OS
    /// version instead. The first 16 hash bytes become 26 characters in ToAlphaNumeric. The first
    /// 25 of those form five groups of five joined by a separator, and the 26th is dropped.
    /// Licenses store this exact text, so any change here invalidates every issued license.
    /// </summary>
    internal static string GetMachineId()
    {
        string machineName = StringPool.GetString0();
        try
        {
            // Null-conditional access turns a missing key or value into the fallback, and the
            // empty catch covers access errors.
            machineName = Registry.LocalMachine.OpenSubKey(StringPool.GetString1())?.GetValue(StringPool.GetString2())?.ToString()
                ?? StringPool.GetString0();
        }
        catch
        {
        }

        if (string.IsNullOrWhiteSpace(machineName))
        {
            machineName = Environment.MachineName + StringPool.GetString3() + Environment.OSVersion.VersionString;
        }

        byte[] fingerprint = SHA256.HashData(Encoding.UTF8.GetBytes(StringPool.GetString4() + machineName.Trim().ToUpperInvariant()));
        string digest = ToAlphaNumeric(fingerprint.AsSpan(0, 16));
        return string.Join(StringPool.GetString5(), Enumerable.Range(0, 5).Select(index => digest.Substring(index * 5, 5)));
    }
    /// <summary>
    /// Saves the license under the product named inside it, which may be the shared name from
    /// StringPool.GetString11() rather than productCode. Decoding, validation and I/O exceptions
    /// all become a false result, with the exception text as the message.
    /// </summary>
    internal static bool ActivateFromToken(string activationToken, string productCode, out string message)
    {
        message = StringPool.GetString6();
        try
        {
            string licenseText = NormalizeActivationCode(activationToken);
            if (!TryValidate(licenseText, productCode, out message, out string licensedProduct))
            {
                return false;
            }

            Save(licenseText, licensedProduct);
            message = StringPool.GetString7();
            return true;
        }
        catch (Exception ex)
        {
            message = ex.Message;
            return false;
        }
    }
    /// <summary>
    /// Same flow as ActivateFromToken, but the text is read as-is from a UTF-8 file.
    /// </summary>
    internal static bool ActivateFromFile(string licensePath, string productCode, out string message)
    {
        message = StringPool.GetString8();
        try
        {
            string licenseText = File.ReadAllText(licensePath, Encoding.UTF8);
            if (!TryValidate(licenseText, productCode, out message, out string licensedProduct))
            {
                return false;
            }

            Save(licenseText, licensedProduct);
            message = StringPool.GetString7();
            return true;
        }
        catch (Exception ex)
        {
            message = ex.Message;
            return false;
        }
    }
    /// <summary>
    /// Stores the normalized text rather than the input, so later checks read exactly what was
    /// validated. Writing overwrites any earlier license for that product.
    /// </summary>
    private static void Save(string licenseText, string productCode)
    {
        Directory.CreateDirectory(StateDirectory);
        string statePath = Path.Combine(
            StateDirectory,
            productCode + StringPool.GetString9());
        File.WriteAllText(statePath, Normalize(licenseText), new UTF8Encoding(false));
    }
    /// <summary>
    /// Checks the product's own file first, then the shared file, and returns on the first one that
    /// validates for productCode. The message keeps the last failure.
    /// </summary>
    private static bool IsActive(string productCode, out string message)
    {
        message = StringPool.GetString10();
        foreach (string stateName in new[] { productCode, StringPool.GetString11() })
        {
            string statePath = Path.Combine(StateDirectory, stateName + StringPool.GetString9());
            if (!File.Exists(statePath))
            {
                continue;
            }

            if (TryValidateFile(statePath, productCode, out message))
            {
                return true;
            }
        }

        return false;
    }
    private static bool TryValidateFile(string filePath, string expectedProductCode, out string message)
    {
        try
        {
            string licenseText = File.ReadAllText(filePath, Encoding.UTF8);
            return TryValidate(licenseText, expectedProductCode, out message, out _);
        }
        catch (Exception ex)
        {
            message = ex.Message;
            return false;
        }
    }
    /// <summary>
    /// The normalized text must have exactly eight non-empty lines: a fixed header, six key=value
    /// lines, and a signature line with a fixed prefix. Checks run in order and stop at the first
    /// failure, setting a fixed message that LocalizeMessage can translate. licensedProduct is set
    /// as soon as the product field decodes, even if a later check fails.
    /// </summary>
    private static bool TryValidate(
        string licenseText,
        string expectedProductCode,
        out string message,
        out string licensedProduct)
    {
        message = StringPool.GetString12();
        licensedProduct = StringPool.GetString0();

        try
        {
            string normalized = Normalize(licenseText);
            string[] lines = normalized.Split('\n', StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length != 8
                || lines[0] != StringPool.GetString13()
                || !lines[7].StartsWith(StringPool.GetString14(), StringComparison.Ordinal))
            {
                message = StringPool.GetString15();
                return false;
            }

            // Splits each line at the first '=' only, so values may contain '='. A duplicate key,
            // compared ignoring case, makes ToDictionary throw, and the catch reports that as a
            // failure.
            Dictionary<string, string> fields = lines
                .Take(7)
                .Select(line => line.Split(new[] { '=' }, 2))
                .ToDictionary(
                    parts => parts[0],
                    parts => parts.Length != 2 ? StringPool.GetString0() : parts[1],
                    StringComparer.OrdinalIgnoreCase);

            string[] requiredFieldNames =
            {
                StringPool.GetString16(),
                StringPool.GetString17(),
                StringPool.GetString18(),
                StringPool.GetString19(),
                StringPool.GetString20(),
                StringPool.GetString21(),
            };
            foreach (string requiredFieldName in requiredFieldNames)
            {
                if (!fields.ContainsKey(requiredFieldName))
                {
                    message = StringPool.GetString22();
                    return false;
                }
            }

            // The product field is base64-encoded UTF-8. A license that names the shared product
            // passes for any expected product code.
            licensedProduct = DecodeText(fields[StringPool.GetString16()]);
            if (licensedProduct != expectedProductCode && licensedProduct != StringPool.GetString11())
            {
                message = StringPool.GetString23();
                return false;
            }

            if (!string.Equals(fields[StringPool.GetString19()], GetMachineId(), StringComparison.OrdinalIgnoreCase))
            {
                message = StringPool.GetString24();
                return false;
            }

            // A value matching GetString25 never expires. Otherwise the first format is read as a
            // UTC instant, and the license expires at that moment. Failing that, the second format
            // is a calendar date valid through its whole UTC day, so a date of day D passes
            // throughout D and fails from D+1. Any other text fails.
            if (!fields[StringPool.GetString21()].Equals(StringPool.GetString25(), StringComparison.OrdinalIgnoreCase))
            {
                if (DateTime.TryParseExact(
                    fields[StringPool.GetString21()],
                    StringPool.GetString26(),
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal,
                    out DateTime utcExpiresAt))
                {
                    if (DateTime.UtcNow >= utcExpiresAt)
                    {
                        message = StringPool.GetString27();
                        return false;
                    }
                }
                else if (DateTime.TryParseExact(
                    fields[StringPool.GetString21()],
                    StringPool.GetString28(),
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None,
                    out DateTime legacyExpiresAt))
                {
                    if (DateTime.UtcNow.Date > legacyExpiresAt.Date)
                    {
                        message = StringPool.GetString27();
                        return false;
                    }
                }
                else
                {
                    message = StringPool.GetString29();
                    return false;
                }
            }

            // The signature covers the first seven normalized lines rejoined with the separator.
            // Because of this, trimmed spaces or CRLF line endings in a file do not affect it.
            byte[] signedData = Encoding.UTF8.GetBytes(string.Join(StringPool.GetString30(), lines.Take(7)));
            string signatureData = lines[7];
            byte[] signature = Convert.FromBase64String(signatureData[StringPool.GetString14().Length..]);
            using RSA rsa = RSA.Create();
            // Verification uses SHA-256 with PKCS#1 v1.5 padding against the embedded public key,
            // so the signer must use the same scheme.
            rsa.ImportSubjectPublicKeyInfo(Convert.FromBase64String(StringPool.GetString31()), out _);
            if (!rsa.VerifyData(signedData, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
            {
                message = StringPool.GetString32();
                return false;
            }

            return true;
        }
        catch (Exception ex)
        {
            message = ex.Message;
            return false;
        }
    }
    /// <summary>
    /// Removes all whitespace, including line breaks from pasting, before the prefix check. After
    /// the first four characters, URL-safe base64 is mapped back to standard and the '=' padding is
    /// restored. For example, a 10-character payload gets (4 - 10 % 4) % 4 = 2 padding characters,
    /// and a multiple of four gets none.
    /// </summary>
    private static string NormalizeActivationCode(string activationToken)
    {
        string normalized = new string(activationToken.Where(character => !char.IsWhiteSpace(character)).ToArray());
        if (!normalized.StartsWith(StringPool.GetString33(), StringComparison.OrdinalIgnoreCase))
        {
            throw new FormatException(StringPool.GetString34());
        }

        string payload = normalized[4..].Replace('-', '+').Replace('_', '/');
        payload += new string('=', (4 - payload.Length % 4) % 4);
        return Encoding.UTF8.GetString(Convert.FromBase64String(payload));
    }
    /// <summary>
    /// Removes every GetString35 occurrence, trims each line and drops empty ones. It then joins
    /// the lines with the separator and adds a trailing one, giving the single form that both
    /// TryValidate and Save use.
    /// </summary>
    private static string Normalize(string licenseText)
    {
        return string.Join(
                StringPool.GetString30(),
                licenseText
                .Replace(StringPool.GetString35(), StringPool.GetString0())
                .Split('\n')
                .Select(line => line.Trim())
                .Where(line => line.Length > 0)) + StringPool.GetString30();
    }
    private static string DecodeText(string encoded)
    {
        return Encoding.UTF8.GetString(Convert.FromBase64String(encoded));
    }
    /// <summary>
    /// Feeds bytes into an accumulator eight bits at a time and emits one character from the
    /// 32-entry alphabet for each full five-bit group, high bits first. Leftover bits are
    /// zero-padded into a final character. For example, 16 bytes = 128 bits give 25 full characters
    /// plus one from the last 3 bits. Older bits shift past the top of the int, but the &amp; 31
    /// mask reads only the current group.
    /// </summary>
    private static string ToAlphaNumeric(ReadOnlySpan<byte> bytes)
    {
        StringBuilder builder = new StringBuilder();
        int accumulator = 0;
        int bits = 0;
        for (int index = 0; index < bytes.Length; index++)
        {
            byte value = bytes[index];
            accumulator = (accumulator << 8) | value;
            bits += 8;
            while (bits >= 5)
            {
                bits -= 5;
                builder.Append(StringPool.GetString36()[(accumulator >> bits) & 31]);
            }
        }

        if (bits > 0)
        {
            builder.Append(StringPool.GetString36()[(accumulator << (5 - bits)) & 31]);
        }

        return builder.ToString();
    }
    /// <summary>
    /// Only the fixed failure strings of TryValidate and NormalizeActivationCode are mapped, so
    /// exception texts pass through unchanged. GetString54 selects the primary map, and every other
    /// code except GetString37 selects the secondary one.
    /// </summary>
    internal static string LocalizeMessage(string message, string languageCode)
    {
        if (languageCode == StringPool.GetString37())
        {
            return message;
        }

        Dictionary<string, string> primaryMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            [StringPool.GetString15()] = StringPool.GetString38(),
            [StringPool.GetString22()] = StringPool.GetString39(),
            [StringPool.GetString23()] = StringPool.GetString40(),
            [StringPool.GetString24()] = StringPool.GetString41(),
            [StringPool.GetString29()] = StringPool.GetString42(),
            [StringPool.GetString27()] = StringPool.GetString43(),
            [StringPool.GetString32()] = StringPool.GetString44(),
            [StringPool.GetString34()] = StringPool.GetString45(),
        };
        Dictionary<string, string> secondaryMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            [StringPool.GetString15()] = StringPool.GetString46(),
            [StringPool.GetString22()] = StringPool.GetString47(),
            [StringPool.GetString23()] = StringPool.GetString48(),
            [StringPool.GetString24()] = StringPool.GetString49(),
            [StringPool.GetString29()] = StringPool.GetString50(),
            [StringPool.GetString27()] = StringPool.GetString51(),
            [StringPool.GetString32()] = StringPool.GetString52(),
            [StringPool.GetString34()] = StringPool.GetString53(),
        };

        Dictionary<string, string> statusMap = languageCode == StringPool.GetString54() ? primaryMap : secondaryMap;
        return statusMap.TryGetValue(message, out string localized) ? localized : message;
    }
    /// <summary>
    /// Four known product codes map to their own keys, and any other code maps to a default key.
    /// The key is escaped before it is placed in the link.
    /// </summary>
    internal static string BuildPurchaseLink(string productCode, string languageCode)
    {
        string productKey = productCode == StringPool.GetString55()
            ? StringPool.GetString59()
            : productCode == StringPool.GetString56()
                ? StringPool.GetString60()
                : productCode == StringPool.GetString57()
                    ? StringPool.GetString61()
                    : productCode == StringPool.GetString58()
                        ? StringPool.GetString62()
                        : StringPool.GetString63();
        return StringPool.GetString64() + Uri.EscapeDataString(productKey) + StringPool.GetString65() + languageCode + StringPool.GetString66();
    }
}
