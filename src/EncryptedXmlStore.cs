/*
 * Keeps XML data in encrypted files. Encrypt turns UTF-8 text into Base64 Rijndael ciphertext
 * under a fixed key, and LoadEncrypted reads and decrypts a file back into an XElement tree. The
 * Set and Add methods change that tree in memory, then rewrite the whole file. LoadConfigElement
 * separately parses plain XML resources, caches them by name in ElementCache and records the last
 * one in currentElement.
 */
using System;
using UnityEngine;
using System.Xml.Linq;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public static class EncryptedXmlStore
{
    private static XElement currentElement;

    /// <summary>
    /// A new cipher is made per call. PKCS7 pads to the 16-byte block, so 5 bytes of text become 16
    /// bytes of ciphertext and 24 Base64 characters.
    /// </summary>
    private static RijndaelManaged CreateCipher()
    {
        RijndaelManaged cipher = new RijndaelManaged();
        cipher.Key = Key;
        cipher.Mode = CipherMode.ECB;
        cipher.Padding = PaddingMode.PKCS7;
        return cipher;
    }

    public static string Encrypt(string plainText)
    {
        ICryptoTransform transform = CreateCipher().CreateEncryptor();
        byte[] bytes = Encoding.UTF8.GetBytes(plainText);
        byte[] array = transform.TransformFinalBlock(bytes, 0, bytes.Length);
        return Convert.ToBase64String(array, 0, array.Length);
    }

    /// <summary>
    /// Expects Base64 made by Encrypt with the same key. Bad Base64 throws FormatException, and a
    /// wrong key or damaged data usually throws CryptographicException on the padding.
    /// </summary>
    public static string Decrypt(string cipherText)
    {
        ICryptoTransform transform = CreateCipher().CreateDecryptor();
        byte[] array = Convert.FromBase64String(cipherText);
        byte[] bytes = transform.TransformFinalBlock(array, 0, array.Length);
        return Encoding.UTF8.GetString(bytes);
    }

    private static void WriteEncrypted(string plainText, string filePath)
    {
        string value = Encrypt(plainText);
        StreamWriter streamWriter = new StreamWriter(filePath, false);
        streamWriter.Write(value);
        streamWriter.Close();
    }

    /// <summary>
    /// Returns null only for a missing file; read, decrypt or parse failures throw.
    /// </summary>
    public static XElement LoadEncrypted(string filePath)
    {
        if (File.Exists(filePath))
        {
            StreamReader streamReader = File.OpenText(filePath);
            string cipherText = streamReader.ReadToEnd();
            streamReader.Close();
            string value = Decrypt(cipherText);
            XElement result = XElement.Parse(value);
            return result;
        }
        return null;
    }

    /// <summary>
    /// Cached elements are shared, so changes made to one through the Set methods stay visible to
    /// later calls with the same name.
    /// </summary>
    public static XElement LoadConfigElement(string configName)
    {
        string text = "config/" + configName;
        TextAsset textAsset = Resources.Load<TextAsset>(text);
        if (textAsset != null)
        {
            if (!ElementCache.ContainsKey(configName))
            {
                XElement xElement = XElement.Parse(textAsset.text);
                ElementCache.Add(configName, xElement);
                currentElement = xElement;
            }
            else
            {
                currentElement = ElementCache[configName];
            }
            return currentElement;
        }
        return null;
    }

    public static void SetElementValue(string filePath, XElement root, string elementName, string childName, string value)
    {
        // Throws NullReferenceException if either element is missing.
        XElement target = root.Element(elementName).Element(childName);
        target.SetValue(value);
        string xmlText = root.ToString();
        WriteEncrypted(xmlText, filePath);
    }

    public static void SetChildValues(string filePath, XElement root, string elementName, XElement source)
    {
        // Each child is overwritten from the same-named child of source. If source lacks one, the
        // loop throws, after earlier children were already changed in memory.
        foreach (XElement item in root.Element(elementName).Elements())
        {
            item.SetValue(source.Element(item.Name).Value);
        }
        string xmlText = root.ToString();
        WriteEncrypted(xmlText, filePath);
    }

    public static void AddElement(string filePath, XElement root, XElement element)
    {
        root.Add((object)element);
        string xmlText = root.ToString();
        WriteEncrypted(xmlText, filePath);
    }

    /// <summary>
    /// An existing file is left as is, even when its contents differ from content.
    /// </summary>
    public static void CreateEncryptedFileIfMissing(string filePath, string content)
    {
        string path = filePath;
        if (!File.Exists(path))
        {
            StreamWriter streamWriter = File.CreateText(path);
            streamWriter.Write(Encrypt(content));
            streamWriter.Close();
        }
    }

    public static string GetConfigFilePath(string fileName)
    {
        return Application.persistentDataPath + "/" + fileName + ".xml";
    }

    /// <summary>
    /// The UTF-8 bytes of a 32-character ASCII string, so a 256-bit key. Rijndael accepts only 16,
    /// 24 or 32 bytes, and any change to the string makes existing files undecryptable.
    /// </summary>
    private static byte[] Key = Encoding.UTF8.GetBytes("ENCRYPTION_KEY_PLACEHOLDER_32BYT");

    public static Dictionary<string, XElement> ElementCache = new Dictionary<string, XElement>();
}
