/*
 * Extension methods that turn any object into an XML string with XmlSerializer and back;
 * SaveManager uses them to keep its state in PlayerPrefs.
 */
using System.Xml;
using System.Xml.Serialization;
using System.IO;

public static class Helper
{
    public static string Serialize<T>(this T toSerialize)
    {
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
        StringWriter textWriter = new StringWriter();
        xmlSerializer.Serialize(textWriter, toSerialize);
        return textWriter.ToString();
    }

    public static T Deserialize<T>(this string toDeserialize)
    {
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
        StringReader textReader = new StringReader(toDeserialize);
        XmlReaderSettings settings = new XmlReaderSettings();
        // A document type declaration makes reading fail instead of being processed, and with no
        // resolver no external resources are fetched.
        settings.DtdProcessing = DtdProcessing.Prohibit;
        settings.XmlResolver = null;
        XmlReader xmlReader = XmlReader.Create(textReader, settings);
        return (T)xmlSerializer.Deserialize(xmlReader);
    }
}
