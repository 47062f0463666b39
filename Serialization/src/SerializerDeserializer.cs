/*
 * Converts objects to and from binary or XML form, either in a file or in a string. Each method
 * catches every exception and reports it by raising the shared static SerializationError event
 * with only the exception message. It then returns false, default(T) or an empty string. Because
 * the event is static, any handler attached by one caller receives errors from every caller. A
 * null object fails at GetType inside the try block and is reported the same way.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

namespace Serialization
{
    #region << SerializerDeserializer class >>
    public static class SerializerDeserializer
    {
        #region << Events >>
        public static event SerializationErrorEventHandler SerializationError;
        #endregion

        #region << SerializeObjectToFile >>
        /// <summary>
        /// Writes object to the specified file.
        /// </summary>
        /// <param name="p_obj">The object need to be serialized.</param>
        /// <param name="p_path">The file path will be written to.</param>
        /// <param name="p_serializeType">Serialization type (Binary or Xml).</param>
        public static bool SerializeObjectToFile(object p_obj, string p_path, SerializationType p_serializeType)
        {
            FileStream fileStream = null;

            try { 
                // FileMode.Create truncates an existing file or creates a new one, so a failure
                // partway through can leave a partly written or empty file behind.
                fileStream = new FileStream(p_path, FileMode.Create);

                // Serialize the object to a binary file.
                if (p_serializeType == SerializationType.Binary)
                {
                    // Serialize the object to a binary file.
                    BinaryFormatter binaryFormatter = new BinaryFormatter();
                    // If the type is neither enum member, nothing is written, yet the file is
                    // still created empty and true is returned.
                    binaryFormatter.Serialize(fileStream, p_obj);
                }
                else if (p_serializeType == SerializationType.Xml)
                {
                    // Serialize the object to an XML file.
                    XmlSerializer xmlSerializer = new XmlSerializer(p_obj.GetType());
                    xmlSerializer.Serialize(fileStream, p_obj);
                }
            }
            catch (Exception exp)
            {
                // Raise event.
                if (SerializationError != null)
                    SerializationError(null, new SerializationErrorEventArgs(exp.Message));

                // The finally block still closes the stream after this early return.
                return false;
            }
            finally
            {
                if (null != fileStream)
                    fileStream.Close();
            }

            return true;
        }

        /// <summary>
        /// Deserializes object from the specified file.
        /// </summary>
        /// <param name="p_path">The path from which the object will be deserialized.</param>
        public static T DeserializeObjectFromFile<T>(string p_path, SerializationType p_serializeType)
        {
            // The default value is returned on any failure, so a caller cannot tell a failed read
            // from a stored null except through the event.
            T deserializedObject = default(T);

            FileStream fileStream = null;

            try
            {
                // FileMode.Open throws when the file does not exist; that exception is caught and
                // reported like any other.
                fileStream = new FileStream(p_path, FileMode.Open);

                if (p_serializeType == SerializationType.Binary)
                {
                    BinaryFormatter binaryFormatter = new BinaryFormatter();
                    // The binder is consulted to resolve each type name read from the stream and
                    // is built from T.
                    binaryFormatter.Binder = new ExpectedTypesBinder(typeof(T));
                    // If the stored root object is not a T, the cast throws and the result stays
                    // default(T).
                    deserializedObject = (T)binaryFormatter.Deserialize(fileStream);
                }
                else if (p_serializeType == SerializationType.Xml)
                {
                    // Unlike the writer, this uses the declared type T, so XML written from a
                    // derived runtime type may not match T's expected root element.
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                    deserializedObject = (T)xmlSerializer.Deserialize(fileStream);
                }
            }
            catch (Exception exp)
            {
                // Raise event.
                if (SerializationError != null)
                    SerializationError(null, new SerializationErrorEventArgs(exp.Message));
            }
            finally
            {
                if (null != fileStream)
                    fileStream.Close();
            }

            return deserializedObject;
        }
        #endregion

        #region << XML Serialization >>
        /// <summary>
        /// Serializes object to XML String.
        /// </summary>
        public static string SerializeObjectToXmlString(object p_obj)
        {
            XmlSerializer xmlSerializer = null;
            TextWriter textWriter = null;

            // Stays empty if serialization fails, so callers get an empty string rather than null.
            string tempObjectData = string.Empty;

            try
            {
                xmlSerializer = new XmlSerializer(p_obj.GetType());
                // Because the target is a StringWriter, the XML declaration reports utf-16
                // encoding, whatever encoding the string is later saved in.
                textWriter = new StringWriter(new StringBuilder());
                xmlSerializer.Serialize(textWriter, p_obj);

                tempObjectData = textWriter.ToString();
            }
            catch (Exception exp)
            {
                // Raise event.
                if (SerializationError != null)
                    SerializationError(null, new SerializationErrorEventArgs(exp.Message));
            }
            finally
            {
                if (null != textWriter)
                    textWriter.Dispose();
            }

            return tempObjectData;
        }

        /// <summary>
        /// Deserializes object from XML string.
        /// </summary>
        public static T DeserializeFromXmlString<T>(string p_objectData)
        {
            XmlSerializer xmlSerializer = null;
            TextReader textReader = null;

            T tempObject = default(T);

            try
            {
                xmlSerializer = new XmlSerializer(typeof(T));
                // A null input makes the StringReader constructor throw, and that exception is
                // caught and reported.
                textReader = new StringReader(p_objectData);
                tempObject = (T)xmlSerializer.Deserialize(textReader);
            }
            catch (Exception exp)
            {
                // Raise event.
                if (SerializationError != null)
                    SerializationError(null, new SerializationErrorEventArgs(exp.Message));
            }
            finally
            {
                if (null != textReader)
                    textReader.Dispose();
            }

            return tempObject;
        }
        #endregion

        #region << Event Classes >>
        /// <summary>
        /// Event handler delegate
        /// </summary>
        public delegate void SerializationErrorEventHandler(object sender, SerializationErrorEventArgs e);

        /// <summary>
        /// Event argument class for serialization errors
        /// </summary>
        public class SerializationErrorEventArgs : EventArgs
        {
            private string _message;

            /// <summary>
            /// Message of Error
            /// </summary>
            public string Message
            {
                get { return _message; }

                // The private setter means the message can be set only in the constructor.
                private set { _message = value; }
            }

            public SerializationErrorEventArgs(string p_errorMsg)
            {
                Message = p_errorMsg;
            }
        }
        #endregion
    }
    #endregion

    /// <summary>
    /// Picks the format; any other numeric value makes the methods do no serialization at all.
    /// </summary>
    public enum SerializationType { Binary, Xml }
}
