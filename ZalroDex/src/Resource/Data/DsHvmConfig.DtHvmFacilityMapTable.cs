/*
 * Builds the XML schema type that describes the facility map table for XML serialization and
 * registers the dataset's own schema in the given schema set. The returned type holds an open
 * sequence of schema elements followed by a diffgram element, and two fixed attributes naming the
 * dataset namespace and the table type. Before the dataset schema is added, each schema already in
 * the set under its target namespace is written out and compared with it.
 */
using System;
using System.IO;
using System.Xml.Schema;

namespace ZalroDex.Resource.Data {
    partial class DsHvmConfig {
        partial class DtHvmFacilityMapDataTable {

            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                DsHvmConfig ds = new DsHvmConfig();

                XmlSchemaAny anyElement = new XmlSchemaAny();
                anyElement.Namespace = "http://www.w3.org/2001/XMLSchema";
                anyElement.MinOccurs = new decimal(0);
                anyElement.MaxOccurs = decimal.MaxValue;
                anyElement.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(anyElement);

                XmlSchemaAny diffgram = new XmlSchemaAny();
                diffgram.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                // MinOccurs of 1 makes the diffgram element required, unlike the optional,
                // unbounded schema elements before it.
                diffgram.MinOccurs = new decimal(1);
                diffgram.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(diffgram);

                XmlSchemaAttribute nsAttribute = new XmlSchemaAttribute();
                nsAttribute.Name = "namespace";
                nsAttribute.FixedValue = ds.Namespace;
                type.Attributes.Add(nsAttribute);

                XmlSchemaAttribute typeNameAttribute = new XmlSchemaAttribute();
                typeNameAttribute.Name = "tableTypeName";
                typeNameAttribute.FixedValue = "DtHvmFacilityMapDataTable";
                type.Attributes.Add(typeNameAttribute);

                type.Particle = sequence;
                XmlSchema dsSchema = ds.GetSchemaSerializable();
                // The comparison runs only when the set already holds a schema for this target
                // namespace.
                if ( xs.Contains(dsSchema.TargetNamespace) ) {
                    MemoryStream s1 = new MemoryStream();
                    MemoryStream s2 = new MemoryStream();
                    try {
                        dsSchema.Write(s1);
                        foreach ( XmlSchema schema in xs.Schemas(dsSchema.TargetNamespace) ) {
                            // Each candidate is written into an emptied s2, so bytes left from a
                            // longer earlier schema cannot change its length.
                            s2.SetLength(0);
                            schema.Write(s2);
                            // Schemas whose written lengths differ are skipped without reading any
                            // bytes.
                            if ( s1.Length == s2.Length ) {
                                s1.Position = 0;
                                s2.Position = 0;
                                while ( s1.Position != s1.Length && s1.ReadByte() == s2.ReadByte() ) {
                                }
                                if ( s1.Position == s1.Length ) {
                                    return type;
                                }
                            }
                        }
                    } finally {
                        s1.Close();
                        s2.Close();
                    }
                }
                // Reached when no existing schema was judged the same, so the dataset schema is
                // added to the set.
                xs.Add(dsSchema);
                return type;
            }

        }
    }
}
