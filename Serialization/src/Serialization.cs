using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml.Serialization;
using System.Xml;

namespace Serialization
{
    // Enum to specify the serialization type
    // Binary: serialize the object to a binary format
    // Xml: serialize the object to an XML format
    public enum SerializationType
    {
        Binary,
        Xml
    }

    /// <summary>
    /// This static class provides methods for serializing and deserializing objects to and from files.
    /// The serialized objects can be saved in a binary format or an XML format.
    /// </summary>
    public static class SerializerDeserializer
    {
        // serialization error event arguments.
        public class SerializationErrorEventArgs : EventArgs
        {
            private string _message;  // Error message.
            public string Message
            {
                get { return _message; }
                // The private setter keeps the message fixed after construction.
                private set { _message = value; }
            }

            // Constructor.
            public SerializationErrorEventArgs(string p_errorMsg)
            {
                Message = p_errorMsg;
            }
        }
        // Delegate for the serialization error event.
        public delegate void SerializationErrorEventHandler(object sender, SerializationErrorEventArgs e);
        /// <summary>
        /// The event is static, so a handler receives errors from every caller in the process until
        /// it is removed.
        /// </summary>
        public static event SerializationErrorEventHandler SerializationError;

        /// <summary>
        /// Serializes an object to a file in binary or Xml format.
        /// </summary>
        /// <param name="p_obj">The object to be serialized.</param>
        /// <param name="p_path">The path to the file where the object will be saved.</param>
        /// <param name="p_serializeType">The type of serialization: binary or XML.</param>
        /// <returns>True if the serialization was successful, false otherwise.</returns>
        public static bool SerializeObjectToFile(object p_obj, string p_path, SerializationType p_serializeType)
        {
            FileStream fileStream = null;
            try
            {
                // FileMode.Create truncates an existing file, so its old content is gone before
                // serialization starts, even if serialization then fails.
                fileStream = new FileStream(p_path, FileMode.Create);
                // Any value other than Binary or Xml leaves an empty file behind and still returns
                // true.
                if (p_serializeType == SerializationType.Binary)
                {
                    // Serialize object to binary format
                    BinaryFormatter serializer = new BinaryFormatter();
                    serializer.Serialize(fileStream, p_obj);
                }
                else if (p_serializeType == SerializationType.Xml)
                {
                    // Serialize object to Xml format
                    XmlSerializer serializer = new XmlSerializer(p_obj.GetType());
                    serializer.Serialize(fileStream, p_obj);
                }

            }
            catch (Exception e)
            {
                // Failures are reported only through this event and the return value; with no
                // subscriber the exception message is lost.
                if (SerializationError != null)
                {
                    // Raise an event for the error.
                    SerializationError(null, new SerializationErrorEventArgs(e.Message));
                }
                return false;
            }
            finally
            {
                // Close the file
                if (fileStream != null) fileStream.Close();
            }
            return true;
        }

        /// <summary>
        /// Deserializes an object from a file that was serialized in binary or Xml format.
        /// </summary>
        /// <typeparam name="T">The expected type of the deserialized object.</typeparam>
        /// <param name="p_path">The path to the file containing the serialized object.</param>
        /// <param name="p_serializeType">The type of serialization that was used to save the object: binary or XML.</param>
        /// <returns>The deserialized object.</returns>
        public static T DeserializeObjectFromFile<T>(string p_path, SerializationType p_serializeType)
        {
            FileStream fileStream = null;
            // On any failure the caller gets default(T), null for reference types, which looks the
            // same as a stored default value.
            T p_deserializedObj = default(T);
            try
            {
                // FileMode.Open throws if the file does not exist, which is caught below.
                fileStream = new FileStream(p_path, FileMode.Open);
                if (p_serializeType == SerializationType.Binary)
                {
                    // Deserialize object from binary format
                    BinaryFormatter deserializer = new BinaryFormatter();
                    // The binder is set before Deserialize so that it applies to the type lookup
                    // of this call.
                    deserializer.Binder = new ExpectedTypesBinder(typeof(T));
                    // A stored object that is not a T makes the cast throw; the catch below
                    // reports it like any other failure.
                    p_deserializedObj = (T)deserializer.Deserialize(fileStream);
                }
                else if (p_serializeType == SerializationType.Xml)
                {
                    // Deserialize object from Xml format
                    XmlSerializer deserializer = new XmlSerializer(typeof(T));
                    p_deserializedObj = (T)deserializer.Deserialize(fileStream);
                }
            }
            catch (Exception e)
            {
                if (SerializationError != null)
                {
                    // Raise an event for the error.
                    SerializationError(null, new SerializationErrorEventArgs(e.Message));
                }
            }
            finally
            {
                // Close the file
                if (fileStream != null) fileStream.Close();
            }
            return p_deserializedObj;
        }

        public static string SerializeObjectToXmlString(object p_obj)
        {
            TextWriter writer = null;
            // An empty string is what the caller gets on failure.
            string xmlString = string.Empty;
            try
            {
                // A null p_obj throws here, so the method reports the error and returns an empty
                // string.
                XmlSerializer serializer = new XmlSerializer(p_obj.GetType());
                writer = new StringWriter(new StringBuilder());
                serializer.Serialize(writer, p_obj);
                xmlString = writer.ToString();
            }
            catch (Exception e)
            {
                if (SerializationError != null)
                {
                    SerializationError(null, new SerializationErrorEventArgs(e.Message));
                }
            }
            finally
            {
                if (writer != null) writer.Dispose();
            }
            return xmlString;
        }

        public static T DeserializeFromXmlString<T>(string p_objectData)
        {
            TextReader reader = null;
            T p_obj = default(T);
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                // A null p_objectData makes StringReader throw, so the result is default(T).
                reader = new StringReader(p_objectData);
                p_obj = (T)serializer.Deserialize(reader);
            }
            catch (Exception e)
            {
                if (SerializationError != null)
                {
                    SerializationError(null, new SerializationErrorEventArgs(e.Message));
                }
            }
            finally
            {
                if (reader != null) reader.Dispose();
            }
            return p_obj;
        }
    }
}
