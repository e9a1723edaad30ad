/*
 * XmlSerializer maps these classes onto the HL7 v3 query message. Each public field without an
 * attribute becomes a child element named after the field, and the elements are written in the
 * order the fields are declared. Each field marked XmlAttribute becomes an attribute of its
 * element. Every class names the urn:hl7-org:v3 namespace, so nested elements are written in it
 * too. A field left null is not written, which is how one class such as value serves several
 * shapes.
 */
using System.Xml.Serialization;

namespace FenvoMex
{
    /// <summary>
    /// The HL7 v3 patient query (PRPA_IN201305UV02) that PRPA1305 builds and serializes for MVI,
    /// with the parts PRPA1305 sets, in the element order of the HL7 schema.
    /// </summary>
    [XmlRoot(Namespace = "urn:hl7-org:v3", IsNullable = false)]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class PRPA_IN201305UV02
    {
        /// <summary>
        /// The message and each device both use this id class, so each is written as an id element
        /// with root and extension attributes.
        /// </summary>
        public id id;
        public PRPA_IN201305UV02CreationTime creationTime;
        public PRPA_IN201305UV02InteractionId interactionId;
        public PRPA_IN201305UV02ProcessingCode processingCode;
        public PRPA_IN201305UV02ProcessingModeCode processingModeCode;
        public PRPA_IN201305UV02AcceptAckCode acceptAckCode;
        public PRPA_IN201305UV02Receiver receiver;
        public PRPA_IN201305UV02Sender sender;
        public PRPA_IN201305UV02ControlActProcess controlActProcess;
        /// <summary>
        /// Although declared last, this is written as an attribute of the root element, so its
        /// place among the fields does not change the element order.
        /// </summary>
        [XmlAttribute]
        public string ITSVersion;
    }

    /// <summary>
    /// The class name becomes the XML type name, not an element name; the element takes the name of
    /// the field that holds it, here id.
    /// </summary>
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class id
    {
        [XmlAttribute]
        public string root;
        [XmlAttribute]
        public string extension;
    }

    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class PRPA_IN201305UV02CreationTime
    {
        [XmlAttribute]
        public string value;
    }

    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class PRPA_IN201305UV02InteractionId
    {
        [XmlAttribute]
        public string root;
        [XmlAttribute]
        public string extension;
    }

    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class PRPA_IN201305UV02ProcessingCode
    {
        [XmlAttribute]
        public string code;
    }

    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class PRPA_IN201305UV02ProcessingModeCode
    {
        [XmlAttribute]
        public string code;
    }

    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class PRPA_IN201305UV02AcceptAckCode
    {
        [XmlAttribute]
        public string code;
    }

    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class PRPA_IN201305UV02Receiver
    {
        /// <summary>
        /// The receiver and sender classes have the same shape. Each holds one device element, and
        /// typeCode is an attribute on the outer receiver or sender element.
        /// </summary>
        public device device;
        [XmlAttribute]
        public string typeCode;
    }

    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class PRPA_IN201305UV02Sender
    {
        public device device;
        [XmlAttribute]
        public string typeCode;
    }

    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class device
    {
        public id id;
        public deviceTelecom telecom;
        [XmlAttribute]
        public string classCode;
        [XmlAttribute]
        public string determinerCode;
    }

    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class deviceTelecom
    {
        [XmlAttribute]
        public string value;
    }

    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class PRPA_IN201305UV02ControlActProcess
    {
        /// <summary>
        /// The code element is written before queryByParameter; classCode and moodCode are
        /// attributes of controlActProcess itself.
        /// </summary>
        public PRPA_IN201305UV02ControlActProcessCode code;
        public PRPA_IN201305UV02ControlActProcessQueryByParameter queryByParameter;
        [XmlAttribute]
        public string classCode;
        [XmlAttribute]
        public string moodCode;
    }

    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class PRPA_IN201305UV02ControlActProcessCode
    {
        [XmlAttribute]
        public string code;
        [XmlAttribute]
        public string codeSystem;
    }

    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class PRPA_IN201305UV02ControlActProcessQueryByParameter
    {
        public PRPA_IN201305UV02ControlActProcessQueryByParameterQueryId queryId;
        public PRPA_IN201305UV02ControlActProcessQueryByParameterStatusCode statusCode;
        public PRPA_IN201305UV02ControlActProcessQueryByParameterInitialQuantity initialQuantity;
        /// <summary>
        /// queryId, statusCode and initialQuantity come out before parameterList, following the
        /// field order.
        /// </summary>
        public PRPA_IN201305UV02ControlActProcessQueryByParameterParameterList parameterList;
    }

    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class PRPA_IN201305UV02ControlActProcessQueryByParameterQueryId
    {
        [XmlAttribute]
        public string root;
        [XmlAttribute]
        public string extension;
    }

    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class PRPA_IN201305UV02ControlActProcessQueryByParameterStatusCode
    {
        [XmlAttribute]
        public string code;
    }

    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class PRPA_IN201305UV02ControlActProcessQueryByParameterInitialQuantity
    {
        [XmlAttribute]
        public string value;
    }

    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class PRPA_IN201305UV02ControlActProcessQueryByParameterParameterList
    {
        /// <summary>
        /// Each parameter that is set is written in this order: gender, birth time, id, name. A
        /// parameter left null is left out of the query.
        /// </summary>
        public PRPA_IN201305UV02ControlActProcessQueryByParameterParameterListLivingSubjectAdministrativeGender livingSubjectAdministrativeGender;
        public PRPA_IN201305UV02ControlActProcessQueryByParameterParameterListLivingSubjectBirthTime livingSubjectBirthTime;
        public PRPA_IN201305UV02ControlActProcessQueryByParameterParameterListLivingSubjectId livingSubjectId;
        public PRPA_IN201305UV02ControlActProcessQueryByParameterParameterListLivingSubjectName livingSubjectName;
    }

    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class PRPA_IN201305UV02ControlActProcessQueryByParameterParameterListLivingSubjectAdministrativeGender
    {
        public value value;
        /// <summary>
        /// semanticsText is a plain string field, so it is written as a child element with text
        /// content after value, not as an attribute.
        /// </summary>
        public string semanticsText;
    }

    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class PRPA_IN201305UV02ControlActProcessQueryByParameterParameterListLivingSubjectBirthTime
    {
        public value value;
        public string semanticsText;
    }

    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class PRPA_IN201305UV02ControlActProcessQueryByParameterParameterListLivingSubjectId
    {
        public value value;
        public string semanticsText;
    }

    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class PRPA_IN201305UV02ControlActProcessQueryByParameterParameterListLivingSubjectName
    {
        public value value;
        public string semanticsText;
    }

    /// <summary>
    /// A parameter value: a code (gender), a time (value1, the "value" attribute), an id (root and
    /// extension) or a name (use with family, given and suffix).
    /// </summary>
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public class value
    {
        /// <summary>
        /// family, given and suffix are child elements and are filled only for a name. For the
        /// code, time and id kinds they stay null and are not written.
        /// </summary>
        public string family;
        public string given;
        public string suffix;
        [XmlAttribute]
        public string code;
        /// <summary>
        /// A C# member cannot share the name of its enclosing class, so the field is called value1
        /// and the attribute name value is given here.
        /// </summary>
        [XmlAttribute("value")]
        public string value1;
        [XmlAttribute]
        public string root;
        [XmlAttribute]
        public string extension;
        [XmlAttribute]
        public string use;
    }
}
