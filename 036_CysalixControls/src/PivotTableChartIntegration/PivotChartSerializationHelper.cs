/*
 * Saves and restores a SelectionHolder, which holds selection and chart settings, to a stream in
 * binary or XML form. The binary reader resolves types through a nested binder, so a stream that
 * names any other type fails with SerializationException. The XML path uses an XmlSerializer built
 * for SelectionHolder and needs no binder. Each Serialize method pairs only with its own
 * Deserialize, since the two formats differ.
 */
using DevExpress.XtraCharts;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Cysalix.Controls.PivotTableChartIntegration {
    public class PivotChartSerializationHelper {
        public static void Serialize(SelectionHolder holder, Stream stream) {
            IFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, holder);
        }

        public static SelectionHolder Deserialize(Stream stream) {
            IFormatter formatter = new BinaryFormatter();
            // Without this binder the formatter would load whatever type the stream names; with
            // it, type resolution is limited to the list in SelectionHolderBinder.
            formatter.Binder = new SelectionHolderBinder();
            SelectionHolder obj
                = formatter.Deserialize(stream) as SelectionHolder;
            return obj;
        }

        public static void SerializeXML(SelectionHolder holder, Stream stream)
            {
            XmlSerializer formatter = new XmlSerializer(typeof(SelectionHolder));
            formatter.Serialize(stream, holder);
        }

        public static SelectionHolder DeserializeXML(Stream stream) {
            XmlSerializer formatter = new XmlSerializer(typeof(SelectionHolder));

            SelectionHolder obj
                = formatter.Deserialize(stream) as SelectionHolder;
            return obj;
        }

        sealed class SelectionHolderBinder : SerializationBinder {
            /// <summary>
            /// Keys are full type names: SelectionHolder itself plus the Rectangle, Point, Point[]
            /// and ViewType types used by its fields.
            /// </summary>
            static readonly Dictionary<string, Type> allowedTypes = new Dictionary<string, Type> {
                { typeof(SelectionHolder).FullName, typeof(SelectionHolder) },
                { typeof(Rectangle).FullName, typeof(Rectangle) },
                { typeof(Point).FullName, typeof(Point) },
                { typeof(Point[]).FullName, typeof(Point[]) },
                { typeof(ViewType).FullName, typeof(ViewType) }
            };

            public override Type BindToType(string assemblyName, string typeName) {
                Type type;
                // Only typeName is checked and assemblyName is ignored, so a match depends on the
                // full name alone; a null name skips the lookup and throws.
                if (typeName != null && allowedTypes.TryGetValue(typeName, out type))
                    return type;
                throw new SerializationException("Unexpected type in stream: " + typeName);
            }
        }
    }
    [Serializable]
    public class SelectionHolder {
        public bool IsMultiSelection;
        public Rectangle Selection;
        public Point[] MultiSelection;
        public ViewType ChartViewType;
        public string ChartPaletteName;
        public bool ShowChart;
        public int SplitPosition;
        public bool ShowLabelPoints;
    }
}
