/*
 * Keeps one settings object per type in a process-wide singleton and stores them in an XML file.
 * GetProperty creates a default instance on first request and SetProperty replaces it. Save writes
 * each entry as a Filter element holding the type's full name and the XmlSerializer output. Load
 * clears the store and rebuilds it from those elements. The classes after it are the plain
 * settings types kept there, with public get/set properties that XmlSerializer can round-trip.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using Zennotia.ManagedCv;

namespace WinFormSample
{
    public sealed class SampleProperty
    {
        /// <summary>
        /// Created once when the type initializes; with the private constructor this is the only
        /// instance.
        /// </summary>
        private static readonly SampleProperty current = new SampleProperty();

        public static SampleProperty Current
        {
            get { return current; }
        }

        /// <summary>
        /// Keyed by the settings type itself, so it holds at most one object per type.
        /// </summary>
        private Dictionary<Type, object> dictionary =
            new Dictionary<Type, object>();

        private SampleProperty()
        {
        }

        public T GetProperty<T>() where T : class, new()
        {
            if (!dictionary.ContainsKey(typeof(T)))
            {
                // A missing entry is filled with a default instance and kept, so later calls
                // return that same object and any edits to it are saved.
                dictionary.Add(typeof(T), new T());
            }
            return dictionary[typeof(T)] as T;
        }

        /// <summary>
        /// The key is the compile-time T, not the runtime type of the argument; passing a
        /// MorphologyExFilterProperty as KernelFilterProperty files it under KernelFilterProperty.
        /// </summary>
        public void SetProperty<T>(T property)
        {
            if (dictionary.ContainsKey(typeof(T)))
            {
                dictionary[typeof(T)] = property;
            }
            else
            {
                dictionary.Add(typeof(T), property);
            }
        }

        public void Save(string filename)
        {
            // Overwrites the file and writes it as UTF-16.
            using (XmlTextWriter writer =
                new XmlTextWriter(filename, Encoding.Unicode))
            {
                writer.Formatting = Formatting.Indented;

                writer.WriteStartElement("Settings");

                foreach (KeyValuePair<Type, object> pair in dictionary)
                {
                    writer.WriteStartElement("Filter");

                    writer.WriteStartElement("Key");
                    // The full type name is what Load hands back to Type.GetType to pick the
                    // serializer.
                    writer.WriteString(pair.Key.FullName);
                    writer.WriteEndElement();

                    XmlSerializer serializer = new XmlSerializer(pair.Key);
                    serializer.Serialize(writer, pair.Value);

                    writer.WriteEndElement();
                }

                writer.WriteEndElement(); // Settings

                writer.Flush();
            }
        }

        public void Load(string filename)
        {
            using (XmlTextReader reader = new XmlTextReader(filename))
            {
                // With DTDs prohibited and no resolver, the reader neither processes DTDs nor
                // fetches external resources.
                reader.DtdProcessing = DtdProcessing.Prohibit;
                reader.XmlResolver = null;

                // Existing entries are discarded first, so if reading fails partway the store
                // keeps only the entries read before the failure.
                dictionary.Clear();

                while (reader.Read())
                {
                    if (reader.IsStartElement("Filter"))
                    {
                        reader.ReadStartElement("Filter");

                        reader.ReadStartElement("Key");
                        string value = reader.ReadString();
                        reader.ReadEndElement();

                        // A namespace-qualified name resolves here because the settings types sit
                        // in this assembly; a name that fails to resolve gives null, and the
                        // serializer constructor then throws.
                        XmlSerializer serializer =
                            new XmlSerializer(Type.GetType(value));
                        // If the file lists the same type twice, Add throws.
                        dictionary.Add(Type.GetType(value),
                            serializer.Deserialize(reader));

                        // Deserialize leaves the reader after the serialized element, so this
                        // consumes the closing Filter tag.
                        reader.ReadEndElement();
                    }
                }
            }
        }
    }

    public class SmoothFilterProperty
    {
        public SmoothType Type { get; set; }
        public int Size1 { get; set; }
        public int Size2 { get; set; }
        public double Sigma1 { get; set; }
        public double Sigma2 { get; set; }
    }

    public class SobelFilterProperty
    {
        public int XOrder { get; set; }
        public int YOrder { get; set; }
        public ApertureSize ApertureSize { get; set; }
    }

    public class CannyFilterProperty
    {
        public double Threshold1 { get; set; }
        public double Threshold2 { get; set; }
        public ApertureSize ApertureSize { get; set; }
    }

    public class LaplaceFilterProperty
    {
        public ApertureSize ApertureSize { get; set; }
    }

    public class KernelFilterProperty
    {
        public int Cols { get; set; }
        public int Rows { get; set; }
        public int AnchorX { get; set; }
        public int AnchorY { get; set; }
        public ShapeType Shape { get; set; }
    }

    public class MorphologyExFilterProperty : KernelFilterProperty
    {
        public MorphologyMethod Method { get; set; }
        public int Iterations { get; set; }
    }

    public class ThresholdFilterProperty
    {
        public double Threshold { get; set; }
        public double MaxValue { get; set; }
        public ThreshTypeFlag ThresholdType { get; set; }
    }

    public class AdaptiveThresholdFilterProperty
    {
        public double MaxValue { get; set; }
        public ThreshTypeFlag ThresholdType { get; set; }
        public AdaptiveThreshMethod AdaptiveMethod { get; set; }
        public int BlockSize { get; set; }
        public double Param1 { get; set; }
    }

    public class DistanceFilterProperty
    {
        public DistanceType DistanceType { get; set; }
        public DistanceTransformMask MaskSize { get; set; }
    }

    public class ScaleFilterProperty
    {
        public double Scale { get; set; }
        public double Shift { get; set; }
    }
}
